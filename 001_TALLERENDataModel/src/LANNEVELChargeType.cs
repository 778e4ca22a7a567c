/*
 * Describes one charge type dictionary entry as a data contract. The serializer reads and writes
 * the four [DataMember] properties by name, and each one passes straight through to its private
 * field with no checks, so null and empty codes are accepted.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 费用类别字典
    /// </summary>
    [DataContract]
    public class LANNEVELChargeType : LANNEVELBaseInfo
    {
        #region 自定义私有成员变量

        private Nullable<int> m_nSerialNo;
        private string m_strChargeTypeCode;
        private string m_strChargeTypeName;
        /// <summary>
        /// The price indicator is an unvalidated int?, where null means not supplied, and no range
        /// of allowed values is enforced here.
        /// </summary>
        private Nullable<int> m_nChargePriceIndicator;

        #endregion


        #region 自定义属性

        /// <summary>
        /// 序列号
        /// </summary>
        [DataMember]
        public Nullable<int> nSerialNo { get { return m_nSerialNo; } set { m_nSerialNo = value; } }
        /// <summary>
        /// 收费类别代码
        /// </summary>
        [DataMember]
        public string strChargeTypeCode { get { return m_strChargeTypeCode; } set { m_strChargeTypeCode = value; } }
        /// <summary>
        /// 收费类别名称
        /// </summary>
        [DataMember]
        public string strChargeTypeName { get { return m_strChargeTypeName; } set { m_strChargeTypeName = value; } }
        /// <summary>
        /// 价格标志
        /// </summary>
        [DataMember]
        public Nullable<int> nChargePriceIndicator { get { return m_nChargePriceIndicator; } set { m_nChargePriceIndicator = value; } }

        #endregion
    }
}
