/*
 * Holds a transfusion request form as a data contract. It covers patient identity and source, the
 * blood component and quantity requested, transfusion and pregnancy history, pre-transfusion lab
 * values, the signing doctors and the price. Every property stores and returns its private field
 * with no validation, so coded ints accept any value and the option lists in the summaries are not
 * enforced. Nullable value types let an unanswered item travel as null, distinct from 0 or false.
 * IHDPatBloodTest and IHDPatBloodCapacity also have a strApplyNum, but nothing here enforces any
 * link to them.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 输血申请单结构
    /// </summary>
    [DataContract]
    public class IHDPatBloodApply: IHDBaseInfo
    {
        /// <summary>
        /// No uniqueness or format check is made, so an empty or null number is accepted and
        /// serialized as is.
        /// </summary>
        private string m_strApplyNum;
        /// <summary>
        /// 申请单号(止血方案)
        /// </summary>
        [DataMember]
        public string strApplyNum
        {
            get { return m_strApplyNum; }
            set { m_strApplyNum = value; }
        }
        private string m_strInpNo;
        /// <summary>
        /// 住院号
        /// </summary>
        [DataMember]
        public string strInpNo
        {
            get { return m_strInpNo; }
            set { m_strInpNo = value; }
        }
        /// <summary>
        /// The patient ID and the inpatient number are separate strings, and neither is derived
        /// from the other.
        /// </summary>
        private string m_strPatientID;
        /// <summary>
        /// 患者ID
        /// </summary>
        [DataMember]
        public string strPatientID
        {
            get { return m_strPatientID; }
            set { m_strPatientID = value; }
        }
        private string m_strDeptCode;
        /// <summary>
        /// 就诊科室编码
        /// </summary>
        [DataMember]
        public string strDeptCode
        {
            get { return m_strDeptCode; }
            set { m_strDeptCode = value; }
        }
        private string m_strPatName;
        /// <summary>
        /// 患者姓名
        /// </summary>
        [DataMember]
        public string strPatName
        {
            get { return m_strPatName; }
            set { m_strPatName = value; }
        }
        private string m_strPatSex;
        /// <summary>
        /// 患者性别
        /// </summary>
        [DataMember]
        public string strPatSex
        {
            get { return m_strPatSex; }
            set { m_strPatSex = value; }
        }
        /// <summary>
        /// Only the birth date is kept, and no age is computed from it here. IHDPatOperationOrder,
        /// by contrast, carries an nAge beside its date of birth.
        /// </summary>
        private DateTime? m_dtBirthDay;
        /// <summary>
        /// 出生日期
        /// </summary>
        [DataMember]
        public DateTime? dtBirthDay
        {
            get { return m_dtBirthDay; }
            set { m_dtBirthDay = value; }
        }
        private string m_strFeeType;
        /// <summary>
        /// 收费类型(公费；自费)
        /// </summary>
        [DataMember]
        public string strFeeType
        {
            get { return m_strFeeType; }
            set { m_strFeeType = value; }
        }
        private string m_strPatSource;
        /// <summary>
        /// 病人来源(门诊；急诊；病房)
        /// </summary>
        [DataMember]
        public string strPatSource
        {
            get { return m_strPatSource; }
            set { m_strPatSource = value; }
        }
        private string m_strBloodPaper;
        /// <summary>
        /// 用血凭证 (统一用血证；免疫接种证；军人证；献血证；免费用血登记；其他)
        /// </summary>
        [DataMember]
        public string strBloodPaper
        {
            get { return m_strBloodPaper; }
            set { m_strBloodPaper = value; }
        }
        /// <summary>
        /// A single string holds the component. The component list in the summary is not enforced,
        /// and no per-component quantity is kept, since dBloodSum is one number for the whole
        /// request.
        /// </summary>
        private string m_strBloodInuse;
        /// <summary>
        /// 用血成分(全血；红细胞；血浆；冰冻血浆；血小板；冷沉淀；白蛋白；免疫球蛋白；凝血因子Ⅷ制剂；凝血因子Ⅸ制剂；凝血酶原复合物；其他血液制品)
        /// </summary>
        [DataMember]
        public string strBloodInuse
        {
            get { return m_strBloodInuse; }
            set { m_strBloodInuse = value; }
        }
        private string m_strBloodDiagnose;
        /// <summary>
        /// 输血前诊断
        /// </summary>
        [DataMember]
        public string strBloodDiagnose
        {
            get { return m_strBloodDiagnose; }
            set { m_strBloodDiagnose = value; }
        }
        private string m_strBloodTaboo;
        /// <summary>
        /// 输血史及不良反应
        /// </summary>
        [DataMember]
        public string strBloodTaboo
        {
            get { return m_strBloodTaboo; }
            set { m_strBloodTaboo = value; }
        }
        /// <summary>
        /// Nullable, so three states travel: null when not answered, and 0 or 1 as in the summary.
        /// Other ints are not rejected. It is independent of dtLastBloodDate, which nothing here
        /// clears when this is 0.
        /// </summary>
        private int? m_nBloodHistory;
        /// <summary>
        /// 输血史 0=无 1=有
        /// </summary>
        [DataMember]
        public int? nBloodHistory
        {
            get { return m_nBloodHistory; }
            set { m_nBloodHistory = value; }
        }
        private DateTime? m_dtLastBloodDate;
        /// <summary>
        /// 输血日期(最近一次)
        /// </summary>
        [DataMember]
        public DateTime? dtLastBloodDate
        {
            get { return m_dtLastBloodDate; }
            set { m_dtLastBloodDate = value; }
        }
        /// <summary>
        /// Follows the same pattern as nBloodHistory: null, 1 or 2, with no check on other values.
        /// It has no link to nBirthTO, which may hold a count whatever this says.
        /// </summary>
        private int? m_nCyesis;
        /// <summary>
        /// 妊娠史 1=未孕 2=已孕
        /// </summary>
        [DataMember]
        public int? nCyesis
        {
            get { return m_nCyesis; }
            set { m_nCyesis = value; }
        }
        private int? m_nBirthTO;
        /// <summary>
        /// 分娩次数
        /// </summary>
        [DataMember]
        public int? nBirthTO
        {
            get { return m_nBirthTO; }
            set { m_nBirthTO = value; }
        }
        private string m_strBloodPurpose;
        /// <summary>
        /// 用血目的
        /// </summary>
        [DataMember]
        public string strBloodPurpose
        {
            get { return m_strBloodPurpose; }
            set { m_strBloodPurpose = value; }
        }
        /// <summary>
        /// The three blood counts are int?, so a measured value with decimals must be converted
        /// before assignment. For example, (int?)11.7 stores 11, because the cast truncates toward
        /// zero. dHCT and dALT below are double? and keep their decimals.
        /// </summary>
        private int? m_nHematin;
        /// <summary>
        /// 血红蛋白检查
        /// </summary>
        [DataMember]
        public int? nHematin
        {
            get { return m_nHematin; }
            set { m_nHematin = value; }
        }
        private int? m_nPlatelet;
        /// <summary>
        /// 血小板检查
        /// </summary>
        [DataMember]
        public int? nPlatelet
        {
            get { return m_nPlatelet; }
            set { m_nPlatelet = value; }
        }
        private int? m_nLeucocyte;
        /// <summary>
        /// 白细胞检查
        /// </summary>
        [DataMember]
        public int? nLeucocyte
        {
            get { return m_nLeucocyte; }
            set { m_nLeucocyte = value; }
        }
        private string m_strPatBloodGroup;
        /// <summary>
        /// 患者血型
        /// </summary>
        [DataMember]
        public string strPatBloodGroup
        {
            get { return m_strPatBloodGroup; }
            set { m_strPatBloodGroup = value; }
        }
        /// <summary>
        /// Per the summary, true marks RH(D) negative, and null means not recorded. A test such as
        /// bBloodTypeRH == true treats null the same as false, so check HasValue when that
        /// difference matters.
        /// </summary>
        private bool? m_bBloodTypeRH;
        /// <summary>
        /// RH(D)阴性
        /// </summary>
        [DataMember]
        public bool? bBloodTypeRH
        {
            get { return m_bBloodTypeRH; }
            set { m_bBloodTypeRH = value; }
        }
        /// <summary>
        /// One number for the whole request; the code does not state its unit.
        /// </summary>
        private double? m_dBloodSum;
        /// <summary>
        /// 血品数量
        /// </summary>
        [DataMember]
        public double? dBloodSum
        {
            get { return m_dBloodSum; }
            set { m_dBloodSum = value; }
        }
        /// <summary>
        /// The application and gathering dates are separate nullable values. Nothing here orders
        /// them, so a gathering date earlier than the application date is accepted.
        /// </summary>
        private DateTime? m_dtApplyDate;
        /// <summary>
        /// 申请日期
        /// </summary>
        [DataMember]
        public DateTime? dtApplyDate
        {
            get { return m_dtApplyDate; }
            set { m_dtApplyDate = value; }
        }
        private DateTime? m_dtGatherDate;
        /// <summary>
        /// 采集日期
        /// </summary>
        [DataMember]
        public DateTime? dtGatherDate
        {
            get { return m_dtGatherDate; }
            set { m_dtGatherDate = value; }
        }
        private string m_strDirector;
        /// <summary>
        /// 经治医师签名
        /// </summary>
        [DataMember]
        public string strDirector
        {
            get { return m_strDirector; }
            set { m_strDirector = value; }
        }
        private string m_strPhysician;
        /// <summary>
        /// 主任医师签名
        /// </summary>
        [DataMember]
        public string strPhysician
        {
            get { return m_strPhysician; }
            set { m_strPhysician = value; }
        }
        private string m_strDoctor;
        /// <summary>
        /// 住院医师
        /// </summary>
        [DataMember]
        public string strDoctor
        {
            get { return m_strDoctor; }
            set { m_strDoctor = value; }
        }
        /// <summary>
        /// The total price is kept as a string, not a number. Summing or comparing prices needs
        /// parsing, and double.Parse throws on null or non-numeric text.
        /// </summary>
        private string m_strPrice;
        /// <summary>
        /// 总价格
        /// </summary>
        [DataMember]
        public string strPrice
        {
            get { return m_strPrice; }
            set { m_strPrice = value; }
        }
        private double? m_dHCT;
        /// <summary>
        /// 血细胞比积
        /// </summary>
        [DataMember]
        public double? dHCT
        {
            get { return m_dHCT; }
            set { m_dHCT = value; }
        }
        private double? m_dALT;
        /// <summary>
        /// 血浆丙氨酸结氨酶
        /// </summary>
        [DataMember]
        public double? dALT
        {
            get { return m_dALT; }
            set { m_dALT = value; }
        }
        /// <summary>
        /// The infection screening results are free-text strings, unlike dHCT and dALT. Whether a
        /// result is positive or negative depends entirely on the text the sender puts in.
        /// </summary>
        private string m_strHBSAG;
        /// <summary>
        /// 乙肝表面抗原检测
        /// </summary>
        [DataMember]
        public string strHBSAG
        {
            get { return m_strHBSAG; }
            set { m_strHBSAG = value; }
        }
        private string m_strHCV;
        /// <summary>
        /// 丙肝抗体检测
        /// </summary>
        [DataMember]
        public string strHCV
        {
            get { return m_strHCV; }
            set { m_strHCV = value; }
        }
        private string m_strHIV;
        /// <summary>
        /// HIV抗体检测
        /// </summary>
        [DataMember]
        public string strHIV
        {
            get { return m_strHIV; }
            set { m_strHIV = value; }
        }
        private string m_strMD;
        /// <summary>
        /// 其他检测
        /// </summary>
        [DataMember]
        public string strMD
        {
            get { return m_strMD; }
            set { m_strMD = value; }
        }
    }
}
