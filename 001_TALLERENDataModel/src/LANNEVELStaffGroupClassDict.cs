/*
 * Holds one entry of the staff group class dictionary as a data contract: a nullable serial number
 * and the group class string, each serialized through its [DataMember] property.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 员工存储类型对象
    /// </summary>
    [DataContract]
    public class LANNEVELStaffGroupClassDict : LANNEVELBaseInfo
    {
        #region 自定义属性

        private Nullable<int> m_nSerialNo;
        private string m_strGroupClass;
        /// <summary>
        /// 序列号
        /// </summary>
        [DataMember]
        public Nullable<int> nSerialNo { get { return m_nSerialNo; } set { m_nSerialNo = value; } }
        /// <summary>
        /// 存储类型
        /// </summary>
        [DataMember]
        public string strGroupClass { get { return m_strGroupClass; } set { m_strGroupClass = value; } }

        #endregion
    }
}
