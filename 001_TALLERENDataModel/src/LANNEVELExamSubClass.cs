/*
 * Represents one exam subclass as a data contract. It names the subclass and the exam class it
 * belongs to, along with a serial number and an input code, each a [DataMember] property over a
 * private field.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 仪器检查子类对象
    /// </summary>
    [DataContract]
    public class LANNEVELExamSubClass : LANNEVELBaseInfo
    {
        #region 自定义私有成员变量

        private Nullable<int> m_nSerialNo;
        private string m_strExamSubClassName;
        /// <summary>
        /// The parent class is identified by name only, as a string, so no link to an exam class
        /// object is kept or checked.
        /// </summary>
        private string m_strExamClassName;
        private string m_strInputCode;

        #endregion


        #region 自定义属性

        /// <summary>
        /// 序列号
        /// </summary>
        [DataMember]
        public Nullable<int> nSerialNo { get { return m_nSerialNo; } set { m_nSerialNo = value; } }
        /// <summary>
        /// 仪器检查子类名称
        /// </summary>
        [DataMember]
        public string strExamSubClassName { get { return m_strExamSubClassName; } set { m_strExamSubClassName = value; } }
        /// <summary>
        /// 仪器检查大类名称
        /// </summary>
        [DataMember]
        public string strExamClassName { get { return m_strExamClassName; } set { m_strExamClassName = value; } }
        /// <summary>
        /// 输入码
        /// </summary>
        [DataMember]
        public string strInputCode { get { return m_strInputCode; } set { m_strInputCode = value; } }

        #endregion
    }
}
