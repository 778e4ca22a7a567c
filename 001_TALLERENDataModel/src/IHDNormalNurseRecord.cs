/*
 * Defines a serializable nursing record for one patient visit: admission, discharge and death
 * times, patient and visit identity, background history, and a set of assessment observations,
 * followed by a nested list of sheet entries. Each value sits in a private nullable or string
 * field behind a plain get/set property marked [DataMember], so every property travels through
 * DataContractSerializer under its property name. Vital signs such as temperature, pulse and blood
 * pressure are held as strings here, while the sheet entries use double? for several of the same
 * readings. Several assessment items come as a value field plus a companion description field.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 常规护理记录数据
    /// </summary>
    [DataContract]
    public class IHDNormalNurseRecord : IHDBaseInfo
    {
        /// <summary>
        /// The three time points are independent nullable values; nothing here checks that
        /// discharge or death follows admission, and an unset time stays null.
        /// </summary>
        private DateTime? m_dtAdmissionTime;
        private DateTime? m_dtDischargeTime;
        private DateTime? m_dtDeadTime;
        /// <summary>
        /// Patient ID and visit number tie this record to a visit; each IHDNormalNurseRecordSheet
        /// carries the same pair, but nothing in this class copies them into the nested entries or
        /// checks that they match.
        /// </summary>
        private string m_strPatientId;
        private int? m_nVisitId;
        /// <summary>
        /// These field and property spellings are part of the serialized member names, so renaming
        /// a property changes the contract seen by other parties.
        /// </summary>
        private string m_strCultrueLevel;
        private string m_strAlergyRecord;
        private string m_strAnamnesis;
        private string m_strPatientClass;
        /// <summary>
        /// Temperature, pulse, respiration and blood pressure are strings, so any text passes
        /// through unchanged and no range or unit check is made; a caller needing numbers must
        /// parse them itself.
        /// </summary>
        private string m_strTemperature;
        private string m_strPulse;
        private string m_strRespire;
        private string m_strBloodPressure;
        /// <summary>
        /// Consciousness and the following strBrow are separate string members, each stored as
        /// given.
        /// </summary>
        private string m_strConsciousness;
        private string m_strBrow;
        private string m_strDiction;
        private string m_strPosture;
        private string m_strSkin;
        /// <summary>
        /// Limb activity here is a separate member from strLimbs and strLimbsBody further down; the
        /// class does not relate the three.
        /// </summary>
        private string m_strExactBody;
        private string m_strSkinDamaged;
        private string m_strDietaryPattern;
        private string m_strNutritionalStatus;
        /// <summary>
        /// Paired with strLimbsBody; the value and its companion text are independent fields, so
        /// setting one leaves the other unchanged.
        /// </summary>
        private string m_strLimbs;
        /// <summary>
        /// Paired with strSensoryDescription, which holds extra text for this item.
        /// </summary>
        private string m_strSensory;
        /// <summary>
        /// Defecation and urination each have a companion description field further down,
        /// strExcretionDefecationDescription and strExcretionUrineDescription.
        /// </summary>
        private string m_strExcretionDefecation;
        private string m_strExcretionUrine;
        /// <summary>
        /// Infusion and drainage tube pair with strIntravenousInfusionBody and
        /// strDrainageTubeDescription respectively.
        /// </summary>
        private string m_strIntravenousInfusion;
        private string m_strDrainageTube;
        private string m_strOther;
        /// <summary>
        /// Nullable int print flag; this class defines no values for it, and null means no print
        /// state was set.
        /// </summary>
        private int? m_nPrintIndicator;
        /// <summary>
        /// Patient type is stored separately from strPatientClass; the class does not derive one
        /// from the other.
        /// </summary>
        private string m_strPatientType;
        /// <summary>
        /// Description fields for the paired assessment items; they carry free text and are not
        /// cleared when the matching value changes.
        /// </summary>
        private string m_strSensoryDescription;
        private string m_strExcretionDefecationDescription;
        private string m_strExcretionUrineDescription;
        private string m_strLimbsBody;
        private string m_strIntravenousInfusionBody;
        private string m_strDrainageTubeDescription;

        /// <summary>
        /// 入院时间
        /// </summary>
        [DataMember]
        public DateTime? dtAdmissionTime
        {
            get { return m_dtAdmissionTime; }
            set { m_dtAdmissionTime = value; }
        }
        /// <summary>
        /// 出院时间
        /// </summary>
        [DataMember]
        public DateTime? dtDischargeTime
        {
            get { return m_dtDischargeTime; }
            set { m_dtDischargeTime = value; }
        }
        /// <summary>
        /// 死亡时间
        /// </summary>
        [DataMember]
        public DateTime? dtDeadTime
        {
            get { return m_dtDeadTime; }
            set { m_dtDeadTime = value; }
        }
        /// <summary>
        /// 病人ID号
        /// </summary>
        [DataMember]
        public string strPatientId
        {
            get { return m_strPatientId; }
            set { m_strPatientId = value; }
        }
        /// <summary>
        /// 门诊输入为空，住院输入病人住院次数
        /// </summary>
        [DataMember]
        public int? nVisitId
        {
            get { return m_nVisitId; }
            set { m_nVisitId = value; }
        }
        /// <summary>
        /// 文化程度
        /// </summary>
        [DataMember]
        public string strCultrueLevel
        {
            get { return m_strCultrueLevel; }
            set { m_strCultrueLevel = value; }
        }
        /// <summary>
        /// 药物过敏史
        /// </summary>
        [DataMember]
        public string strAlergyRecord
        {
            get { return m_strAlergyRecord; }
            set { m_strAlergyRecord = value; }
        }
        /// <summary>
        /// 既往史
        /// </summary>
        [DataMember]
        public string strAnamnesis
        {
            get { return m_strAnamnesis; }
            set { m_strAnamnesis = value; }
        }
        /// <summary>
        /// 患者分类
        /// </summary>
        [DataMember]
        public string strPatientClass
        {
            get { return m_strPatientClass; }
            set { m_strPatientClass = value; }
        }
        /// <summary>
        /// 体温
        /// </summary>
        [DataMember]
        public string strTemperature
        {
            get { return m_strTemperature; }
            set { m_strTemperature = value; }
        }
        /// <summary>
        /// 脉搏
        /// </summary>
        [DataMember]
        public string strPulse
        {
            get { return m_strPulse; }
            set { m_strPulse = value; }
        }
        /// <summary>
        /// 呼吸
        /// </summary>
        [DataMember]
        public string strRespire
        {
            get { return m_strRespire; }
            set { m_strRespire = value; }
        }
        /// <summary>
        /// 血压
        /// </summary>
        [DataMember]
        public string strBloodPressure
        {
            get { return m_strBloodPressure; }
            set { m_strBloodPressure = value; }
        }
        /// <summary>
        /// 意识
        /// </summary>
        [DataMember]
        public string strConsciousness
        {
            get { return m_strConsciousness; }
            set { m_strConsciousness = value; }
        }
        /// <summary>
        /// 神志
        /// </summary>
        [DataMember]
        public string strBrow
        {
            get { return m_strBrow; }
            set { m_strBrow = value; }
        }
        /// <summary>
        /// 语言
        /// </summary>
        [DataMember]
        public string strDiction
        {
            get { return m_strDiction; }
            set { m_strDiction = value; }
        }
        /// <summary>
        /// 体位
        /// </summary>
        [DataMember]
        public string strPosture
        {
            get { return m_strPosture; }
            set { m_strPosture = value; }
        }
        /// <summary>
        /// 皮肤
        /// </summary>
        [DataMember]
        public string strSkin
        {
            get { return m_strSkin; }
            set { m_strSkin = value; }
        }
        /// <summary>
        /// 肢体活动情况
        /// </summary>
        [DataMember]
        public string strExactBody
        {
            get { return m_strExactBody; }
            set { m_strExactBody = value; }
        }
        /// <summary>
        /// 皮肤受损情况
        /// </summary>
        [DataMember]
        public string strSkinDamaged
        {
            get { return m_strSkinDamaged; }
            set { m_strSkinDamaged = value; }
        }
        /// <summary>
        /// 饮食情况
        /// </summary>
        [DataMember]
        public string strDietaryPattern
        {
            get { return m_strDietaryPattern; }
            set { m_strDietaryPattern = value; }
        }
        /// <summary>
        /// 营养状况
        /// </summary>
        [DataMember]
        public string strNutritionalStatus
        {
            get { return m_strNutritionalStatus; }
            set { m_strNutritionalStatus = value; }
        }
        /// <summary>
        /// 四肢
        /// </summary>
        [DataMember]
        public string strLimbs
        {
            get { return m_strLimbs; }
            set { m_strLimbs = value; }
        }
        /// <summary>
        /// 感觉
        /// </summary>
        [DataMember]
        public string strSensory
        {
            get { return m_strSensory; }
            set { m_strSensory = value; }
        }
        /// <summary>
        /// 排便
        /// </summary>
        [DataMember]
        public string strExcretionDefecation
        {
            get { return m_strExcretionDefecation; }
            set { m_strExcretionDefecation = value; }
        }
        /// <summary>
        /// 排尿
        /// </summary>
        [DataMember]
        public string strExcretionUrine
        {
            get { return m_strExcretionUrine; }
            set { m_strExcretionUrine = value; }
        }
        /// <summary>
        /// 静脉输液
        /// </summary>
        [DataMember]
        public string strIntravenousInfusion
        {
            get { return m_strIntravenousInfusion; }
            set { m_strIntravenousInfusion = value; }
        }
        /// <summary>
        /// 引流管
        /// </summary>
        [DataMember]
        public string strDrainageTube
        {
            get { return m_strDrainageTube; }
            set { m_strDrainageTube = value; }
        }
        /// <summary>
        /// 其他
        /// </summary>
        [DataMember]
        public string strOther
        {
            get { return m_strOther; }
            set { m_strOther = value; }
        }
        /// <summary>
        /// 打印状态
        /// </summary>
        [DataMember]
        public int? nPrintIndicator
        {
            get { return m_nPrintIndicator; }
            set { m_nPrintIndicator = value; }
        }
        /// <summary>
        /// 缩住院患者类型
        /// </summary>
        [DataMember]
        public string strPatientType
        {
            get { return m_strPatientType; }
            set { m_strPatientType = value; }
        }
        /// <summary>
        /// 感觉其他说明
        /// </summary>
        [DataMember]
        public string strSensoryDescription
        {
            get { return m_strSensoryDescription; }
            set { m_strSensoryDescription = value; }
        }
        /// <summary>
        /// 排便其他说明
        /// </summary>
        [DataMember]
        public string strExcretionDefecationDescription
        {
            get { return m_strExcretionDefecationDescription; }
            set { m_strExcretionDefecationDescription = value; }
        }
        /// <summary>
        /// 排尿其他说明
        /// </summary>
        [DataMember]
        public string strExcretionUrineDescription
        {
            get { return m_strExcretionUrineDescription; }
            set { m_strExcretionUrineDescription = value; }
        }
        /// <summary>
        /// 肢体说明
        /// </summary>
        [DataMember]
        public string strLimbsBody
        {
            get { return m_strLimbsBody; }
            set { m_strLimbsBody = value; }
        }
        /// <summary>
        /// 静脉输液说明
        /// </summary>
        [DataMember]
        public string strIntravenousInfusionBody
        {
            get { return m_strIntravenousInfusionBody; }
            set { m_strIntravenousInfusionBody = value; }
        }
        /// <summary>
        /// 引流管其他说明
        /// </summary>
        [DataMember]
        public string strDrainageTubeDescription
        {
            get { return m_strDrainageTubeDescription; }
            set { m_strDrainageTubeDescription = value; }
        }

        /// <summary>
        /// Initialized to an empty list so a record built with new can add entries at once;
        /// DataContractSerializer does not run field initializers when it creates objects, so after
        /// deserialization this list comes only from the payload and can be null if the member is
        /// missing.
        /// </summary>
        private IHDNormalNurseRecordSheetList m_clsListNormalNurseRecordSheet = new IHDNormalNurseRecordSheetList();
        /// <summary>
        /// Serialized as a nested collection, using the CollectionDataContract on
        /// IHDNormalNurseRecordSheetList.
        /// </summary>
        [DataMember]
        public IHDNormalNurseRecordSheetList clsListNormalNurseRecordSheet
        {
            get { return m_clsListNormalNurseRecordSheet; }
            // The setter accepts any list, including null, and replaces the reference rather than
            // copying entries, so the caller and the record then share one list.
            set { m_clsListNormalNurseRecordSheet = value; }
        }
    }
}
