/*
 * Declares data contracts for DataContractSerializer. Each item class holds plain storage behind
 * [DataMember] properties or public fields, with no logic. Most item classes have a matching
 * [CollectionDataContract] list type built on IHDList<T>. Most item classes derive from
 * IHDBaseInfo, but IHDDeptDrugProportion and IHDDoctorDrugProportion do not. Numbers and dates are
 * nullable, so null marks a value that was never supplied rather than zero. The repeated namespace
 * blocks all merge into TALLEREN.DataModel, and renaming any public member changes the element
 * names both ends of the exchange must agree on.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// Marks this list as a collection contract, so the serializer writes it as a repeated sequence
    /// of IHDExamEcgPath elements and adds no members of its own.
    /// </summary>
    [CollectionDataContract()]
    public class IHDExamEcgPathList:IHDList<IHDExamEcgPath>
    {
        
    }
    /// <summary>
    /// Holds three strings keyed by strExamNo. Every value passes through unchanged, so null or
    /// empty strings round-trip as given.
    /// </summary>
    [DataContract()]
    public class IHDExamEcgPath:IHDBaseInfo
    {        
        /// <summary>
        /// The serialized element name is the property name, strExamNo, not the backing field.
        /// Renaming the property breaks exchange with any peer still using the old name.
        /// </summary>
        [DataMember]
        public string strExamNo
        {
            get { return m_strExamNo; }
            set { m_strExamNo = value; }
        }
        [DataMember]
        public string strMedia
        {
            get { return m_strMedia; }
            set { m_strMedia = value; }
        }
        [DataMember]
        public string strPath
        {
            get { return m_strPath; }
            set { m_strPath = value; }
        }

        #region Private
        /// <summary>
        /// The backing fields carry no [DataMember], so only the public properties above appear in
        /// the serialized form.
        /// </summary>
        private string m_strExamNo;
        private string m_strMedia;
        private string m_strPath;
        #endregion
    }
}
namespace TALLEREN.DataModel
{
    /// <summary>
    /// Collection contract for IHDCountInfo items. It adds no members beyond what
    /// IHDList&lt;IHDCountInfo&gt; provides.
    /// </summary>
    [CollectionDataContract()]
    public class IHDCountInfoList : IHDList<IHDCountInfo> { }

    /// <summary>
    /// Carries one flag string and eleven nullable counts. Nothing is computed here, so totals or
    /// checks between counts must happen wherever the values are filled in.
    /// </summary>
    [DataContract()]
    public class IHDCountInfo:IHDBaseInfo
    {
        /// <summary>
        /// 标志，inp表示住院 pat表示病案首页统计 adtr表示调入
        /// </summary>
        [DataMember()]
        public string strFlag
        {
            // No check limits the value to the three flags named in the summary. Any string,
            // including null, is stored and returned as is.
            get { return m_strFlag; }
            set { m_strFlag = value; }
        }
        /// <summary>
        /// 1.出院病人数住院
        /// 2.出院病人数病案首页统计
        /// 3.出院病人数内转科出院
        /// </summary>
        [DataMember()]
        public int? nInpAll
        {
            // Stays null until set, which lets a reader tell "not counted" apart from a real count
            // of 0.
            get { return m_nInpAll; }
            set { m_nInpAll = value; }
        }
        /// <summary>
        /// This property and nADTRCon have no summary of their own; the numbered list above nInpAll
        /// is attached only to nInpAll.
        /// </summary>
        [DataMember()]
        public int? nPatCon
        {
            get { return m_nPatCon; }
            set { m_nPatCon = value; }
        }
        [DataMember()]
        public int? nADTRCon
        {
            get { return m_nADTRCon; }
            set { m_nADTRCon = value; }
        }
        /// <summary>
        /// 4.围手术病人数
        /// </summary>
        [DataMember()]
        public int? nSURGCon
        {
            // Nullable like the other counts, so an absent value deserializes as null rather than
            // 0.
            get { return m_nSURGCon; }
            set { m_nSURGCon = value; }
        }
        /// <summary>
        /// 5.危重病人人数-抢救次数
        /// 6.危重病人人数-抢救次数抢救成功
        /// 7.危重病人人数-抢救次数病人死亡
        /// </summary>
        [DataMember()]
        public int? nHLTCon
        {
            // The numbered summary above this property lists three items and is attached only
            // here. The three properties that follow carry no summary of their own.
            get { return m_nHLTCon; }
            set { m_nHLTCon = value; }
        }
        /// <summary>
        /// Stored independently of nHLTCon; no code here relates one count to another.
        /// </summary>
        [DataMember()]
        public int? nHLDCon
        {
            get { return m_nHLDCon; }
            set { m_nHLDCon = value; }
        }
        /// <summary>
        /// A plain nullable count with no range check, so a negative value is stored as given.
        /// </summary>
        [DataMember()]
        public int? nHLZCon
        {
            get { return m_nHLZCon; }
            set { m_nHLZCon = value; }
        }
        /// <summary>
        /// Same pattern as the counts above: null until assigned and returned unchanged.
        /// </summary>
        [DataMember()]
        public int? nHLXCon
        {
            get { return m_nHLXCon; }
            set { m_nHLXCon = value; }
        }
        /// <summary>
        /// 8.患者人数外院会诊
        /// 9.患者人数中央会诊
        /// 10.患者人数院内会诊
        /// </summary>
        [DataMember()]
        public int? nConW
        {
            // The summary above lists three counts but belongs only to this property. nConZ and
            // nConP that follow have no summary of their own.
            get { return m_nConW; }
            set { m_nConW = value; }
        }
        [DataMember()]
        public int? nConZ
        {
            get { return m_nConZ; }
            set { m_nConZ = value; }
        }
        [DataMember()]
        public int? nConP
        {
            get { return m_nConP; }
            set { m_nConP = value; }
        }
        #region private
        /// <summary>
        /// Int32? and String are the same types as the int? and string used by the properties, so
        /// the field and property declarations match.
        /// </summary>
        private String m_strFlag;
        private Int32? m_nInpAll;
        private Int32? m_nPatCon;
        private Int32? m_nADTRCon;
        private Int32? m_nSURGCon;
        private Int32? m_nHLTCon;
        private Int32? m_nHLDCon;
        private Int32? m_nHLZCon;
        private Int32? m_nHLXCon;
        private Int32? m_nConW;
        private Int32? m_nConZ;
        private Int32? m_nConP;
        #endregion
    }
}
namespace TALLEREN.DataModel
{
    /// <summary>
    /// Collection contract for IHDINPatientInfo items, serialized as a repeated sequence.
    /// </summary>
    [CollectionDataContractAttribute]
    public class IHDINPatientInfoList : IHDList<IHDINPatientInfo>
    {
        
    }
    /// <summary>
    /// Holds one patient visit record as settable values with no validation. Two members,
    /// strAlergyDrugs and strPatientClass, are public fields rather than properties, and the
    /// serializer handles them the same way.
    /// </summary>
    [DataContract]
    public class IHDINPatientInfo : IHDBaseInfo
    {
        #region private
        /// <summary>
        /// The field list is declared before the properties, but only the properties and the two
        /// public fields further down are [DataMember].
        /// </summary>
        private String m_strPatientID;
        private int? m_nVisitID;
        private String m_strWardCode;
        private String m_strDeptCode;
        private int? m_nBedNo;
        private DateTime? m_dtAdmWardDateTime;
        private String m_strDiagnosis;
        /// <summary>
        /// These enum fields are nullable, so an unset status or nursing class stays null instead
        /// of defaulting to the enum's zero member.
        /// </summary>
        private IHDEnumPatientStatus? m_ePatCondition;
        private IHDEnumNursingClass? m_eNursingClass;
        private DateTime? m_dtOperatingDate;
        private String m_strDoctorInCharge;
        /// <summary>
        /// The money amounts are double?, so their values are stored in binary floating point
        /// exactly as assigned. No rounding happens here.
        /// </summary>
        private double? m_dPrepayments;
        private double? m_dTotalCosts;
        private double? m_dTotalCharges;
        private DateTime? m_dtAdmissionDateTime;
        private String m_strName;
        private String m_strSex;
        private String m_strMailingAddress;
        private String m_strDoctor;
        private String m_strBaseInfo;
        private String m_strOperationInfo;
        private String m_strOperationScale;
        private String m_strFlag;
        private int? m_nAge;
        private DateTime? m_dtBillingDateTime;
        /// <summary>
        /// This field's name lacks the dt prefix, but it backs dtBirthDate. The serialized name
        /// comes from the property, not from this field.
        /// </summary>
        private DateTime? m_BirthDate;
        private String m_strChargeType;
        #endregion

        /// <summary>
        /// strPatientID and nVisitID are the values a caller would need to pair this record with
        /// others. Nothing here enforces that either one is set.
        /// </summary>
        [DataMember]
        public String strPatientID
        {
            get { return m_strPatientID; }
            set { m_strPatientID = value; }
        }
        [DataMember]
        public String strOperationScale
        {
            get { return m_strOperationScale; }
            set { m_strOperationScale = value; }
        }
        [DataMember]
        public String strFlag
        {
            get { return m_strFlag; }
            set { m_strFlag = value; }
        }
        [DataMember]
        public int? nVisitID
        {
            get { return m_nVisitID; }
            set { m_nVisitID = value; }
        }
        [DataMember]
        public String strWardCode
        {
            get { return m_strWardCode; }
            set { m_strWardCode = value; }
        }
        [DataMember]
        public String strDeptCode
        {
            get { return m_strDeptCode; }
            set { m_strDeptCode = value; }
        }
        [DataMember]
        public int? nBedNo
        {
            get { return m_nBedNo; }
            set { m_nBedNo = value; }
        }
        [DataMember]
        public DateTime? dtAdmWardDateTime
        {
            get { return m_dtAdmWardDateTime; }
            set { m_dtAdmWardDateTime = value; }
        }
        [DataMember]
        public String strDiagnosis
        {
            get { return m_strDiagnosis; }
            set { m_strDiagnosis = value; }
        }
        [DataMember]
        public IHDEnumPatientStatus? ePatCondition
        {
            // Returns whatever was assigned, including an integer value cast to the enum that
            // matches no named member.
            get { return m_ePatCondition; }
            set { m_ePatCondition = value; }
        }
        [DataMember]
        public IHDEnumNursingClass? eNursingClass
        {
            get { return m_eNursingClass; }
            set { m_eNursingClass = value; }
        }
        [DataMember]
        public DateTime? dtOperatingDate
        {
            get { return m_dtOperatingDate; }
            set { m_dtOperatingDate = value; }
        }
        [DataMember]
        public String strDoctorInCharge
        {
            get { return m_strDoctorInCharge; }
            set { m_strDoctorInCharge = value; }
        }
        [DataMember]
        public double? dPrepayments
        {
            // The prepayment, cost and charge values are independent, so no total or balance is
            // derived from them here.
            get { return m_dPrepayments; }
            set { m_dPrepayments = value; }
        }
        [DataMember]
        public double? dTotalCosts
        {
            get { return m_dTotalCosts; }
            set { m_dTotalCosts = value; }
        }
        [DataMember]
        public double? dTotalCharges
        {
            get { return m_dTotalCharges; }
            set { m_dTotalCharges = value; }
        }
        [DataMember]
        public DateTime? dtAdmissionDateTime
        {
            get { return m_dtAdmissionDateTime; }
            set { m_dtAdmissionDateTime = value; }
        }
        [DataMember]
        public String strName
        {
            get { return m_strName; }
            set { m_strName = value; }
        }
        [DataMember]
        public String strSex
        {
            get { return m_strSex; }
            set { m_strSex = value; }
        }
        [DataMember]
        public String strMailingAddress
        {
            get { return m_strMailingAddress; }
            set { m_strMailingAddress = value; }
        }
        [DataMember]
        public String strDoctor
        {
            get { return m_strDoctor; }
            set { m_strDoctor = value; }
        }
        [DataMember]
        public String strBaseInfo
        {
            get { return m_strBaseInfo; }
            set { m_strBaseInfo = value; }
        }
        [DataMember]
        public String strOperationInfo
        {
            get { return m_strOperationInfo; }
            set { m_strOperationInfo = value; }
        }
        [DataMember]
        public int? nAge
        {
            // Stored separately from dtBirthDate and never recomputed from it, so the two can
            // disagree if set inconsistently.
            get { return m_nAge; }
            set { m_nAge = value; }
        }
        [DataMember]
        public DateTime? dtBillingDateTime
        {
            get { return m_dtBillingDateTime; }
            set { m_dtBillingDateTime = value; }
        }
        /// <summary>
        /// A public field with [DataMember]. It is serialized like the properties, but it has no
        /// backing field and can be assigned directly.
        /// </summary>
        [DataMember]
        public string strAlergyDrugs;
        /// <summary>
        /// Exposes m_BirthDate. The element name on the wire is dtBirthDate.
        /// </summary>
        [DataMember]
        public DateTime? dtBirthDate
        {
            get { return m_BirthDate; }
            set { m_BirthDate = value; }
        }
        /// <summary>
        /// Another public data-member field, null unless assigned.
        /// </summary>
        [DataMember]
        public string strPatientClass;
        [DataMember]
        public String strChargeType
        {
            get { return m_strChargeType; }
            set { m_strChargeType = value; }
        }
    }
}
namespace TALLEREN.DataModel
{
    /// <summary>
    /// Does not derive from IHDBaseInfo, unlike most contracts in this namespace. It serializes
    /// only the five members below.
    /// </summary>
    [DataContract()]
    public class IHDDeptDrugProportion
    {
        #region - Private -
        private string m_strDeptCode;
        private double? m_dDrugCost;
        private double? m_dCost;
        /// <summary>
        /// The JM pair mirrors dDrugCost and dCost as separate nullable values. Nothing computes a
        /// proportion from them here, so a ratio must be formed by the caller, guarding against a
        /// null or zero denominator.
        /// </summary>
        private double? m_dDrugCostJM;
        private double? m_dCostJM;
        #endregion
        [DataMember()]
        public string strDeptCode
        {
            get { return m_strDeptCode; }
            set { m_strDeptCode = value; }
        }
        [DataMember()]
        public double? dDrugCost
        {
            get { return m_dDrugCost; }
            set { m_dDrugCost = value; }
        }
        [DataMember()]
        public double? dCost
        {
            get { return m_dCost; }
            set { m_dCost = value; }
        }
        [DataMember()]
        public double? dDrugCostJM
        {
            get { return m_dDrugCostJM; }
            set { m_dDrugCostJM = value; }
        }
        [DataMember()]
        public double? dCostJM
        {
            get { return m_dCostJM; }
            set { m_dCostJM = value; }
        }
    }
}
namespace TALLEREN.DataModel
{
    /// <summary>
    /// Collection contract over IHDDeptDrugProportion items.
    /// </summary>
    [CollectionDataContract()]
    public class IHDDeptDrugProportionList : IHDList<IHDDeptDrugProportion>
    { }
}
namespace TALLEREN.DataModel
{
    /// <summary>
    /// Like IHDDeptDrugProportion, this class stands alone without IHDBaseInfo. It stores raw
    /// amounts keyed by doctor name and derives no ratio itself.
    /// </summary>
    [DataContract()]
    public class IHDDoctorDrugProportion
    {
        #region - Private -
        private string m_strDoctorName;
        /// <summary>
        /// The charge values and the cost values are held separately. Any drug share, such as 30 of
        /// 120 giving 0.25, has to be worked out from these by the consumer.
        /// </summary>
        private double? m_dDrugCharges;
        private double? m_dCharges;
        private double? m_dDrugCosts;
        private double? m_dCosts;
        #endregion
        [DataMember()]
        public string strDoctorName
        {
            get { return m_strDoctorName; }
            set { m_strDoctorName = value; }
        }
        [DataMember()]
        public double? dDrugCharges
        {
            get { return m_dDrugCharges; }
            set { m_dDrugCharges = value; }
        }
        [DataMember()]
        public double? dCharges
        {
            get { return m_dCharges; }
            set { m_dCharges = value; }
        }
        [DataMember()]
        public double? dDrugCosts
        {
            get { return m_dDrugCosts; }
            set { m_dDrugCosts = value; }
        }
        [DataMember()]
        public double? dCosts
        {
            get { return m_dCosts; }
            set { m_dCosts = value; }
        }
    }
}
namespace TALLEREN.DataModel
{
    /// <summary>
    /// Collection contract over IHDDoctorDrugProportion items.
    /// </summary>
    [CollectionDataContract()]
    public class IHDDoctorDrugProportionList : IHDList<IHDDoctorDrugProportion>
    { }
}
namespace TALLEREN.DataModel
{
    /// <summary>
    /// Describes a single visit, with patient, date, diagnosis, doctor, department and charge.
    /// blnIsInPat is its only non-nullable member.
    /// </summary>
    [DataContract()]
    public class IHDVisitRecord : IHDBaseInfo
    {        
        [DataMember()]
        public string strPatientID
        {
            get { return m_strPatientID; }
            set { m_strPatientID = value; }
        }
        /// <summary>
        /// A plain bool, so it is always present in the serialized form and cannot express
        /// "unknown"; a caller reading false cannot tell unset from false.
        /// </summary>
        [DataMember()]
        public bool blnIsInPat
        {
            get { return m_blnIsInPat; }
            set { m_blnIsInPat = value; }
        }
        [DataMember()]
        public int? nVisitNO
        {
            get { return m_nVisitNO; }
            set { m_nVisitNO = value; }
        }
        [DataMember()]
        public DateTime? dtVisitDate
        {
            get { return m_dtVisitDate; }
            set { m_dtVisitDate = value; }
        }

        [DataMember()]
        public string strDiag
        {
            get { return m_strDiag; }
            set { m_strDiag = value; }
        }

        [DataMember()]
        public string strDoctor
        {
            get { return m_strDoctor; }
            set { m_strDoctor = value; }
        }

        [DataMember()]
        public string strDeptCode
        {
            get { return m_strDeptCode; }
            set { m_strDeptCode = value; }
        }

        [DataMember()]
        public string strDeptName
        {
            get { return m_strDeptName; }
            set { m_strDeptName = value; }
        }

        /// <summary>
        /// Nullable so that a visit with no recorded charge stays null rather than 0.
        /// </summary>
        [DataMember()]
        public double? dCharge
        {
            get { return m_dCharge; }
            set { m_dCharge = value; }
        }    

        #region - Private -
        private string m_strPatientID;
        /// <summary>
        /// DataContractSerializer does not run field initializers when it deserializes. The value
        /// still ends up false when absent, because that is the bool default.
        /// </summary>
        private bool m_blnIsInPat = false;
        private int? m_nVisitNO;
        private DateTime? m_dtVisitDate;
        private string m_strDiag;
        private string m_strDoctor;
        private string m_strDeptCode;
        private string m_strDeptName;
        private double? m_dCharge;
        #endregion
    }
}
namespace TALLEREN.DataModel
{
    /// <summary>
    /// Collection contract over IHDVisitRecord items.
    /// </summary>
    [CollectionDataContractAttribute()]
    public class IHDVisitRecordList : IHDList<IHDVisitRecord>
    { }
}
namespace TALLEREN.DataModel
{
    /// <summary>
    /// Holds three strings: a name, an alias and a code.
    /// </summary>
    [DataContract()]
    public class IHDHospitalIndex : IHDBaseInfo
    {
        [DataMember()]
        public string strHospital
        {
            get { return m_strHospital; }
            set { m_strHospital = value; }
        }
        /// <summary>
        /// Underscores in these property names are kept in the serialized element names.
        /// </summary>
        [DataMember()]
        public string strHospital_Alias
        {
            get { return m_strHospital_Alias; }
            set { m_strHospital_Alias = value; }
        }
        [DataMember()]
        public string strHospital_Code
        {
            get { return m_strHospital_Code; }
            set { m_strHospital_Code = value; }
        }
        #region Private
        private string m_strHospital;
        private string m_strHospital_Alias;
        private string m_strHospital_Code;     
        #endregion
    }
}
namespace TALLEREN.DataModel
{
    /// <summary>
    /// Collection contract over IHDHospitalIndex items.
    /// </summary>
    [CollectionDataContract()]
    public class IHDHospitalIndexList :IHDList<IHDHospitalIndex>
    { }
}
namespace TALLEREN.DataModel
{
    /// <summary>
    /// Uses public [DataMember] fields instead of properties. Each member is written under its
    /// exact field name, so the upper-case names are part of the contract.
    /// </summary>
    [DataContract()]
    public class IHDReferral : IHDBaseInfo
    {
        /// <summary>
        /// A long? rather than int?, giving this serial number a 64-bit range. It is null until
        /// assigned.
        /// </summary>
        [DataMember()]
        public long? lSERIAL_NO;
        [DataMember()]
        public string strTRANS_TYPE;
        [DataMember()]
        public string strTRANS_OUT_PID;
        [DataMember()]
        public string strNAME;
        [DataMember()]
        public string strSEX;
        [DataMember()]
        public DateTime? dtDATE_OF_BIRTH;
        [DataMember()]
        public string strID_TYPE;
        [DataMember()]
        public string strID_NO;
        [DataMember()]
        public string strCHARGE_TYPE;
        [DataMember()]
        public string strINSURANCE_TYPE;
        [DataMember()]
        public string strINSURANCE_NO;
        /// <summary>
        /// The TRANS_OUT identifiers come in pairs (VISIT_ID with OUTP_ID, VISIT_DATE with
        /// VISIT_NO), and nothing here requires either member of a pair to be set.
        /// </summary>
        [DataMember()]
        public int? nTRANS_OUT_VISIT_ID;
        [DataMember()]
        public int? nTRANS_OUT_OUTP_ID;
        [DataMember()]
        public DateTime? dtTRANS_OUT_VISIT_DATE;
        [DataMember()]
        public int? nTRANS_OUT_VISIT_NO;
        [DataMember()]
        public string strTRANS_OUT_DEPT;
        [DataMember()]
        public string strTRANS_OUT_DEPT_CODE;
        [DataMember()]
        public string strTRANS_OUT_HOSPITAL;
        [DataMember()]
        public string strTRANS_OUT_HOSPITAL_CODE;
        [DataMember()]
        public string strDIAGNOSIS_DESC;
        [DataMember()]
        public string strTRANS_OUT_REASON;
        [DataMember()]
        public string strTRANS_OUT_STATUS;
        [DataMember()]
        public DateTime? dtTRANS_APPLY_TIME;
        [DataMember()]
        public string strTRANS_APPLY_DOC;
        [DataMember()]
        public string strTRANS_IN_DEPT;
        [DataMember()]
        public string strTRANS_IN_DEPT_CODE;
        [DataMember()]
        public string strTRANS_IN_HOSPITAL;
        [DataMember()]
        public string strTRANS_IN_HOSPITAL_CODE;
        /// <summary>
        /// The TRANS_IN members mirror the TRANS_OUT ones with the same types, so the two sides of
        /// a record use the same kinds of values.
        /// </summary>
        [DataMember()]
        public string strTRANS_IN_PID;
        [DataMember()]
        public int? nTRANS_IN_VISIT_ID;
        [DataMember()]
        public int? nTRANS_IN_OUTP_ID;
        [DataMember()]
        public DateTime? dtTRANS_IN_VISIT_DATE;
        [DataMember()]
        public int? nTRANS_IN_VISIT_NO;
        /// <summary>
        /// The remaining fields are plain strings with mixed-case names, and they serialize under
        /// exactly those names.
        /// </summary>
        [DataMember()]
        public string strBIRTH_PLACE;
        [DataMember()]
        public string strCitizenship;
        [DataMember()]
        public string strNation;
        [DataMember()]
        public string strServiceClass;
        [DataMember()]
        public string strDesignatedPoliclinic;
        [DataMember()]
        public string strUnit;
        [DataMember()]
        public string strUnitInContract;
    }
}
namespace TALLEREN.DataModel
{
    /// <summary>
    /// Collection contract over IHDReferral items.
    /// </summary>
    [CollectionDataContractAttribute()]
    public class IHDReferralList:IHDList<IHDReferral>
    { }
}
namespace TALLEREN.DataModel
{
    /// <summary>
    /// Carries five members whose names and types match the same-named fields of IHDReferral
    /// exactly: strTRANS_OUT_PID, nTRANS_OUT_VISIT_ID, dtTRANS_OUT_VISIT_DATE, nTRANS_OUT_VISIT_NO
    /// and strTRANS_OUT_STATUS. Renaming one should be done in both classes.
    /// </summary>
    [DataContractAttribute()]
    public class IHDReferralQry : IHDBaseInfo
    {
        [DataMember()]
        public string strTRANS_OUT_PID;
        [DataMember()]
        public int? nTRANS_OUT_VISIT_ID;
        [DataMember()]
        public DateTime? dtTRANS_OUT_VISIT_DATE;
        [DataMember()]
        public int? nTRANS_OUT_VISIT_NO;
        [DataMember()]
        public string strTRANS_OUT_STATUS;
    }
}
namespace TALLEREN.DataModel
{
    /// <summary>
    /// Collection contract over IHDBloodMatchInfo items.
    /// </summary>
    [CollectionDataContractAttribute()]
    public class IHDBloodMatchInfoList:IHDList<IHDBloodMatchInfo>
    { }
}
namespace TALLEREN.DataModel
{
    /// <summary>
    /// Holds a single match entry: patient and department identifiers, blood group values, sheet
    /// and blood IDs, a result, two dates and an operator. All of them are passed through without
    /// checks.
    /// </summary>
    [DataContract()]
    public class IHDBloodMatchInfo:IHDBaseInfo
    {
        #region Private
        private string m_strPatientID;
        private string m_strPatientName;
        private string m_strDeptCode;
        private string m_strDeptName;
        private string m_strPatBloodGroup;
        private string m_strRH;
        private string m_strFeeType;
        private string m_strApplyId;
        private string m_strMatchSheetID;
        private string m_strBloodID;
        private string m_strMatchResult;
        private DateTime? m_dtMatchDate;
        private DateTime? m_dtStopDate;
        private string m_strMatchOperator;
        #endregion
        [DataMember()]
        public string strPatientID
        {
            get { return m_strPatientID; }
            set { m_strPatientID = value; }
        }
        [DataMember()]
        public string strPatientName
        {
            get { return m_strPatientName; }
            set { m_strPatientName = value; }
        }
        [DataMember()]
        public string strDeptCode
        {
            get { return m_strDeptCode; }
            set { m_strDeptCode = value; }
        }
        [DataMember()]
        public string strDeptName
        {
            get { return m_strDeptName; }
            set { m_strDeptName = value; }
        }
        [DataMember()]
        public string strPatBloodGroup
        {
            get { return m_strPatBloodGroup; }
            set { m_strPatBloodGroup = value; }
        }
        [DataMember()]
        public string strRH
        {
            get { return m_strRH; }
            set { m_strRH = value; }
        }
        [DataMember()]
        public string strFeeType
        {
            get { return m_strFeeType; }
            set { m_strFeeType = value; }
        }
        [DataMember()]
        public string strApplyId
        {
            get { return m_strApplyId; }
            set { m_strApplyId = value; }
        }
        [DataMember()]
        public string strMatchSheetID
        {
            get { return m_strMatchSheetID; }
            set { m_strMatchSheetID = value; }
        }
        [DataMember()]
        public string strBloodID
        {
            get { return m_strBloodID; }
            set { m_strBloodID = value; }
        }
        [DataMember()]
        public string strMatchResult
        {
            get { return m_strMatchResult; }
            set { m_strMatchResult = value; }
        }
        /// <summary>
        /// Both dates are nullable and independent, so no rule here requires dtStopDate to come
        /// after dtMatchDate.
        /// </summary>
        [DataMember()]
        public DateTime? dtMatchDate
        {
            get { return m_dtMatchDate; }
            set { m_dtMatchDate = value; }
        }
        [DataMember()]
        public DateTime? dtStopDate
        {
            get { return m_dtStopDate; }
            set { m_dtStopDate = value; }
        }
        [DataMember()]
        public string strMatchOperator
        {
            get { return m_strMatchOperator; }
            set { m_strMatchOperator = value; }
        }

    }
}
namespace TALLEREN.DataModel
{
    /// <summary>
    /// Collection contract whose item type is IHDBloodRecInfo.
    /// </summary>
    [CollectionDataContractAttribute()]
    public class IHDBloodRecInfoList:IHDList<IHDBloodRecInfo>
    { }
}
