/*
 * Holds one inpatient charge line for data contract serialization. It records the patient and
 * visit, the posting department and order indexes, and the charge item with its class, spec, unit
 * and quantity. It also holds the ordering doctor, the performing department and the operator, a
 * serial number, and two money amounts. Each value sits in a private field behind a [DataMember]
 * property, and null means not supplied. Members are written alphabetically under their exact
 * property names, so dAmount, dCharges and dCosts come first after any inherited members.
 */
using System;
using System_ = System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
namespace TALLEREN.DataModel
{
    [DataContract()]
    public class IHDInpChargeItemTemp : IHDBaseInfo
    {
        /// <summary>
        /// Spelled strPatientId here, while the exam types use strPatientID; data member names are
        /// case-sensitive, so the two do not match by name.
        /// </summary>
        private string m_strPatientId;
        /// <summary>
        /// 医嘱病人ID
        /// </summary>
        [DataMember()]
        public string strPatientId { get { return m_strPatientId; } set { m_strPatientId = value; } }
        private Nullable<int> m_nVisitId;
        /// <summary>
        /// 病人就诊号
        /// </summary>
        [DataMember()]
        public Nullable<int> nVisitId { get { return m_nVisitId; } set { m_nVisitId = value; } }
        private string m_strChargeType;
        /// <summary>
        /// 病人费用类别
        /// </summary>
        [DataMember()]
        public string strChargeType { get { return m_strChargeType; } set { m_strChargeType = value; } }
        private string m_strSubject;
        /// <summary>
        /// 医嘱开立记账科室
        /// </summary>
        [DataMember()]
        public string strSubject { get { return m_strSubject; } set { m_strSubject = value; } }
        /// <summary>
        /// strIndex1 and strIndex2 are plain strings, and the type enforces no relation between
        /// them.
        /// </summary>
        private string m_strIndex1;
        /// <summary>
        /// 医嘱记账号
        /// </summary>
        [DataMember()]
        public string strIndex1 { get { return m_strIndex1; } set { m_strIndex1 = value; } }
        private string m_strIndex2;
        /// <summary>
        /// 医嘱组号
        /// </summary>
        [DataMember()]
        public string strIndex2 { get { return m_strIndex2; } set { m_strIndex2 = value; } }
        /// <summary>
        /// Same enum type and name as IHDChargeItemPrice.eChargeItemClass, so the two line up by
        /// name and type; the JSON serializer writes it as a number.
        /// </summary>
        private Nullable<IHDEnumChargeItemClass> m_eChargeItemClass;
        /// <summary>
        /// 收费项目类别
        /// </summary>
        [DataMember()]
        public Nullable<IHDEnumChargeItemClass> eChargeItemClass { get { return m_eChargeItemClass; } set { m_eChargeItemClass = value; } }
        private string m_strItemCode;
        /// <summary>
        /// 收费项目编码
        /// </summary>
        [DataMember()]
        public string strItemCode { get { return m_strItemCode; } set { m_strItemCode = value; } }
        private string m_strItemName;
        /// <summary>
        /// 收费项目名称
        /// </summary>
        [DataMember()]
        public string strItemName { get { return m_strItemName; } set { m_strItemName = value; } }
        private string m_strItemSpec;
        /// <summary>
        /// 收费项目规格
        /// </summary>
        [DataMember()]
        public string strItemSpec { get { return m_strItemSpec; } set { m_strItemSpec = value; } }
        private string m_strUnits;
        /// <summary>
        /// 单位
        /// </summary>
        [DataMember()]
        public string strUnits { get { return m_strUnits; } set { m_strUnits = value; } }
        /// <summary>
        /// dAmount is a double, so fractional quantities such as 0.5 are allowed here, unlike the
        /// int nAmount on IHDClinicVsChargeChangeInfo.
        /// </summary>
        private Nullable<double> m_dAmount;
        /// <summary>
        /// 项目数量
        /// </summary>
        [DataMember()]
        public Nullable<double> dAmount { get { return m_dAmount; } set { m_dAmount = value; } }
        private string m_strOrderedBy;
        /// <summary>
        /// 申请医生
        /// </summary>
        [DataMember()]
        public string strOrderedBy { get { return m_strOrderedBy; } set { m_strOrderedBy = value; } }
        private string m_strPerformedBy;
        /// <summary>
        /// 执行科室
        /// </summary>
        [DataMember()]
        public string strPerformedBy { get { return m_strPerformedBy; } set { m_strPerformedBy = value; } }
        private string m_strOperatorNo;
        /// <summary>
        /// 操作员编码
        /// </summary>
        [DataMember()]
        public string strOperatorNo { get { return m_strOperatorNo; } set { m_strOperatorNo = value; } }
        /// <summary>
        /// lSerialNo is a nullable long that nothing in this type assigns.
        /// </summary>
        private Nullable<long> m_lSerialNo;
        /// <summary>
        /// 流水号
        /// </summary>
        [DataMember()]
        public Nullable<long> lSerialNo { get { return m_lSerialNo; } set { m_lSerialNo = value; } }
        /// <summary>
        /// dCharges and dCosts are independent nullable doubles; no member derives either one from
        /// dAmount or from the other, so callers set each explicitly.
        /// </summary>
        private Nullable<double> m_dCharges;
        /// <summary>
        /// 收费金额
        /// </summary>
        [DataMember()]
        public Nullable<double> dCharges { get { return m_dCharges; } set { m_dCharges = value; } }
        private Nullable<double> m_dCosts;
        /// <summary>
        /// 成本核算金额
        /// </summary>
        [DataMember()]
        public Nullable<double> dCosts { get { return m_dCosts; } set { m_dCosts = value; } }
    }
}
