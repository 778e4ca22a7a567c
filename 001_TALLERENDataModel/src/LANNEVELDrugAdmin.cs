/*
 * Represents one entry of the drug administration route dictionary as a data contract: a serial
 * number, a route code, a route name and an input code. Each is serialized through its
 * [DataMember] property over a private field.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 药品给药途径字典对象
    /// </summary>
    [DataContract]
    public class LANNEVELDrugAdmin : LANNEVELBaseInfo
    {
        #region 自定义私有成员变量

        private Nullable<int> m_nSerialNo;
        private string m_strAdministrationCode;
        private string m_strAdministrationName;
        /// <summary>
        /// The input code is a free string; nothing here derives it from the name or checks it for
        /// duplicates.
        /// </summary>
        private string m_strInputCode;

        #endregion


        #region 自定义属性

        /// <summary>
        /// 序列号
        /// </summary>
        [DataMember]
        public Nullable<int> nSerialNo { get { return m_nSerialNo; } set { m_nSerialNo = value; } }
        /// <summary>
        /// 给药途径代码
        /// </summary>
        [DataMember]
        public string strAdministrationCode { get { return m_strAdministrationCode; } set { m_strAdministrationCode = value; } }
        /// <summary>
        /// 给药途径名称
        /// </summary>
        [DataMember]
        public string strAdministrationName { get { return m_strAdministrationName; } set { m_strAdministrationName = value; } }
        /// <summary>
        /// 输入码
        /// </summary>
        [DataMember]
        public string strInputCode { get { return m_strInputCode; } set { m_strInputCode = value; } }

        #endregion
    }
}
