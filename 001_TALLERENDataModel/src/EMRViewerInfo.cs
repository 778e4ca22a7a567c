/*
 * Holds patient, visit, imaging, report, cost, transfusion, price and visit-history data as plain
 * WCF data contracts with no logic of their own: every property reads and writes a private field
 * and nothing validates, converts or defaults a value. Object graphs form only through
 * containment: ERMReportInfo carries an ERMFirstPathList of ERMFirstPath items, ERMPatInfoOrder
 * carries an IHDPatExamItemList, and each *List class exists so a collection of one element type
 * serializes as a named collection contract. EventInfo, PatCondition and their lists, along with
 * DBInfo and PatientInfo, use public fields instead of properties and are also marked
 * Serializable. No member depends on another, so objects can be filled in any order. The
 * DataContractSerializer writes members alphabetically by name when no Order is set, not in
 * declaration order.
 */
using System;
using System.Collections.Generic;



namespace TALLEREN.DataModel
{
    /// <summary>
    /// 病人基本信息基类
    /// </summary>
    [System.Runtime.Serialization.DataContract()]
    public class EMRPatientInfo : IHDBaseInfo
    {
        //患者ID
        private string m_strPatientId;
        /// <summary>
        /// Only the public properties carry DataMember, not the m_ fields, so the serializer reads
        /// and writes through the properties and uses each property name as the element name.
        /// Renaming a property changes the wire contract that any peer deserializing this type
        /// expects. The patient ID is kept as a string, so leading zeros or letters survive
        /// unchanged.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public string strPatientId
        {
            get { return m_strPatientId; }
            set { m_strPatientId = value; }
        }
        //住院号
        private string m_strInpNo;
        /// <summary>
        /// Written on one line but follows the same contract as the other properties; the element
        /// name on the wire is strInpNo.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public string strInpNo { get { return m_strInpNo; } set { m_strInpNo = value; } }
        //姓名
        private string m_strName;
        /// <summary>
        /// Both name fields are independent strings; setting strName does not fill strNamePhonetic,
        /// so each must be set by whoever builds the object.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public string strName
        {
            get { return m_strName; }
            set { m_strName = value; }
        }
        //姓名拼音
        private string m_strNamePhonetic;
        [System.Runtime.Serialization.DataMember()]
        public string strNamePhonetic
        {
            get { return m_strNamePhonetic; }
            set { m_strNamePhonetic = value; }
        }
        //出生日期
        private string m_strPatDOB;
        /// <summary>
        /// The date of birth is a string, not a DateTime, so nothing here parses or checks it; any
        /// age calculation or date comparison must parse it first and must cope with whatever
        /// format the producer used.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public string strPatDOB
        {
            get { return m_strPatDOB; }
            set { m_strPatDOB = value; }
        }
        //性别
        private string m_strSex;
        /// <summary>
        /// Any string is accepted; no code here limits the values to a fixed set.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public string strSex
        {
            get { return m_strSex; }
            set { m_strSex = value; }
        }
        //地址
        private string m_strMailingAddress;
        /// <summary>
        /// Address, zip code and the two phone numbers are free strings with no format checks, and
        /// null is a legal value for each.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public string strMailingAddress
        {
            get { return m_strMailingAddress; }
            set { m_strMailingAddress = value; }
        }
        //邮编
        private string m_strZipCode;
        [System.Runtime.Serialization.DataMember()]
        public string strZipCode
        {
            get { return m_strZipCode; }
            set { m_strZipCode = value; }
        }
        //家庭电话
        private string m_strPhoneNumberHome;
        [System.Runtime.Serialization.DataMember()]
        public string strPhoneNumberHome
        {
            get { return m_strPhoneNumberHome; }
            set { m_strPhoneNumberHome = value; }
        }
        //业主电话
        private string m_strPhoneNumberBusiness;
        /// <summary>
        /// Kept separate from strPhoneNumberHome; neither falls back to the other when one is null.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public string strPhoneNumberBusiness
        {
            get { return m_strPhoneNumberBusiness; }
            set { m_strPhoneNumberBusiness = value; }
        }
        //婚姻状况
        private string m_strMaritalStatus;
        /// <summary>
        /// A plain string, so any coding of marital status is carried through untouched.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public string strMaritalStatus
        {
            get { return m_strMaritalStatus; }
            set { m_strMaritalStatus = value; }
        }
    }


    /// <summary>
    /// 就诊信息基类
    /// </summary>
    [System.Runtime.Serialization.DataContract()]
    public class EMRPatVisitInfo : IHDBaseInfo
    {
        //病人类别
        private string m_strPatientClass;
        /// <summary>
        /// The visit contract has no patient identifier of its own, so tying it to an
        /// EMRPatientInfo depends on the caller keeping the two objects together.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public string strPatientClass
        {
            get { return m_strPatientClass; }
            set { m_strPatientClass = value; }
        }
        //病区
        private string m_strPatWardName;
        /// <summary>
        /// Ward and department are stored as display names only; no codes sit alongside them.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public string strPatWardName
        {
            get { return m_strPatWardName; }
            set { m_strPatWardName = value; }
        }
        //科室名称
        private string m_strDeptName;
        [System.Runtime.Serialization.DataMember()]
        public string strDeptName
        {
            get { return m_strDeptName; }
            set { m_strDeptName = value; }
        }
        //床号
        private int? m_nBedNo;
        /// <summary>
        /// A nullable int, so null (not given) is distinct from 0; the serializer writes null as an
        /// empty nil element. A bed label that contains letters cannot be held here.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public int? nBedNo { get { return m_nBedNo; } set { m_nBedNo = value; } }
        //入院类型
        private string m_strAdmissionType;
        [System.Runtime.Serialization.DataMember()]
        public string strAdmissionType
        {
            get { return m_strAdmissionType; }
            set { m_strAdmissionType = value; }
        }
        //经治医生代码
        private string m_strAttendingDoctorID;
        /// <summary>
        /// Doctor ID and name are stored as two separate strings here and for the referring and
        /// admitting doctor pairs below; nothing keeps an ID and its name consistent.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public string strAttendingDoctorID
        {
            get { return m_strAttendingDoctorID; }
            set { m_strAttendingDoctorID = value; }
        }
        //经治医生姓名
        private string m_strAttendingDoctorName;
        [System.Runtime.Serialization.DataMember()]
        public string strAttendingDoctorName
        {
            get { return m_strAttendingDoctorName; }
            set { m_strAttendingDoctorName = value; }
        }
        //上级医生代码
        private string m_strReferringDoctorID;
        [System.Runtime.Serialization.DataMember()]
        public string strReferringDoctorID
        {
            get { return m_strReferringDoctorID; }
            set { m_strReferringDoctorID = value; }
        }
        //上级医生姓名
        private string m_strReferringDoctorName;
        [System.Runtime.Serialization.DataMember()]
        public string strReferringDoctorName
        {
            get { return m_strReferringDoctorName; }
            set { m_strReferringDoctorName = value; }
        }
        // 就诊来源
        private string m_strAdmitSource;
        /// <summary>
        /// Like the other visit fields, a free string carried as is.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public string strAdmitSource
        {
            get { return m_strAdmitSource; }
            set { m_strAdmitSource = value; }
        }
        // 入院医生代码
        private string m_strAdmittingDoctorID;
        [System.Runtime.Serialization.DataMember()]
        public string strAdmittingDoctorID
        {
            get { return m_strAdmittingDoctorID; }
            set { m_strAdmittingDoctorID = value; }
        }
        //入院医生姓名
        private string m_strAdmittingDoctorName;
        [System.Runtime.Serialization.DataMember()]
        public string strAdmittingDoctorName
        {
            get { return m_strAdmittingDoctorName; }
            set { m_strAdmittingDoctorName = value; }
        }
        // 患者类型
        private string m_strIdentity;
        /// <summary>
        /// Stored as a string under the member name strIdentity, which is also its serialized name.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public string strIdentity
        {
            get { return m_strIdentity; }
            set { m_strIdentity = value; }
        }
        // 当前次数
        private int? m_nVisitNo;
        /// <summary>
        /// Nullable, so a visit whose number is unknown serializes as nil rather than 0.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public int? nVisitNo
        {
            get { return m_nVisitNo; }
            set { m_nVisitNo = value; }
        }
        //费别
        private string m_strChargeType;
        /// <summary>
        /// A free string; no lookup or code list is applied.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public string strChargeType
        {
            get { return m_strChargeType; }
            set { m_strChargeType = value; }
        }
        //入院时间
        private string m_strAdmitDateTime;
        /// <summary>
        /// The admission time is a string like the date of birth above, so sorting visits by it
        /// sorts by text unless the caller parses it.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public string strAdmitDateTime { get { return m_strAdmitDateTime; } set { m_strAdmitDateTime = value; } }

    }

    /// <summary>
    /// 影像基本信息基类
    /// </summary>
    [System.Runtime.Serialization.DataContract()]
    public class ERMImageInfo : IHDBaseInfo
    {
        /// <summary>
        /// The fields have no DataMember; only the properties below define the contract.
        /// </summary>
        private string m_strDicomMoDality;
        private string m_strPatientLocalID;
        private string m_strFirstMedia; //首要多媒体类型
        private string m_strFirstPath;  //首要路径类型

        /// <summary>
        /// Held as a string, so any value is accepted, including ones other than those listed; code
        /// reading strFirstPath or stored data must check this flag itself.
        /// </summary>
        private string m_strDataType;  //数据类型  1 数据库存储 0 存储路径

        /// <summary>
        /// The serialized element name is exactly strDicomMoDality, with that capitalization; XML
        /// names are case-sensitive, so it does not match ERMPatInfoOrder.strDicomModality and
        /// changing the case would break peers.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public string strDicomMoDality
        {
            get { return m_strDicomMoDality; }
            set { m_strDicomMoDality = value; }
        }
        [System.Runtime.Serialization.DataMember()]
        public string strPatientLocalID
        {
            get { return m_strPatientLocalID; }
            set { m_strPatientLocalID = value; }
        }
        /// <summary>
        /// Media type and path are independent strings; nothing ties a path's file type to
        /// strFirstMedia.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public string strFirstMedia
        {
            get { return m_strFirstMedia; }
            set { m_strFirstMedia = value; }
        }
        /// <summary>
        /// The image record carries a single path string, while ERMReportInfo carries a list of
        /// ERMFirstPath items.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public string strFirstPath
        {
            get { return m_strFirstPath; }
            set { m_strFirstPath = value; }
        }

        /// <summary>
        /// Same string flag as in ERMReportInfo; the two types do not share a base that would keep
        /// them in step.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public string strDataType
        {
            get { return m_strDataType; }
            set { m_strDataType = value; }
        }
    }

    /// <summary>
    /// 影像基本信息列表
    /// </summary>
    [System.Runtime.Serialization.CollectionDataContract()]
    public class ERMImageInfoList : IHDList<ERMImageInfo>
    {
    }


    /// <summary>
    /// 报告基本信息基类
    /// </summary>
    [System.Runtime.Serialization.DataContract()]
    public class ERMReportInfo : IHDBaseInfo
    {
        /// <summary>
        /// The report's text sections are separate strings; none is built from another.
        /// </summary>
        private string m_strExamPara;        //检查参数
        private string m_strImpression;      //印象
        private string m_strDescription;     //描述
        private string m_strRecommendation;  //推荐
        /// <summary>
        /// A string rather than a bool, so the serialized value is whatever text the producer set,
        /// not true or false.
        /// </summary>
        private string m_strIsAbnormal;      //是否异常
        private string m_strFirstMedia;      //首要多媒体类型
        /// <summary>
        /// Set to an empty list when an object is built with new. The DataContractSerializer does
        /// not run constructors or field initializers, so after deserialization this holds whatever
        /// the payload carried, or null when the element is absent.
        /// </summary>
        private ERMFirstPathList m_clsFirstPathList = new ERMFirstPathList();  //路径集合
        private string m_strDataType;   //数据类型  1 数据库存储 0 存储路径
        /// <summary>
        /// The report content travels as a string; any encoding of binary data into it is up to the
        /// producer and consumer.
        /// </summary>
        private string m_strReportMemo;  //二进制报告
        [System.Runtime.Serialization.DataMember()]
        public string strExamPara
        {
            get { return m_strExamPara; }
            set { m_strExamPara = value; }
        }
        [System.Runtime.Serialization.DataMember()]
        public string strImpression
        {
            get { return m_strImpression; }
            set { m_strImpression = value; }
        }
        [System.Runtime.Serialization.DataMember()]
        public string strDescription
        {
            get { return m_strDescription; }
            set { m_strDescription = value; }
        }
        [System.Runtime.Serialization.DataMember()]
        public string strRecommendation
        {
            get { return m_strRecommendation; }
            set { m_strRecommendation = value; }
        }
        [System.Runtime.Serialization.DataMember()]
        public string strIsAbnormal
        {
            get { return m_strIsAbnormal; }
            set { m_strIsAbnormal = value; }
        }
        [System.Runtime.Serialization.DataMember()]
        public string strFirstMedia
        {
            get { return m_strFirstMedia; }
            set { m_strFirstMedia = value; }
        }
        /// <summary>
        /// The setter replaces the whole list, and null is accepted, so code reading
        /// clsFirstPathList cannot assume a non-null list.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public ERMFirstPathList clsFirstPathList
        {
            get { return m_clsFirstPathList; }
            set { m_clsFirstPathList = value; }
        }

        /// <summary>
        /// Decides whether consumers look at strReportMemo or at the paths in clsFirstPathList;
        /// nothing here enforces that only one of them is filled.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public string strDataType
        {
            get { return m_strDataType; }
            set { m_strDataType = value; }
        }

        [System.Runtime.Serialization.DataMember()]
        public string strReportMemo
        {
            get { return m_strReportMemo; }
            set { m_strReportMemo = value; }
        }
    }

    /// <summary>
    /// 路径列表数据
    /// </summary>
    [System.Runtime.Serialization.DataContract()]
    public class ERMFirstPath : IHDBaseInfo
    {
        /// <summary>
        /// Wraps one path string in a contract type, so each list entry serializes as an element
        /// with a strFirstPath child rather than as a bare string.
        /// </summary>
        private string m_strFirstPath;
        [System.Runtime.Serialization.DataMember()]
        public string strFirstPath
        {
            get { return m_strFirstPath; }
            set { m_strFirstPath = value; }
        }
    }

    /// <summary>
    /// 首要路径类型列表
    /// </summary>
    [System.Runtime.Serialization.CollectionDataContract()]
    public class ERMFirstPathList : IHDList<ERMFirstPath>
    {

    }

    /// <summary>
    /// 报告中的病人信息
    /// </summary>
    [System.Runtime.Serialization.DataContract()]
    public class ERMPatInfoOrder : IHDBaseInfo
    {
        /// <summary>
        /// Repeats patient fields found in EMRPatientInfo under different names, such as strPatName
        /// for strName and strPatNamePinyin for strNamePhonetic, so copying between the two types
        /// has to map each member by hand.
        /// </summary>
        private string m_strPatientId;
        [System.Runtime.Serialization.DataMember()]
        public string strPatientId
        {
            get { return m_strPatientId; }
            set { m_strPatientId = value; }
        }
        private string m_strInpNo;
        [System.Runtime.Serialization.DataMember()]
        public string strInpNo
        {
            get { return m_strInpNo; }
            set { m_strInpNo = value; }
        }
        private string m_strPatName;
        [System.Runtime.Serialization.DataMember()]
        public string strPatName
        {
            get { return m_strPatName; }
            set { m_strPatName = value; }
        }
        private string m_strPatNamePinyin;
        [System.Runtime.Serialization.DataMember()]
        public string strPatNamePinyin
        {
            get { return m_strPatNamePinyin; }
            set { m_strPatNamePinyin = value; }
        }
        private string m_strPatientClass;
        [System.Runtime.Serialization.DataMember()]
        public string strPatientClass
        {
            get { return m_strPatientClass; }
            set { m_strPatientClass = value; }
        }
        /// <summary>
        /// The visit number is a string here, whereas EMRPatVisitInfo.nVisitNo is a nullable int;
        /// moving a value between them needs a parse that can fail on non-numeric text.
        /// </summary>
        private string m_strVisitNumber;
        [System.Runtime.Serialization.DataMember()]
        public string strVisitNumber
        {
            get { return m_strVisitNumber; }
            set { m_strVisitNumber = value; }
        }
        /// <summary>
        /// A string like the other date values in this file; no format is enforced.
        /// </summary>
        private string m_strAdmitDateTime;
        [System.Runtime.Serialization.DataMember()]
        public string strAdmitDateTime
        {
            get { return m_strAdmitDateTime; }
            set { m_strAdmitDateTime = value; }
        }
        private string m_strPatientLocalID;
        [System.Runtime.Serialization.DataMember()]
        public string strPatientLocalID
        {
            get { return m_strPatientLocalID; }
            set { m_strPatientLocalID = value; }
        }
        /// <summary>
        /// Spelled strDicomModality, which differs in case from ERMImageInfo.strDicomMoDality, so
        /// the two serialize under different element names.
        /// </summary>
        private string m_strDicomModality;
        [System.Runtime.Serialization.DataMember()]
        public string strDicomModality
        {
            get { return m_strDicomModality; }
            set { m_strDicomModality = value; }
        }
        /// <summary>
        /// Like every member of this type, a plain string with no lookup against a department or
        /// staff list.
        /// </summary>
        private string m_strPerformedBy;
        [System.Runtime.Serialization.DataMember()]
        public string strPerformedBy
        {
            get { return m_strPerformedBy; }
            set { m_strPerformedBy = value; }
        }
        /// <summary>
        /// The request time is a string; ordering requests by it compares text, not times.
        /// </summary>
        private string m_strReqDateTime;
        [System.Runtime.Serialization.DataMember()]
        public string strReqDateTime
        {
            get { return m_strReqDateTime; }
            set { m_strReqDateTime = value; }
        }
        /// <summary>
        /// Physician ID, name and department are three independent strings, just like the visit
        /// doctor pairs.
        /// </summary>
        private string m_strReqPhysicianID;
        [System.Runtime.Serialization.DataMember()]
        public string strReqPhysicianID
        {
            get { return m_strReqPhysicianID; }
            set { m_strReqPhysicianID = value; }
        }
        private string m_strReqPhysician;
        [System.Runtime.Serialization.DataMember()]
        public string strReqPhysician
        {
            get { return m_strReqPhysician; }
            set { m_strReqPhysician = value; }
        }
        private string m_strReqDeptName;
        [System.Runtime.Serialization.DataMember()]
        public string strReqDeptName
        {
            get { return m_strReqDeptName; }
            set { m_strReqDeptName = value; }
        }
        private string m_strExamReason;
        [System.Runtime.Serialization.DataMember()]
        public string strExamReason
        {
            get { return m_strExamReason; }
            set { m_strExamReason = value; }
        }
        /// <summary>
        /// The item code and item name are stored separately; nothing checks that they describe the
        /// same item.
        /// </summary>
        private string m_strExamItemCode;
        [System.Runtime.Serialization.DataMember()]
        public string strExamItemCode
        {
            get { return m_strExamItemCode; }
            set { m_strExamItemCode = value; }
        }
        private string m_strExamItem;
        [System.Runtime.Serialization.DataMember()]
        public string strExamItem
        {
            get { return m_strExamItem; }
            set { m_strExamItem = value; }
        }
        /// <summary>
        /// Class and subclass are independent strings; no hierarchy between them is enforced here.
        /// </summary>
        private string m_strExamSubClass;
        [System.Runtime.Serialization.DataMember()]
        public string strExamSubClass
        {
            get { return m_strExamSubClass; }
            set { m_strExamSubClass = value; }
        }
        private string m_strExamClass;
        [System.Runtime.Serialization.DataMember()]
        public string strExamClass
        {
            get { return m_strExamClass; }
            set { m_strExamClass = value; }
        }
        /// <summary>
        /// Starts as an empty IHDPatExamItemList when built with new. As with clsFirstPathList,
        /// deserialization skips the initializer, so the list is null if the payload omits it, and
        /// the setter also accepts null.
        /// </summary>
        private IHDPatExamItemList m_clsListExamItem = new IHDPatExamItemList();
        [System.Runtime.Serialization.DataMember()]
        public IHDPatExamItemList clsListExamItem
        {
            get { return m_clsListExamItem; }
            set { m_clsListExamItem = value; }
        }
        /// <summary>
        /// Its serialized element name is strEXAM_ITEM_NO exactly, with the upper-case part kept.
        /// </summary>
        private string m_strEXAM_ITEM_NO;
        [System.Runtime.Serialization.DataMember()]
        public string strEXAM_ITEM_NO
        {
            get { return m_strEXAM_ITEM_NO; }
            set { m_strEXAM_ITEM_NO = value; }
        }
        /// <summary>
        /// Symptoms and physical signs are free text strings.
        /// </summary>
        private string m_strClinSymp;
        [System.Runtime.Serialization.DataMember()]
        public string strClinSymp
        {
            get { return m_strClinSymp; }
            set { m_strClinSymp = value; }
        }
        private string m_strPhysSign;
        [System.Runtime.Serialization.DataMember()]
        public string strPhysSign
        {
            get { return m_strPhysSign; }
            set { m_strPhysSign = value; }
        }

        /// <summary>
        /// Both diagnosis fields hold free text; nothing links them to diagnosis codes.
        /// </summary>
        private string m_strClinDiag; //临床诊断
        [System.Runtime.Serialization.DataMember()]
        public string strClinDiag
        {
            get { return m_strClinDiag; }
            set { m_strClinDiag = value; }
        }

        private string m_strRelevantDiag; //相关诊断
        [System.Runtime.Serialization.DataMember()]
        public string strRelevantDiag
        {
            get { return m_strRelevantDiag; }
            set { m_strRelevantDiag = value; }
        }

        /// <summary>
        /// The exam number is a string and not a key enforced by this type.
        /// </summary>
        private string m_strExamNo;  //检查号
        [System.Runtime.Serialization.DataMember()]
        public string strExamNo
        {
            get { return m_strExamNo; }
            set { m_strExamNo = value; }
        }


    }

    /// <summary>
    /// 医疗机构费用列表
    /// </summary>
    [System.Runtime.Serialization.DataContract()]
    public class IHDMidecalCosts : IHDBaseInfo
    {
        /// <summary>
        /// 病人ID
        /// </summary>
        private string m_strPatientId;
        /// <summary>
        /// A cost row is identified by patient ID plus nVisitId; nothing here prevents two rows
        /// with the same pair and fee type.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public string strPatientId
        {
            get { return m_strPatientId; }
            set { m_strPatientId = value; }
        }

        /// <summary>
        /// 就诊ID
        /// </summary>
        private int? m_nVisitId;
        /// <summary>
        /// Nullable, so a cost not tied to a known visit can carry null instead of 0.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public int? nVisitId
        {
            get { return m_nVisitId; }
            set { m_nVisitId = value; }
        }

        /// <summary>
        /// 费别原因
        /// </summary>
        private string m_strFeeType;
        /// <summary>
        /// A free string; costs are not grouped or checked against any fee type list here.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public string strFeeType
        {
            get { return m_strFeeType; }
            set { m_strFeeType = value; }
        }

        /// <summary>
        /// 费用
        /// </summary>
        private double? m_dCosts;
        /// <summary>
        /// Amounts are binary doubles, so adding 0.1 and 0.2 gives 0.30000000000000004; totals of
        /// several rows need rounding before display or comparison. Null means no amount, not zero.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public double? dCosts
        {
            get { return m_dCosts; }
            set { m_dCosts = value; }
        }

    }


    /// <summary>
    /// Collection contract for IHDMidecalCosts, so a set of cost rows serializes as one named list
    /// element.
    /// </summary>
    [System.Runtime.Serialization.CollectionDataContract()]
    public class IHDMidecalCostsList : IHDList<IHDMidecalCosts>
    { }

    [System.Runtime.Serialization.DataContract()]
    public class IHDBloodTransfusion : IHDBaseInfo
    {

        /// <summary>
        /// Transfusion data is keyed by patient ID and visit ID, in the same way as the cost type
        /// above.
        /// </summary>
        private string m_strPatientId;
        [System.Runtime.Serialization.DataMember()]
        public string strPatientId
        {
            get { return m_strPatientId; }
            set { m_strPatientId = value; }
        }
        private int? m_nVisitId;
        [System.Runtime.Serialization.DataMember()]
        public int? nVisitId
        {
            get { return m_nVisitId; }
            set { m_nVisitId = value; }
        }

        /// <summary>
        /// 全血（u）
        /// </summary>
        private int? m_nWholeBlood;
        /// <summary>
        /// Each blood product appears as an n-prefixed nullable int for units and, for most
        /// products, a d-prefixed double with a 2 suffix for volume. The two are set independently
        /// and neither is computed from the other.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public int? nWholeBlood
        {
            get { return m_nWholeBlood; }
            set { m_nWholeBlood = value; }
        }

        /// <summary>
        /// 红细胞（u）
        /// </summary>
        private int? m_nRedCell;
        [System.Runtime.Serialization.DataMember()]
        public int? nRedCell
        {
            get { return m_nRedCell; }
            set { m_nRedCell = value; }
        }

        /// <summary>
        /// 浓缩红细胞（u）
        /// </summary>
        private int? m_nPureRedCell;
        /// <summary>
        /// Nullable, so a product that was not given can be told apart from one recorded as 0
        /// units.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public int? nPureRedCell
        {
            get { return m_nPureRedCell; }
            set { m_nPureRedCell = value; }
        }

        /// <summary>
        /// 血小板（u）
        /// </summary>
        private int? m_nPlatelet;
        [System.Runtime.Serialization.DataMember()]
        public int? nPlatelet
        {
            get { return m_nPlatelet; }
            set { m_nPlatelet = value; }
        }

        /// <summary>
        /// 冷沉淀（u）
        /// </summary>
        private int? m_nCryoagglutinin;
        /// <summary>
        /// The unit count for this product; its volume counterpart below is dPlasma2, as the doc
        /// comments show.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public int? nCryoagglutinin
        {
            get { return m_nCryoagglutinin; }
            set { m_nCryoagglutinin = value; }
        }

        /// <summary>
        /// 血浆（u）
        /// </summary>
        private int? m_nPlasma;
        [System.Runtime.Serialization.DataMember()]
        public int? nPlasma
        {
            get { return m_nPlasma; }
            set { m_nPlasma = value; }
        }

        /// <summary>
        /// 自体输血（u）
        /// </summary>
        private int? m_nAutoTransfusion;
        [System.Runtime.Serialization.DataMember()]
        public int? nAutoTransfusion
        {
            get { return m_nAutoTransfusion; }
            set { m_nAutoTransfusion = value; }
        }

        /// <summary>
        /// 全血（ml）
        /// </summary>
        private double? m_dWholeBlood2;
        /// <summary>
        /// Volumes are doubles and may hold fractions, unlike the whole-number unit counts above.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public double? dWholeBlood2
        {
            get { return m_dWholeBlood2; }
            set { m_dWholeBlood2 = value; }
        }

        /// <summary>
        /// 红细胞（ml）
        /// </summary>
        private double? m_dRedCell2;
        [System.Runtime.Serialization.DataMember()]
        public double? dRedCell2
        {
            get { return m_dRedCell2; }
            set { m_dRedCell2 = value; }
        }

        /// <summary>
        /// 浓缩红细胞（ml）
        /// </summary>
        private double? m_dPureRedCell2;
        [System.Runtime.Serialization.DataMember()]
        public double? dPureRedCell2
        {
            get { return m_dPureRedCell2; }
            set { m_dPureRedCell2 = value; }
        }

        /// <summary>
        /// 机采血小板（治疗量）
        /// </summary>
        private double? m_dPlatelet21;
        /// <summary>
        /// dPlatelet21 and dPlatelet22 are two separate platelet measures, one per doc comment,
        /// stored as independent doubles.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public double? dPlatelet21
        {
            get { return m_dPlatelet21; }
            set { m_dPlatelet21 = value; }
        }

        /// <summary>
        /// 机采血小板（u）
        /// </summary>
        private double? m_dPlatelet22;
        [System.Runtime.Serialization.DataMember()]
        public double? dPlatelet22
        {
            get { return m_dPlatelet22; }
            set { m_dPlatelet22 = value; }
        }

        /// <summary>
        /// 冷沉淀(ml)
        /// </summary>
        private double? m_dPlasma2;
        /// <summary>
        /// Going by the doc comment, this volume pairs with nCryoagglutinin, not with nPlasma.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public double? dPlasma2
        {
            get { return m_dPlasma2; }
            set { m_dPlasma2 = value; }
        }

        /// <summary>
        /// 自体输血(ml)
        /// </summary>
        private double? m_dAutoTransfusion2;
        [System.Runtime.Serialization.DataMember()]
        public double? dAutoTransfusion2
        {
            get { return m_dAutoTransfusion2; }
            set { m_dAutoTransfusion2 = value; }
        }

        /// <summary>
        /// 小板(治疗量)
        /// </summary>
        private double? m_dOthers;
        /// <summary>
        /// A double, like the other measured amounts.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public double? dOthers
        {
            get { return m_dOthers; }
            set { m_dOthers = value; }
        }

        /// <summary>
        /// 其他血名称
        /// </summary>
        private string m_strOtherBloodName;
        /// <summary>
        /// Names the blood type held in the other-blood field; it is a free string with no lookup.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public string strOtherBloodName
        {
            get { return m_strOtherBloodName; }
            set { m_strOtherBloodName = value; }
        }

    }

    /// <summary>
    /// Collection contract for IHDDiagnosisCategory items; its element type is not declared in this
    /// file.
    /// </summary>
    [System.Runtime.Serialization.CollectionDataContract()]
    public class IHDDiagnosisCategoryList : IHDList<IHDDiagnosisCategory>
    { }

    /// <summary>
    /// 价格信息
    /// </summary>
    [System.Runtime.Serialization.DataContract()]
    public class IHDPriceItem : IHDBaseInfo
    {
        // 收费项目类
        private IHDEnumChargeItemClass? m_eChargeItemClass;
        /// <summary>
        /// A nullable value type, since C# allows ? only on structs and enums, so null stands for
        /// no charge class set.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public IHDEnumChargeItemClass? eChargeItemClass
        {
            get { return m_eChargeItemClass; }
            set { m_eChargeItemClass = value; }
        }

        // 项目编码
        private string m_strItemCode;
        /// <summary>
        /// Code, units and spec are independent strings that describe one price item together.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public string strItemCode
        {
            get { return m_strItemCode; }
            set { m_strItemCode = value; }
        }
        // 单位
        private string m_strUnits;
        [System.Runtime.Serialization.DataMember()]
        public string strUnits
        {
            get { return m_strUnits; }
            set { m_strUnits = value; }
        }
        // 规格
        private string m_strItemSpec;
        [System.Runtime.Serialization.DataMember()]
        public string strItemSpec
        {
            get { return m_strItemSpec; }
            set { m_strItemSpec = value; }
        }
        // 价格
        private double? m_dPrice;
        /// <summary>
        /// Standard, preferential and foreigner prices are three independent nullable doubles;
        /// nothing here picks one of them or requires any to be set.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public double? dPrice
        {
            get { return m_dPrice; }
            set { m_dPrice = value; }
        }
        // 优惠价格
        private double? m_dPreferPrice;
        [System.Runtime.Serialization.DataMember()]
        public double? dPreferPrice
        {
            get { return m_dPreferPrice; }
            set { m_dPreferPrice = value; }
        }
        // 外宾价
        private double? m_dForeignerPrice;
        [System.Runtime.Serialization.DataMember()]
        public double? dForeignerPrice
        {
            get { return m_dForeignerPrice; }
            set { m_dForeignerPrice = value; }
        }
        // 执行科室
        private string m_strPerformBy;
        /// <summary>
        /// A free string, like other department values in this file.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public string strPerformBy
        {
            get { return m_strPerformBy; }
            set { m_strPerformBy = value; }
        }
        // 费别对象个数掩码
        private int? m_nFeeTypeMask;
        /// <summary>
        /// Held as a nullable int; this type does not read or split the mask, so any meaning of its
        /// bits belongs to the code that sets and reads it.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public int? nFeeTypeMask
        {
            get { return m_nFeeTypeMask; }
            set { m_nFeeTypeMask = value; }
        }


    }

    /// <summary>
    /// 价格列表
    /// </summary>
    [System.Runtime.Serialization.CollectionDataContract()]
    public class IHDPriceItemList : IHDList<IHDPriceItem>
    {
    }

    //病人状况
    [System.Runtime.Serialization.DataContract()]
    public class IHDPatAdmCondition : IHDBaseInfo
    {
        //序号
        private int? m_nSerialNo;
        /// <summary>
        /// The serial number is nullable and not checked for uniqueness within an
        /// IHDPatAdmConditionList.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public int? nSerialNo
        {
            get { return m_nSerialNo; }
            set { m_nSerialNo = value; }
        }
        //病人状况
        private IHDEnumPatAdmCondition? m_ePatAdmCondition;
        /// <summary>
        /// A nullable value type like eChargeItemClass; the display name below is stored separately
        /// and is not derived from it.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public IHDEnumPatAdmCondition? ePatAdmCondition
        {
            get { return m_ePatAdmCondition; }
            set { m_ePatAdmCondition = value; }
        }
        //病人状态名称
        private string m_strPatientStatusName;
        [System.Runtime.Serialization.DataMember()]
        public string strPatientStatusName
        {
            get { return m_strPatientStatusName; }
            set { m_strPatientStatusName = value; }
        }
        //输入代码
        private string m_strInputCode;
        /// <summary>
        /// The input code is a free string stored with each condition entry.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public string strInputCode
        {
            get { return m_strInputCode; }
            set { m_strInputCode = value; }
        }
    }

    /// <summary>
    /// IHDPatAdmConditionList carries full condition objects, while IHDEnumPatAdmConditionList
    /// below carries only the bare value type.
    /// </summary>
    [System.Runtime.Serialization.CollectionDataContract()]
    public class IHDPatAdmConditionList : IHDList<IHDPatAdmCondition>
    { }
    [System.Runtime.Serialization.CollectionDataContract()]
    public class IHDEnumPatAdmConditionList : IHDList<IHDEnumPatAdmCondition>
    { }

    //检验检查窗口
    [System.Runtime.Serialization.DataContractAttribute()]
    public class IHDTBDOutpDoctorPrescWindows : IHDBaseInfo
    {
        //就诊时间
        private DateTime m_dtVisitDate;
        /// <summary>
        /// Unlike most types here, the date and number are non-nullable, so an unset value reads as
        /// DateTime.MinValue and 0 rather than null. This type uses DataContractAttribute, which is
        /// the same attribute as DataContract.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public DateTime dtVisitDate
        {
            get { return m_dtVisitDate; }
            set { m_dtVisitDate = value; }
        }
        //就诊序号
        private int m_nVisitNO;
        /// <summary>
        /// A plain int, so 0 cannot be told apart from "not set".
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public int nVisitNO
        {
            get { return m_nVisitNO; }
            set { m_nVisitNO = value; }
        }
        //窗口显示值
        private string m_strWindows;
        [System.Runtime.Serialization.DataMember()]
        public string strWindows
        {
            get { return m_strWindows; }
            set { m_strWindows = value; }
        }

        /// <summary>
        /// Declared inside IHDTBDOutpDoctorPrescWindows, so code outside must name it through the
        /// outer class.
        /// </summary>
        [System.Runtime.Serialization.CollectionDataContract()]
        public class IHDTBDOutpDoctorPrescWindowsList : IHDList<IHDTBDOutpDoctorPrescWindows>
        { }
    }

    //显示就诊记录的数据库信息
    [Serializable]
    [System.Runtime.Serialization.DataContract()]
    public class DBInfo
    {
        /// <summary>
        /// Public fields, not properties, form this contract. The Serializable attribute also lets
        /// formatters that use it handle the type, while the DataContractSerializer uses only the
        /// DataMember fields. All three fields, Password included, appear in any serialized copy.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public string ServerName;
        [System.Runtime.Serialization.DataMember()]
        public string UserName;
        [System.Runtime.Serialization.DataMember()]
        public string Password;
    }

    //显示就诊记录的病人信息
    [Serializable]
    [System.Runtime.Serialization.DataContract()]
    public class PatientInfo
    {
        /// <summary>
        /// The three IDs are independent strings; nothing here links PatientID to the original
        /// hospital and patient pair.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public string PatientID;
        [System.Runtime.Serialization.DataMember()]
        public string OriginalHospitalID;
        [System.Runtime.Serialization.DataMember()]
        public string OriginalPatientID;
    }

    //显示就诊记录的事件信息
    [Serializable]
    [System.Runtime.Serialization.DataContract()]
    public class EventInfo
    {
        /// <summary>
        /// SerialNo is a long while EventNo is an int, so the two numbering schemes have different
        /// ranges and are set separately.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public long SerialNo;
        [System.Runtime.Serialization.DataMember()]
        public string EventType;
        /// <summary>
        /// A non-nullable DateTime, so an event with no time set carries DateTime.MinValue.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public DateTime EventDateTime;
        [System.Runtime.Serialization.DataMember()]
        public int EventNo;
        /// <summary>
        /// Defaults to false; more than one EventInfo in a list can be true at once, since nothing
        /// here limits it.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public bool IsCurrentVisit;
        /// <summary>
        /// The lab, exam and operation states are strings that any caller may set independently.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public string LabTestState;
        [System.Runtime.Serialization.DataMember()]
        public string ExamState;
        [System.Runtime.Serialization.DataMember()]
        public string OperationState;
        /// <summary>
        /// Both lists start empty when an object is built with new, but deserialization does not
        /// run these initializers, so a payload without them leaves the fields null. Nothing here
        /// keeps ContentList and IndexList the same length.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public System.Collections.Generic.List<string> ContentList = new System.Collections.Generic.List<string>();
        [System.Runtime.Serialization.DataMember()]
        public System.Collections.Generic.List<string> IndexList = new System.Collections.Generic.List<string>();
    }

    //显示就诊记录的事件信息列表
    [Serializable]
    [System.Runtime.Serialization.CollectionDataContract()]
    public class EventInfoList : List<EventInfo>
    {
    }

    //患者状态信息
    [Serializable]
    [System.Runtime.Serialization.DataContract()]
    public class PatCondition
    {
        /// <summary>
        /// Like EventInfo, it uses public fields, with a long serial number.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public long SerialNo;
        /// <summary>
        /// How Condition serializes depends on the PatientCondition type, which is not declared in
        /// this file.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public PatientCondition Condition;
        /// <summary>
        /// A non-nullable DateTime, so a condition without a time carries DateTime.MinValue.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public DateTime DateTimeCondition;
    }

    //患者状态集合
    [Serializable]
    [System.Runtime.Serialization.CollectionDataContract()]
    public class PatConditionList : List<PatCondition>
    {
    }
}
