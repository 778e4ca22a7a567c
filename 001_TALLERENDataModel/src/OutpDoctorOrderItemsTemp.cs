/*
 * Describes one prescription detail line: drug or item identity, dose, frequency, duration,
 * quantities with their units, administration, prices, flags, and exam or specimen data. A named
 * list of such lines is also defined. The line is identified by visit date, visit number,
 * prescription number and two item numbers, none of which is nullable. Doses and money are
 * nullable doubles and counts are nullable ints. The class neither checks these values nor derives
 * any of them from the others, so single dose, total dose, quantity and payment are stored as
 * supplied.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 医院处方明细信息表
    /// </summary>
    [ DataContract]
    public class IHDOutpDoctorOrderItems:IHDBaseInfo
    {
        #region Member Variables

        /// <summary>
        /// Key fields are value types, so unset ones take DateTime.MinValue or 0 rather than nil.
        /// </summary>
        private DateTime m_dtVisitDate;
        private int m_nVisitNO;
        private int m_nOrderNO;
        private int m_nItemNO;
        /// <summary>
        /// Item and sub-item numbers are separate ints. Their relation is neither enforced nor
        /// derived here.
        /// </summary>
        private int m_nItemSubNO;
        private string m_strPhamClass;
        private string m_strPhamName;
        private string m_strPhamCode;
        private string m_strPhamSpec;
        private string m_strFirmID;
        /// <summary>
        /// Single dose, paired with the unit held in m_strPUnit, for example 0.25 with "g". The two
        /// values are set independently.
        /// </summary>
        private double? m_dPerAmount;
        private string m_strPUnit;
        /// <summary>
        /// Frequency is free text, so it cannot be turned into a count of doses per day inside this
        /// class.
        /// </summary>
        private string m_strFrequency;
        private int? m_nDays;
        /// <summary>
        /// Total dose is stored separately from single dose, frequency and days, and is never
        /// computed here. For 0.25 per dose, three doses a day over 5 days, the caller must set
        /// 3.75 itself.
        /// </summary>
        private double? m_dAmount;
        private int? m_nRepetition;
        private string m_strUnit;
        /// <summary>
        /// Dispensed quantity, with its own unit in m_strNUnit, kept apart from the dose units.
        /// m_nNumberPerPackage sits beside it but is not used here to convert between the two.
        /// </summary>
        private int? m_nNumbers;
        private string m_strNUnit;
        private int? m_nNumberPerPackage;
        private string m_strAdministration;
        private string m_strPerformedBy;
        /// <summary>
        /// List price and the amount actually paid are separate nullable doubles. No discount or
        /// difference between them is computed here.
        /// </summary>
        private double? m_dCosts;
        private double? m_dPayments;
        private string m_strNotes;
        /// <summary>
        /// Poisanesth, OwnFlag and InsurClass are int? flags, and this class defines no codes for
        /// them. Null is written as nil and is distinct from 0.
        /// </summary>
        private int? m_nPoisanesth;
        private int? m_nOwnFlag;
        private int? m_nInsurClass;
        /// <summary>
        /// Specimen and exam class fields sit on the same row as the drug fields. This matches
        /// strPhamName and strPhamCode covering a drug or an item, and the class does not require
        /// either set to be filled.
        /// </summary>
        private string m_strSpecimen;
        private string m_strExamClass;
        private string m_strExamSubClass;
        #endregion

        #region 属性信息

        /// <summary>
        /// 就诊日期
        /// </summary>
        [DataMemberAttribute]
        public DateTime dtVisitDate
        {
            // Properties here carry the dt/n/str/d prefixes, unlike IHDOutpBillItemsTemp. The same
            // visit date is therefore serialized as dtVisitDate here and as VisitDate there.
            get { return this.m_dtVisitDate; }
            set { this.m_dtVisitDate = value; }
        }
        /// <summary>
        /// 就诊次数
        /// </summary>
        [DataMemberAttribute]
        public int nVisitNO
        {
            get { return this.m_nVisitNO; }
            set { this.m_nVisitNO = value; }
        }
        /// <summary>
        /// 处方号
        /// </summary>
        public int OrderNO
        {
            get { return this.m_nOrderNO; }
            set { this.m_nOrderNO = value; }
        }
        /// <summary>
        /// 处方笺中限制变量
        /// </summary>
        [DataMemberAttribute]
        public int nItemNO
        {
            get { return this.m_nItemNO; }
            set { this.m_nItemNO = value; }
        }
        /// <summary>
        /// 处方笺中关联变量
        /// </summary>
        [DataMemberAttribute]
        public int nItemSubNO
        {
            get { return this.m_nItemSubNO; }
            set { this.m_nItemSubNO = value; }
        }
        /// <summary>
        /// 药品类别
        /// </summary>
        [DataMemberAttribute]
        public string strPhamClass
        {
            get { return this.m_strPhamClass; }
            set { this.m_strPhamClass = value; }
        }
        /// <summary>
        /// 药品名称或项目名称
        /// </summary>
        [DataMemberAttribute]
        public string strPhamName
        {
            get { return this.m_strPhamName; }
            set { this.m_strPhamName = value; }
        }
        /// <summary>
        /// 药品代码或项目代码
        /// </summary>
        [DataMemberAttribute]
        public string strPhamCode
        {
            get { return this.m_strPhamCode; }
            set { this.m_strPhamCode = value; }
        }
        /// <summary>
        /// 药品规格
        /// </summary>
        [DataMemberAttribute]
        public string strPhamSpec
        {
            get { return this.m_strPhamSpec; }
            set { this.m_strPhamSpec = value; }
        }
        /// <summary>
        /// 药品生产厂家
        /// </summary>
        [DataMemberAttribute]
        public string strFirmID
        {
            get { return this.m_strFirmID; }
            set { this.m_strFirmID = value; }
        }
        /// <summary>
        /// 单次剂量
        /// </summary>
        [DataMemberAttribute]
        public double? dPerAmount
        {
            // Nullable, so a line without a single dose, such as an exam item, can send nil
            // instead of 0.
            get { return this.m_dPerAmount; }
            set { this.m_dPerAmount = value; }
        }
        /// <summary>
        /// 单次剂量单位
        /// </summary>
        [DataMemberAttribute]
        public string strPUnit
        {
            get { return this.m_strPUnit; }
            set { this.m_strPUnit = value; }
        }
        /// <summary>
        /// 服药频率
        /// </summary>
        [DataMemberAttribute]
        public string strFrequency
        {
            get { return this.m_strFrequency; }
            set { this.m_strFrequency = value; }
        }
        /// <summary>
        /// 药品使用天数
        /// </summary>
        [DataMemberAttribute]
        public int? nDays
        {
            get { return this.m_nDays; }
            set { this.m_nDays = value; }
        }
        /// <summary>
        /// 使用总剂量
        /// </summary>
        [DataMemberAttribute]
        public double? dAmount
        {
            get { return this.m_dAmount; }
            set { this.m_dAmount = value; }
        }
        /// <summary>
        /// 药品重复次数
        /// </summary>
        [DataMemberAttribute]
        public int? nRepetition
        {
            get { return this.m_nRepetition; }
            set { this.m_nRepetition = value; }
        }
        /// <summary>
        /// 总剂量单位
        /// </summary>
        [DataMemberAttribute]
        public string strUnit
        {
            get { return this.m_strUnit; }
            set { this.m_strUnit = value; }
        }
        /// <summary>
        /// 药品数量
        /// </summary>
        [DataMemberAttribute]
        public int? nNumbers
        {
            get { return this.m_nNumbers; }
            set { this.m_nNumbers = value; }
        }
        /// <summary>
        /// 药品数量单位
        /// </summary>
        [DataMemberAttribute]
        public string strNUnit
        {
            get { return this.m_strNUnit; }
            set { this.m_strNUnit = value; }
        }
        /// <summary>
        /// 药品包装规格
        /// </summary>
        [DataMemberAttribute]
        public int? nNumberPerPackage
        {
            get { return this.m_nNumberPerPackage; }
            set { this.m_nNumberPerPackage = value; }
        }
        /// <summary>
        /// 服药方法
        /// </summary>
        [DataMemberAttribute]
        public string strAdministration
        {
            get { return this.m_strAdministration; }
            set { this.m_strAdministration = value; }
        }
        /// <summary>
        /// 操纵人员
        /// </summary>
        [DataMemberAttribute]
        public string strPerformedBy
        {
            get { return this.m_strPerformedBy; }
            set { this.m_strPerformedBy = value; }
        }
        /// <summary>
        /// 药品总的标价
        /// </summary>
        [DataMemberAttribute]
        public double? dCosts
        {
            // dCosts and dPayments are written as stored; rounding or currency handling is left to
            // the code that sets them.
            get { return this.m_dCosts; }
            set { this.m_dCosts = value; }
        }
        /// <summary>
        /// 药品总的实收金额
        /// </summary>
        [DataMemberAttribute]
        public double? dPayments
        {
            get { return this.m_dPayments; }
            set { this.m_dPayments = value; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        [DataMemberAttribute]
        public string strNotes
        {
            get { return this.m_strNotes; }
            set { this.m_strNotes = value; }
        }
        /// <summary>
        /// 麻醉
        /// </summary>
        [DataMemberAttribute]
        public int? Poisanesth
        {
            // From here on the property names drop the prefix while their fields keep it. The wire
            // uses the unprefixed property names Poisanesth, OwnFlag, InsurClass, Specimen,
            // ExamClass and ExamSubClass.
            get { return this.m_nPoisanesth; }
            set { this.m_nPoisanesth = value; }
        }
        /// <summary>
        /// 自费标志
        /// </summary>
        [DataMemberAttribute]
        public int? OwnFlag
        {
            get { return this.m_nOwnFlag; }
            set { this.m_nOwnFlag = value; }
        }
        /// <summary>
        /// 保险病例分类
        /// </summary>
        [DataMemberAttribute]
        public int? InsurClass
        {
            get { return this.m_nInsurClass; }
            set { this.m_nInsurClass = value; }
        }
        /// <summary>
        /// 检验标本
        /// </summary>
        [DataMemberAttribute]
        public string Specimen
        {
            get { return this.m_strSpecimen; }
            set { this.m_strSpecimen = value; }
        }
        /// <summary>
        /// 检查类别
        /// </summary>
        [DataMemberAttribute]
        public string ExamClass
        {
            get { return this.m_strExamClass; }
            set { this.m_strExamClass = value; }
        }
        /// <summary>
        /// 检查子类
        /// </summary>
        [DataMemberAttribute]
        public string ExamSubClass
        {
            get { return this.m_strExamSubClass; }
            set { this.m_strExamSubClass = value; }
        }

        #endregion

    }
    /// <summary>
    /// Named collection contract for prescription detail lines. The list is written as an
    /// IHDOutpDoctorOrderItemsList element with one item element per line, in enumeration order. An
    /// empty list yields no items.
    /// </summary>
    [CollectionDataContract]
    public class IHDOutpDoctorOrderItemsList : IHDList<IHDOutpDoctorOrderItems>
    {

    }
}
