/*
 * Describes one exam item as a data contract. The item is placed under an exam class and subclass
 * given as plain strings, and it carries its content, abbreviation, name, code and input code.
 * Each value is a [DataMember] property backed by a private field with no validation, so a null or
 * empty class is passed through unchanged.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 仪器检查项目对象
    /// </summary>
    [DataContract]
    public class LANNEVELExamItem : LANNEVELBaseInfo
    {
        #region 自定义私有成员变量

        /// <summary>
        /// Class and subclass are held as strings, not as references to exam class or subclass
        /// objects, so matching them up is left to the code that uses this type.
        /// </summary>
        private string m_strExamClass;
        private string m_strExamSubClass;
        private string m_strDescItem;
        private string m_strDescName;
        private string m_strDescription;
        /// <summary>
        /// The serializer writes this member under the property name strDescrtptionCode exactly as
        /// spelled, so renaming it changes the data contract.
        /// </summary>
        private string m_strDescrtptionCode;
        private string m_strInputCode;

        #endregion


        #region 自定义属性

        /// <summary>
        /// 仪器检查大类
        /// </summary>
        [DataMember]
        public string strExamClass { get { return m_strExamClass; } set { m_strExamClass = value; } }
        /// <summary>
        /// 仪器检查子类
        /// </summary>
        [DataMember]
        public string strExamSubClass { get { return m_strExamSubClass; } set { m_strExamSubClass = value; } }
        /// <summary>
        /// 项目内容
        /// </summary>
        [DataMember]
        public string strDescItem { get { return m_strDescItem; } set { m_strDescItem = value; } }
        /// <summary>
        /// 项目缩写
        /// </summary>
        [DataMember]
        public string strDescName { get { return m_strDescName; } set { m_strDescName = value; } }
        /// <summary>
        /// 项目名称
        /// </summary>
        [DataMember]
        public string strDescription { get { return m_strDescription; } set { m_strDescription = value; } }
        /// <summary>
        /// 项目代码
        /// </summary>
        [DataMember]
        public string strDescrtptionCode { get { return m_strDescrtptionCode; } set { m_strDescrtptionCode = value; } }
        /// <summary>
        /// 输入码
        /// </summary>
        [DataMember]
        public string strInputCode { get { return m_strInputCode; } set { m_strInputCode = value; } }

        #endregion
    }
}
