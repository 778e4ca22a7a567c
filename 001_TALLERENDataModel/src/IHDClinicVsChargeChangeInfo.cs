/*
 * Records one change to a link between a clinical item and a charge item, for data contract
 * serialization. The clinical item is named by class and code strings, and the charge item by
 * sequence number, class, code and spec, together with a quantity and a unit. Each value sits in a
 * private field behind a [DataMember] property, and null means not supplied.
 */
using System;
using System_ = System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
namespace TALLEREN.DataModel
{
    [DataContract()]
    public class IHDClinicVsChargeChangeInfo : IHDBaseInfo
    {
        private Nullable<long> m_lSerialNo;
        /// <summary>
        /// 该变更记录流水号
        /// </summary>
        [DataMember()]
        public Nullable<long> lSerialNo { get { return m_lSerialNo; } set { m_lSerialNo = value; } }
        private Nullable<IHDEnumMasterFilesChangeType> m_eChangeType;
        /// <summary>
        /// 变更类型
        /// </summary>
        [DataMember()]
        public Nullable<IHDEnumMasterFilesChangeType> eChangeType { get { return m_eChangeType; } set { m_eChangeType = value; } }
        /// <summary>
        /// Item classes here are plain strings, unlike the enum-typed eChargeItemClass on
        /// IHDChargeItemPrice, so the type enforces no set of allowed values.
        /// </summary>
        private string m_strClinicItemClass;
        /// <summary>
        /// 临床项目类别
        /// </summary>
        [DataMember()]
        public string strClinicItemClass { get { return m_strClinicItemClass; } set { m_strClinicItemClass = value; } }
        private string m_strClinicItemCode;
        /// <summary>
        /// 临床项目编码
        /// </summary>
        [DataMember()]
        public string strClinicItemCode { get { return m_strClinicItemCode; } set { m_strClinicItemCode = value; } }
        private Nullable<int> m_nChargeItemNO;
        /// <summary>
        /// 收费项目序号
        /// </summary>
        [DataMember()]
        public Nullable<int> nChargeItemNO { get { return m_nChargeItemNO; } set { m_nChargeItemNO = value; } }
        /// <summary>
        /// The member name keeps the capital L in strChargeItemCLass; data member names are
        /// case-sensitive, so readers must match that exact spelling.
        /// </summary>
        private string m_strChargeItemCLass;
        /// <summary>
        /// 收费项目类别
        /// </summary>
        [DataMember()]
        public string strChargeItemCLass { get { return m_strChargeItemCLass; } set { m_strChargeItemCLass = value; } }
        private string m_strChargeItemCode;
        /// <summary>
        /// 收费项目编码
        /// </summary>
        [DataMember()]
        public string strChargeItemCode { get { return m_strChargeItemCode; } set { m_strChargeItemCode = value; } }
        private string m_strChargeItemSpec;
        /// <summary>
        /// 收费项目规格
        /// </summary>
        [DataMember()]
        public string strChargeItemSpec { get { return m_strChargeItemSpec; } set { m_strChargeItemSpec = value; } }
        /// <summary>
        /// The quantity is an int, so fractional amounts cannot be expressed, unlike the double
        /// dAmount on IHDInpChargeItemTemp.
        /// </summary>
        private Nullable<int> m_nAmount;
        /// <summary>
        /// 临床项目计量数量
        /// </summary>
        [DataMember()]
        public Nullable<int> nAmount { get { return m_nAmount; } set { m_nAmount = value; } }
        private string m_strUnits;
        /// <summary>
        /// 单位
        /// </summary>
        [DataMember()]
        public string strUnits { get { return m_strUnits; } set { m_strUnits = value; } }
    }
}
