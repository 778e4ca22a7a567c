/*
 * Holds one entry of the blood type dictionary as a data contract: a serial number, a code and a
 * display name. Each value crosses serialization through its [DataMember] property, while the
 * private field behind it is not itself serialized.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 血型字典对象
    /// </summary>
    [DataContract]
    public class LANNEVELBloodType : LANNEVELBaseInfo
    {
        #region 自定义私有成员变量

        /// <summary>
        /// Nullable, so a missing serial number stays null instead of defaulting to zero.
        /// </summary>
        private Nullable<int> m_nSerialNo;
        private string m_strBloodTypeCode;
        private string m_strBloodTypeName;

        #endregion


        #region 自定义属性

        /// <summary>
        /// 序列号
        /// </summary>
        [DataMember]
        public Nullable<int> nSerialNo { get { return m_nSerialNo; } set { m_nSerialNo = value; } }
        /// <summary>
        /// 血型代码
        /// </summary>
        [DataMember]
        public string strBloodTypeCode { get { return m_strBloodTypeCode; } set { m_strBloodTypeCode = value; } }
        /// <summary>
        /// 血型名称
        /// </summary>
        [DataMember]
        public string strBloodTypeName { get { return m_strBloodTypeName; } set { m_strBloodTypeName = value; } }

        #endregion
    }
}
