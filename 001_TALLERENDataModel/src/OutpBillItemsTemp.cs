/*
 * Carries two outpatient transfer shapes. The first is an order description header naming the
 * patient, the visit, and the ordering department and doctor. The second is a billing line item
 * with its class, code, quantity, unit and prices. Both share VisitDate and VisitNO, which are
 * plain non-nullable values. Quantities and money are nullable doubles, so a missing figure
 * travels as nil rather than zero. Neither class computes anything: no total is derived from
 * Amount and Charges, and every value is serialized exactly as the caller set it.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// Order description header. It carries the patient and visit keys but no item data. Item data
    /// sits in IHDOutpBillItemsTemp, which shares VisitDate and VisitNO with it.
    /// </summary>
    [DataContract]
    public class IHDOutpOrderDescTemp:IHDBaseInfo
    {
        private string m_strPatientID;
        private int? m_nOutpID;
        /// <summary>
        /// Non-nullable, so an unset date serializes as DateTime.MinValue, and an unset m_nVisitNO
        /// serializes as 0.
        /// </summary>
        private DateTime m_dtVisitDate;
        private int m_nVisitNO;
        /// <summary>
        /// Nullable, so an order without this number serializes as nil rather than 0.
        /// </summary>
        private int? m_nPrescIndicator;
        private string m_strOrderedByDept;
        private string m_strOrderedByDoctor;

        /// <summary>
        /// 病历编号
        /// </summary>
        [DataMemberAttribute]
        public string PatientID
        {
            // Accessors pass values straight through to the fields; nothing is trimmed, defaulted
            // or checked.
            get { return this.m_strPatientID; }
            set { this.m_strPatientID = value; }
        }
        /// <summary>
        /// 门诊号
        /// </summary>
        [DataMemberAttribute]
        public int? OutpID
        {
            get { return this.m_nOutpID; }
            set { this.m_nOutpID = value; }
        }
        /// <summary>
        /// 就诊日期
        /// </summary>
        [DataMemberAttribute]
        public DateTime VisitDate
        {
            get { return this.m_dtVisitDate; }
            set { this.m_dtVisitDate = value; }
        }
        /// <summary>
        /// 就诊次数
        /// </summary>
        [DataMemberAttribute]
        public int VisitNO
        {
            get { return this.m_nVisitNO; }
            set { this.m_nVisitNO = value; }
        }
        /// <summary>
        /// 医嘱编号
        /// </summary>
        [DataMemberAttribute]
        public int? PrescIndicator
        {
            get { return this.m_nPrescIndicator; }
            set { this.m_nPrescIndicator = value; }
        }
        /// <summary>
        /// 医嘱开立科室
        /// </summary>
        [DataMemberAttribute]
        public string OrderedByDept
        {
            get { return this.m_strOrderedByDept; }
            set { this.m_strOrderedByDept = value; }
        }
        /// <summary>
        /// 医生
        /// </summary>
        [DataMemberAttribute]
        public string OrderedByDoctor
        {
            get { return this.m_strOrderedByDoctor; }
            set { this.m_strOrderedByDoctor = value; }
        }
    }
    /// <summary>
    /// 门诊收费项目信息
    /// </summary>
    [DataContract]
    public class IHDOutpBillItemsTemp : IHDBaseInfo
    {
        #region Member Variables

        /// <summary>
        /// A row here has no patient or outpatient ID. Identifying it takes VisitDate, VisitNO and
        /// ItemNO together; nothing in this class keeps ItemNO unique.
        /// </summary>
        private DateTime m_dtVisitDate;
        private int m_nVisitNO;
        private int m_nItemNO;
        private string m_strItemClass;
        private string m_strClassOnRcpt;
        private string m_strItemCode;
        private string m_strItemName;
        private string m_strItemSpec;
        /// <summary>
        /// Held as double?, so fractional quantities such as 0.5 survive serialization.
        /// </summary>
        private double? m_nAmount;
        private string m_strUnits;
        private string m_strPerformedBy;
        /// <summary>
        /// Cost and m_dCharges are independent nullable doubles. Nothing here computes one from the
        /// other or from Amount. For example, with Amount 2 and Charges 3.5, any total of 7 must be
        /// formed by the caller.
        /// </summary>
        private double? m_dCost;
        private double? m_dCharges;
        #endregion

        #region 属性信息

        /// <summary>
        /// 就诊日期
        /// </summary>
        [DataMemberAttribute]
        public DateTime VisitDate
        {
            get { return this.m_dtVisitDate; }
            set { this.m_dtVisitDate = value; }
        }
        /// <summary>
        /// 就诊次数
        /// </summary>
        [DataMemberAttribute]
        public int VisitNO
        {
            get { return this.m_nVisitNO; }
            set { this.m_nVisitNO = value; }
        }
        /// <summary>
        /// 项目序号
        /// </summary>
        [DataMemberAttribute]
        public int ItemNO
        {
            // A plain int, so an unset item number is sent as 0 and cannot be told apart from a
            // real 0.
            get { return this.m_nItemNO; }
            set { this.m_nItemNO = value; }
        }
        /// <summary>
        /// 项目类别
        /// </summary>
        [DataMemberAttribute]
        public string ItemClass
        {
            // ItemClass and ClassOnRcpt are free-text codes; no mapping between them is done here.
            get { return this.m_strItemClass; }
            set { this.m_strItemClass = value; }
        }
        /// <summary>
        /// 收据项目分类
        /// </summary>
        [DataMemberAttribute]
        public string ClassOnRcpt
        {
            get { return this.m_strClassOnRcpt; }
            set { this.m_strClassOnRcpt = value; }
        }
        /// <summary>
        /// 收费项目编码
        /// </summary>
        [DataMemberAttribute]
        public string ItemCode
        {
            get { return this.m_strItemCode; }
            set { this.m_strItemCode = value; }
        }
        /// <summary>
        /// 项目名称
        /// </summary>
        [DataMemberAttribute]
        public string ItemName
        {
            get { return this.m_strItemName; }
            set { this.m_strItemName = value; }
        }
        /// <summary>
        /// 项目规格
        /// </summary>
        [DataMemberAttribute]
        public string ItemSpec
        {
            get { return this.m_strItemSpec; }
            set { this.m_strItemSpec = value; }
        }
        /// <summary>
        /// 项目数量
        /// </summary>
        [DataMemberAttribute]
        public double? Amount
        {
            get { return this.m_nAmount; }
            set { this.m_nAmount = value; }
        }
        /// <summary>
        /// 单位
        /// </summary>
        [DataMemberAttribute]
        public string Units
        {
            get { return this.m_strUnits; }
            set { this.m_strUnits = value; }
        }
        /// <summary>
        /// 操作员
        /// </summary>
        [DataMemberAttribute]
        public string PerformedBy
        {
            // Free text naming the operator; no lookup or check is applied.
            get { return this.m_strPerformedBy; }
            set { this.m_strPerformedBy = value; }
        }
        /// <summary>
        /// 原价
        /// </summary>
        [DataMemberAttribute]
        public double? Cost
        {
            get { return this.m_dCost; }
            set { this.m_dCost = value; }
        }
        /// <summary>
        /// 收费标准
        /// </summary>
        [DataMemberAttribute]
        public double? Charges
        {
            get { return this.m_dCharges; }
            set { this.m_dCharges = value; }
        }

        #endregion

        
    }
}
