/*
 * Models an operation application and the scheduling data around it. An appointment service names
 * one service item with its coding system, start time and reason. A schedule carries placer and
 * filler order numbers, an appointment time, a comment and a list of such services, and an
 * operating room carries its department, room code and availability. The operation application
 * holds the patient, visit and schedule keys, rooms, diagnosis, surgical, anesthesia and nursing
 * staff, a review flag and a failure reason. It also owns a list of operation names with their
 * scales, and each entry repeats the patient, visit and schedule keys. All the types are plain
 * serializable data with no logic.
 */
using System;
using System.Runtime.Serialization;
using EMREnums;
namespace TALLEREN.DataModel
{
    /// <summary>
    /// 预约服务 IHDAppointmentService
    /// </summary>
     [DataContractAttribute]
    public class IHDAppointmentService : IHDBaseInfo
    {

        private string m_strResourceGroupID;
       
        /// <summary>
        /// M 资源平台服务分包商编码;院内编码 
        /// </summary> 
         [DataMemberAttribute]
        public string strResourceGroupID
        {
            set { m_strResourceGroupID = value; }
            get { return m_strResourceGroupID; }
        }
        /// <summary>
        /// The service ID, text and system strings are stored independently. Nothing here checks
        /// that the text matches the code or that the code belongs to the named system.
        /// </summary>
        private string m_strUniversalServiceID;
       
        /// <summary>
        /// M 服务项目编码
        /// </summary> 
         [DataMemberAttribute]
        public string strUniversalServiceID
        {
            set { m_strUniversalServiceID = value; }
            get { return m_strUniversalServiceID; }
        }
        private string m_strUniversalServiceText;
       
        /// <summary>
        /// M 服务项目名称
        /// </summary> 
         [DataMemberAttribute]
        public string strUniversalServiceText
        {
            set { m_strUniversalServiceText = value; }
            get { return m_strUniversalServiceText; }
        }
        private string m_strUniversalServiceSystem;
       
        /// <summary>
        /// M 服务项目系统;对照系统码
        /// </summary> 
         [DataMemberAttribute]
        public string strUniversalServiceSystem
        {
            set { m_strUniversalServiceSystem = value; }
            get { return m_strUniversalServiceSystem; }
        }
        /// <summary>
        /// Nullable, so an appointment without a start time is distinct from DateTime.MinValue. It
        /// is separate from the schedule's dtAppointmentTiming, and nothing here keeps the two in
        /// step.
        /// </summary>
        private Nullable<System.DateTime> m_dtStartDateTime;
       
        /// <summary>
        /// M 服务开始日期时间 
        /// </summary> 
         [DataMemberAttribute]
        public Nullable<System.DateTime> dtStartDateTime
        {
            set { m_dtStartDateTime = value; }
            get { return m_dtStartDateTime; }
        }
        private string m_strComment;
       
        /// <summary>
        /// M 原因
        /// </summary> 
         [DataMemberAttribute]
        public string strComment
        {
            set { m_strComment = value; }
            get { return m_strComment; }
        }
         
    }
/// <summary>
/// 预约服务 IHDAppointmentService 列表
/// </summary>
    [CollectionDataContractAttribute]
    public class IHDAppointmentServiceList : IHDList<IHDAppointmentService>
    {
    }

     /// <summary>
     /// Groups the order numbers and appointment time for one scheduled order with the services
     /// booked under it. Unlike the other types here, it has no IHDBaseInfo base, so it serializes
     /// only the members declared in it.
     /// </summary>
     [DataContractAttribute]
   public class IHDSchedule 
    {

        /// <summary>
        /// The placer and filler order numbers are separate strings with no link between them in
        /// this type; a schedule may carry either, both or neither.
        /// </summary>
        private string m_strPlacerOrderNumber;
       
        /// <summary>
        /// 医嘱唯一编号 
        /// </summary> 
         [DataMemberAttribute]
        public string strPlacerOrderNumber
        {
            set { m_strPlacerOrderNumber = value; }
            get { return m_strPlacerOrderNumber; }
        }
        private string m_strFillerOrderNumberID;
       
        /// <summary>
        /// 手术室优先生成的医嘱唯一编号;OR医嘱编号
        /// </summary> 
         [DataMemberAttribute]
        public string strFillerOrderNumberID
        {
            set { m_strFillerOrderNumberID = value; }
            get { return m_strFillerOrderNumberID; }
        }
        /// <summary>
        /// Stores whatever string is given, with no format check.
        /// </summary>
        private string m_strFillerOrderNamespace;
       
        /// <summary>
        /// SCH任务标识符;预约编号
        /// </summary> 
         [DataMemberAttribute]
        public string strFillerOrderNamespace
        {
            set { m_strFillerOrderNamespace = value; }
            get { return m_strFillerOrderNamespace; }
        }
        /// <summary>
        /// Nullable, so a schedule with no booked time holds null instead of DateTime.MinValue.
        /// </summary>
        private Nullable<System.DateTime> m_dtAppointmentTiming;
       
        /// <summary>
        /// 预约日期时间 
        /// </summary> 
         [DataMemberAttribute]
        public Nullable<System.DateTime> dtAppointmentTiming
        {
            set { m_dtAppointmentTiming = value; }
            get { return m_dtAppointmentTiming; }
        }
        private string m_strComment;
       
        /// <summary>
        /// 意见
        /// </summary> 
         [DataMemberAttribute]
        public string strComment
        {
            set { m_strComment = value; }
            get { return m_strComment; }
        }

        /// <summary>
        /// Created empty for a schedule built with new. DataContractSerializer skips field
        /// initializers, so a deserialized schedule whose payload lacks this member has null here;
        /// check before iterating.
        /// </summary>
        private IHDAppointmentServiceList m_clsListAppointmentService = new IHDAppointmentServiceList();
         /// <summary>
         /// 预约服务列表 
         /// </summary>
         [DataMemberAttribute]
         public IHDAppointmentServiceList clsListAppointmentService
         {
             set { m_clsListAppointmentService = value; }
             get { return m_clsListAppointmentService; }
         }

    }

     /// <summary>
     /// 手术室信息 IHDOperatingRoom
     /// </summary>
     [DataContractAttribute]
     public class IHDOperatingRoom : IHDBaseInfo
    {

         /// <summary>
         /// The room record is identified by its department and room code. The application below
         /// refers to rooms by plain strings rather than by holding an IHDOperatingRoom.
         /// </summary>
         private string m_strDeptName;
       
        /// <summary>
        /// M 科室名称 
        /// </summary> 
         [DataMemberAttribute]
        public string strDeptName
        {
            set { m_strDeptName = value; }
            get { return m_strDeptName; }
        }
         private string m_strDeptCode;
       
        /// <summary>
        /// M 科室代码 
        /// </summary> 
         [DataMemberAttribute]
        public string strDeptCode
        {
            set { m_strDeptCode = value; }
            get { return m_strDeptCode; }
        }
        private string m_strRoomNo;
       
        /// <summary>
        /// M 手术室代码 
        /// </summary> 
         [DataMemberAttribute]
        public string strRoomNo
        {
            set { m_strRoomNo = value; }
            get { return m_strRoomNo; }
        }
        /// <summary>
        /// A nullable bool gives three states: true, false, and null for not stated. Code testing
        /// availability must decide how to treat null, for example by comparing with == true so
        /// that null counts as not available.
        /// </summary>
        private Nullable<bool> m_bAvailable;
       
        /// <summary>
        /// M 是否可用 
        /// </summary> 
         [DataMemberAttribute]
        public Nullable<bool> bAvailable
        {
            set { m_bAvailable = value; }
            get { return m_bAvailable; }
        }
         
    }
/// <summary>
/// 手术室信息 IHDOperatingRoom列表
/// </summary>
    [CollectionDataContractAttribute]
    public class IHDOperatingRoomList : IHDList<IHDOperatingRoom>
    {
    }

     /// <summary>
     /// An operation application: keys, planned time and room, clinical description, team members
     /// as name strings, the review flag, any failure reason, and the list of operations it covers.
     /// </summary>
     [DataContractAttribute]
    public class IHDOperationApply : IHDBaseInfo {
           /// <summary>
           /// The patient ID, visit and schedule ID reappear on each IHDScheduleOperationName in
           /// clsListScheduleOperationName. Nothing here copies them across, so whoever builds an
           /// application must set matching values on each list item.
           /// </summary>
           private string m_strPatientID;
       
        /// <summary>
        /// M 病人序号 
        /// </summary> 
         [DataMemberAttribute]
        public string strPatientID
        {
            set { m_strPatientID = value; }
            get { return m_strPatientID; }
        }
        private Nullable<int> m_nVisitID;
       
        /// <summary>
        /// M 住院次数 
        /// </summary> 
         [DataMemberAttribute]
        public Nullable<int> nVisitID
        {
            set { m_nVisitID = value; }
            get { return m_nVisitID; }
        }
        private Nullable<int> m_nScheduleID;
       
        /// <summary>
        /// M 计划ID 
        /// </summary> 
         [DataMemberAttribute]
        public Nullable<int> nScheduleID
        {
            set { m_nScheduleID = value; }
            get { return m_nScheduleID; }
        }
        private string m_strDeptStayed;
       
        /// <summary>
        /// M 手术医生科室 
        /// </summary> 
         [DataMemberAttribute]
        public string strDeptStayed
        {
            set { m_strDeptStayed = value; }
            get { return m_strDeptStayed; }
        }
        /// <summary>
        /// Nullable, so an application can exist before a time is planned. It is separate from
        /// dtReqDateTime, which holds the request entry date.
        /// </summary>
        private Nullable<System.DateTime> m_dtScheduleDateTime;
       
        /// <summary>
        /// M 计划开始日期时间;手术申请时间 
        /// </summary> 
         [DataMemberAttribute]
        public Nullable<System.DateTime> dtScheduleDateTime
        {
            set { m_dtScheduleDateTime = value; }
            get { return m_dtScheduleDateTime; }
        }
        /// <summary>
        /// The room and room number are free strings, so nothing here checks that they name a room
        /// listed as available.
        /// </summary>
        private string m_strOperatingRoom;
       
        /// <summary>
        /// M 手术室 
        /// </summary> 
         [DataMemberAttribute]
        public string strOperatingRoom
        {
            set { m_strOperatingRoom = value; }
            get { return m_strOperatingRoom; }
        }
        private string m_strOperatingRoomNo;
       
        /// <summary>
        /// M 手术间号 
        /// </summary> 
         [DataMemberAttribute]
        public string strOperatingRoomNo
        {
            set { m_strOperatingRoomNo = value; }
            get { return m_strOperatingRoomNo; }
        }
        /// <summary>
        /// A nullable int stored as given; ordering among applications is left to the code that
        /// sets it.
        /// </summary>
        private Nullable<int> m_nSequence;
       
        /// <summary>
        /// M 计划代表手术手术顺序号 
        /// </summary> 
         [DataMemberAttribute]
        public Nullable<int> nSequence
        {
            set { m_nSequence = value; }
            get { return m_nSequence; }
        }
        private string m_strDiagBeforeOperation;
       
        /// <summary>
        /// M 术前诊断 
        /// </summary> 
         [DataMemberAttribute]
        public string strDiagBeforeOperation
        {
            set { m_strDiagBeforeOperation = value; }
            get { return m_strDiagBeforeOperation; }
        }
        private string m_strPatientCondition;
       
        /// <summary>
        /// M 病人状态 
        /// </summary> 
         [DataMemberAttribute]
        public string strPatientCondition
        {
            set { m_strPatientCondition = value; }
            get { return m_strPatientCondition; }
        }
        /// <summary>
        /// Scale is a free string here, whereas IHDOperationScale codes scale with an enum; these
        /// types do no mapping between the two.
        /// </summary>
        private string m_strOperationScale;
       
        /// <summary>
        /// M 手术规模 
        /// </summary> 
         [DataMemberAttribute]
        public string strOperationScale
        {
            set { m_strOperationScale = value; }
            get { return m_strOperationScale; }
        }
        /// <summary>
        /// Reuses the isolation-indicator enum as the infectious-disease flag; being nullable, it
        /// can be left unset.
        /// </summary>
        private Nullable<IHDEnumIsolationIndicator> m_eIsolationIndicator;
       
        /// <summary>
        /// M 传染病标志 
        /// </summary> 
         [DataMemberAttribute]
        public Nullable<IHDEnumIsolationIndicator> eIsolationIndicator
        {
            set { m_eIsolationIndicator = value; }
            get { return m_eIsolationIndicator; }
        }
        private string m_strOperatingDept;
       
        /// <summary>
        /// M 实际手术科室 
        /// </summary> 
         [DataMemberAttribute]
        public string strOperatingDept
        {
            set { m_strOperatingDept = value; }
            get { return m_strOperatingDept; }
        }
        /// <summary>
        /// Team members are stored as plain name strings, each set on its own; nothing here relates
        /// one role to another.
        /// </summary>
        private string m_strSurgeon;
       
        /// <summary>
        /// M 手术医生 
        /// </summary> 
         [DataMemberAttribute]
        public string strSurgeon
        {
            set { m_strSurgeon = value; }
            get { return m_strSurgeon; }
        }
        private string m_strFirstAssistant;
       
        /// <summary>
        /// M 第一助手 
        /// </summary> 
         [DataMemberAttribute]
        public string strFirstAssistant
        {
            set { m_strFirstAssistant = value; }
            get { return m_strFirstAssistant; }
        }
        private string m_strSecondAssistant;
       
        /// <summary>
        /// M 第二助手 
        /// </summary> 
         [DataMemberAttribute]
        public string strSecondAssistant
        {
            set { m_strSecondAssistant = value; }
            get { return m_strSecondAssistant; }
        }
        private string m_strThirdAssistant;
       
        /// <summary>
        /// M 第三助手 
        /// </summary> 
         [DataMemberAttribute]
        public string strThirdAssistant
        {
            set { m_strThirdAssistant = value; }
            get { return m_strThirdAssistant; }
        }
        private string m_strFourthAssistant;
       
        /// <summary>
        /// M 第四助手 
        /// </summary> 
         [DataMemberAttribute]
        public string strFourthAssistant
        {
            set { m_strFourthAssistant = value; }
            get { return m_strFourthAssistant; }
        }
        /// <summary>
        /// The anesthesia method and staff are free strings with no link to any code list in these
        /// types.
        /// </summary>
        private string m_strAnesthesiaMethod;
       
        /// <summary>
        /// M 麻醉方式 
        /// </summary> 
         [DataMemberAttribute]
        public string strAnesthesiaMethod
        {
            set { m_strAnesthesiaMethod = value; }
            get { return m_strAnesthesiaMethod; }
        }
        private string m_strAnesthesiaDoctor;
       
        /// <summary>
        /// M 麻醉医生 
        /// </summary> 
         [DataMemberAttribute]
        public string strAnesthesiaDoctor
        {
            set { m_strAnesthesiaDoctor = value; }
            get { return m_strAnesthesiaDoctor; }
        }
        private string m_strAnesthesiaAssistant;
       
        /// <summary>
        /// M 麻醉助手 
        /// </summary> 
         [DataMemberAttribute]
        public string strAnesthesiaAssistant
        {
            set { m_strAnesthesiaAssistant = value; }
            get { return m_strAnesthesiaAssistant; }
        }
        private string m_strBloodTranDoctor;
       
        /// <summary>
        /// M 输血医生 
        /// </summary> 
         [DataMemberAttribute]
        public string strBloodTranDoctor
        {
            set { m_strBloodTranDoctor = value; }
            get { return m_strBloodTranDoctor; }
        }
        /// <summary>
        /// There are fixed properties for two operating nurses and two circulating nurses, as for
        /// the four assistants, so a third person in either nursing role has no field.
        /// </summary>
        private string m_strFirstOperationNurse;
       
        /// <summary>
        /// M 第一名手术护理者 
        /// </summary> 
         [DataMemberAttribute]
        public string strFirstOperationNurse
        {
            set { m_strFirstOperationNurse = value; }
            get { return m_strFirstOperationNurse; }
        }
        private string m_strSecondOperationNurse;
       
        /// <summary>
        /// M 第二名手术护理者 
        /// </summary> 
         [DataMemberAttribute]
        public string strSecondOperationNurse
        {
            set { m_strSecondOperationNurse = value; }
            get { return m_strSecondOperationNurse; }
        }
        private string m_strFirstSupplyNurse;
       
        /// <summary>
        /// M 第一名巡回护士 
        /// </summary> 
         [DataMemberAttribute]
        public string strFirstSupplyNurse
        {
            set { m_strFirstSupplyNurse = value; }
            get { return m_strFirstSupplyNurse; }
        }
        private string m_strSecondSupplyNurse;
       
        /// <summary>
        /// M 第二名巡回护士 
        /// </summary> 
         [DataMemberAttribute]
        public string strSecondSupplyNurse
        {
            set { m_strSecondSupplyNurse = value; }
            get { return m_strSecondSupplyNurse; }
        }
        private string m_strNotesOnOperation;
       
        /// <summary>
        /// M 手术备注 
        /// </summary> 
         [DataMemberAttribute]
        public string strNotesOnOperation
        {
            set { m_strNotesOnOperation = value; }
            get { return m_strNotesOnOperation; }
        }
        private Nullable<System.DateTime> m_dtReqDateTime;
       
        /// <summary>
        /// M 申请医生录入日期 
        /// </summary> 
         [DataMemberAttribute]
        public Nullable<System.DateTime> dtReqDateTime
        {
            set { m_dtReqDateTime = value; }
            get { return m_dtReqDateTime; }
        }
        /// <summary>
        /// Not nullable, unlike most flags in these types. A new instance starts false, and a
        /// payload that omits the member also yields false, so "not reviewed" and "not stated" look
        /// the same.
        /// </summary>
        private bool m_bAckIndicator;
       
        /// <summary>
        /// M 是否审核 
        /// </summary> 
         [DataMemberAttribute]
        public bool bAckIndicator
        {
            set { m_bAckIndicator = value; }
            get { return m_bAckIndicator; }
        }
        private string m_strEnteredBy;
       
        /// <summary>
        /// M 申请医生录入员 
        /// </summary> 
         [DataMemberAttribute]
        public string strEnteredBy
        {
            set { m_strEnteredBy = value; }
            get { return m_strEnteredBy; }
        }

        /// <summary>
        /// Created empty for a new application. After deserialization it is null if the payload
        /// omits the member, so check it before iterating.
        /// </summary>
        private IHDScheduleOperationNameList m_clsListScheduleOperationName = new IHDScheduleOperationNameList();
         /// <summary>
        /// 计划手术申请 所包含的手术名称和手术规模列表
        /// </summary>
        [DataMemberAttribute]
         public IHDScheduleOperationNameList clsListScheduleOperationName
         {
             set { m_clsListScheduleOperationName = value; }
             get { return m_clsListScheduleOperationName; }
         }
    
        /// <summary>
        /// The failure reason travels with each application record, so each entry in an
        /// IHDOperationApplyList can carry its own reason; nothing in these types sets it.
        /// </summary>
        private string m_strErrorComment;
       
        /// <summary>
        /// M 失败原因 
        /// </summary> 
        [DataMemberAttribute]
        public string strErrorComment
        {
            set { m_strErrorComment = value; }
            get { return m_strErrorComment; }
        }
        /// <summary>
        /// The bed number is a nullable int, so a bed label that is not numeric cannot be stored
        /// here, and null means no bed was given.
        /// </summary>
        private Nullable<int> m_nBedNo;

        /// <summary>
        /// M 床位号 
        /// </summary> 
        [DataMemberAttribute]
        public Nullable<int> nBedNo
        {
            set { m_nBedNo = value; }
            get { return m_nBedNo; }
        }
         
    }
/// <summary>
/// list
/// </summary>
    [CollectionDataContractAttribute]
    public class IHDOperationApplyList : IHDList<IHDOperationApply>
    {
    }
    /// <summary>
    /// 每个计划手术申请 所包含的手术名称和手术规模
    /// </summary>
    [DataContractAttribute]
    public class IHDScheduleOperationName:IHDBaseInfo
    {

        /// <summary>
        /// Repeats the parent application's patient ID, visit and schedule ID. Together with
        /// nOperationNo, these locate one operation within an application.
        /// </summary>
        private string m_strPatientID;
       
        /// <summary>
        /// M 病人序号 
        /// </summary> 
         [DataMemberAttribute]
        public string strPatientID
        {
            set { m_strPatientID = value; }
            get { return m_strPatientID; }
        }
        private Nullable<int> m_nVisitID;
       
        /// <summary>
        /// M 住院次数 
        /// </summary> 
         [DataMemberAttribute]
        public Nullable<int> nVisitID
        {
            set { m_nVisitID = value; }
            get { return m_nVisitID; }
        }
        private Nullable<int> m_nScheduleID;

        /// <summary>
        /// M 手术计划ID 
        /// </summary> 
         [DataMemberAttribute]
        public Nullable<int> nScheduleID
        {
            set { m_nScheduleID = value; }
            get { return m_nScheduleID; }
        }
        /// <summary>
        /// Nullable int; nothing here assigns or checks it, so numbering the operations within an
        /// application is up to the code that builds the list.
        /// </summary>
        private Nullable<int> m_nOperationNo;
       
        /// <summary>
        /// M 每次手术中当前手术的编号 
        /// </summary> 
         [DataMemberAttribute]
        public Nullable<int> nOperationNo
        {
            set { m_nOperationNo = value; }
            get { return m_nOperationNo; }
        }
        private string m_strOperation;
       
        /// <summary>
        /// M 手术计划名称 
        /// </summary> 
         [DataMemberAttribute]
        public string strOperation
        {
            set { m_strOperation = value; }
            get { return m_strOperation; }
        }
        /// <summary>
        /// A free string, the same type as IHDOperationApply.strOperationScale; the two values are
        /// not kept in step here.
        /// </summary>
        private string m_strOperationScale;
       
        /// <summary>
        /// M 规模 
        /// </summary> 
         [DataMemberAttribute]
        public string strOperationScale
        {
            set { m_strOperationScale = value; }
            get { return m_strOperationScale; }
        }
         
    }
    /// <summary>
    /// 每个计划手术申请 所包含的手术名称和手术规模
    /// </summary>
    [CollectionDataContractAttribute]
    public class IHDScheduleOperationNameList : IHDList<IHDScheduleOperationName>
    {
    }
}
