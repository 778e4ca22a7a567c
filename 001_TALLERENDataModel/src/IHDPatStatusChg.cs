/*
 * Records one change in a patient's condition severity as a data contract. It holds a registration
 * number, the change as a nullable enum and as a name, and an input code. IHDPatStatusChgList
 * carries several such records.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// ADT_病人危重度变更记录的封装类
    /// </summary>
    [DataContract]
    public class IHDPatStatusChg : IHDBaseInfo
    {
        /// <summary>
        /// Nullable, so null stands for no number rather than 0.
        /// </summary>
        private Nullable<int> m_nSerialNo; //登记号
        /// <summary>
        /// The enum code and the name string are stored separately, so nothing guarantees the name
        /// matches the code.
        /// </summary>
        private Nullable<IHDEnumPatStatusChg> m_ePatStatusChgCode; //病情变更代码
        private string m_strPatStatusChgName; //病情变更名称
        private string m_strInputCode; //输入码

        /// <summary>
        /// 登记号
        /// </summary>
        [DataMember]
        public Nullable<int> nSerialNo
        {
            get { return m_nSerialNo; }
            set { m_nSerialNo = value; }
        }
        /// <summary>
        /// 病情变更代码
        /// </summary>
        [DataMember]
        public Nullable<IHDEnumPatStatusChg> ePatStatusChgCode
        {
            get { return m_ePatStatusChgCode; }
            set { m_ePatStatusChgCode = value; }
        }
        /// <summary>
        /// 病情变更名称
        /// </summary>
        [DataMember]
        public string strPatStatusChgName
        {
            get { return m_strPatStatusChgName; }
            set { m_strPatStatusChgName = value; }
        }
        /// <summary>
        /// 输入码 
        /// </summary>
        [DataMember]
        public string strInputCode
        {
            get { return m_strInputCode; }
            set { m_strInputCode = value; }
        }
    }

    /// <summary>
    /// ADT_病人危重度变更记录的List封装类
    /// </summary>
    [CollectionDataContract]
    public class IHDPatStatusChgList : IHDList<IHDPatStatusChg>
    {
    }
}
