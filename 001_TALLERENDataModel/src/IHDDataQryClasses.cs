/*
 * Declares data-contract classes that only hold parameter values, grouped per query, so a caller
 * can fill one object and pass it across a serialization boundary. Every class follows one
 * pattern: a private field holds the value, and a public property marked DataMember reads and
 * writes it with no checks, conversion or side effects, so whatever a caller sets is exactly what
 * gets serialized. Most scalar members are nullable, which lets a caller leave a value absent
 * instead of sending a type default. Several classes derive from IHDBaseInfo, and list or array
 * members are created up front for objects made with new. No member depends on another member or
 * on any order of calls.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

#region 老系统

namespace TALLEREN.DataModel
{
   /// <summary>
   /// 费用类别配置子项目查询条件
   /// </summary>
   [DataContract]
    public class IHDPriceItemQry
   {
       /// <summary>
       /// 项目类别
       /// </summary>
       private IHDEnumChargeItemClass? m_eChargeItemClass;
       /// <summary>
       /// 项目类别
       /// </summary>
       [DataMember]
       public IHDEnumChargeItemClass? eChargeItemClass
       {
           // The value is passed straight through. Null is how a caller says no category was
           // given; a non-nullable enum could not say that, because its default would be the
           // enum's zero value.
           get { return m_eChargeItemClass; }
           // DataMember sits on the property, not the field, so serialization reads and writes
           // through these accessors. With no Name on the attribute, the property name is the
           // serialized member name, so renaming eChargeItemClass changes the wire contract.
           set { m_eChargeItemClass = value; }
       }
        /// <summary>
        /// 项目代码
        /// </summary>
        private string m_strItemCode;
        /// <summary>
        /// 项目代码
        /// </summary>
       [DataMember]
        public string strItemCode
        {
            // Stored exactly as given. Null, empty and padded codes are not told apart or trimmed
            // here, so any normalising is left to whoever reads the object.
            get { return m_strItemCode; }
            set { m_strItemCode = value; }
        }
        /// <summary>
        /// 单项名称
        /// </summary>
        private string m_strItemSpec;
        /// <summary>
        /// 单项名称
        /// </summary>
       [DataMember]
        public string strItemSpec
        {
            // Like strItemCode, this is a plain string with no length or format check, so any text
            // a caller sets is serialized unchanged.
            get { return m_strItemSpec; }
            set { m_strItemSpec = value; }
        }
        /// <summary>
        /// 单位
        /// </summary>
        private string m_strItemUnits;
        /// <summary>
        /// 单位
        /// </summary>
       [DataMember]
        public string strItemUnits
        {
            // The last member of IHDPriceItemQry. The class has no base type, so its contract
            // holds only these four members.
            get { return m_strItemUnits; }
            set { m_strItemUnits = value; }
        }
   }
    /// <summary>
    /// 应用程序更新表查询类
    /// </summary>
   [DataContract]
    public class IHDAppUpdateInfoQry
   {
       /// <summary>
       /// 应用程序名
       /// </summary>
       private string m_strAppName;
       /// <summary>
       /// 应用程序名
       /// </summary>
       [DataMember]
       public string strAppName
       {
           // IHDAppUpdateInfoQry and IHDInformationQry declare the same two members with the same
           // names and types. Their serialized forms differ only in contract name, so a change
           // made to one is not carried over to the other.
           get { return m_strAppName; }
           set { m_strAppName = value; }
       }
       /// <summary>
       /// 用户角色
       /// </summary>
       private IHDEnumRoleClass? m_eRoleClass;
       /// <summary>
       /// 用户角色
       /// </summary>
       [DataMember]
       public IHDEnumRoleClass? eRoleClass
       {
           // Nullable, so a query can omit the role entirely. Null and an explicit role value are
           // distinct states in the serialized form.
           get { return m_eRoleClass; }
           set { m_eRoleClass = value; }
       }
   }

   /// <summary>
   /// MR连线病历查询
   /// </summary>
   [DataContract]
    public class IHDMROnLineQry
   {
        /// <summary>
        /// 病人ID
        /// </summary>
        private string m_strPatientId;
        /// <summary>
        /// 病人ID
        /// </summary>
        [DataMember]
        public string strPatientId
        {
            // The member is spelled strPatientId with a lower-case d. Data contract member names
            // are case-sensitive, so this does not match the strPatientID spelling used by some
            // other classes in this namespace.
            get { return m_strPatientId; }
            set { m_strPatientId = value; }
        }
        /// <summary>
        /// 就诊ID
        /// </summary>
        private int? m_nVisitId;
        /// <summary>
        /// 就诊ID
        /// </summary>
        [DataMember]
        public int? nVisitId
        {
            // An int? visit number: null means no visit was given, while 0 is a real value the
            // caller chose. The two serialize differently.
            get { return m_nVisitId; }
            set { m_nVisitId = value; }
        }
       /// <summary>
       /// 申请人Id
       /// </summary>
       private string m_strRequestDoctorId;
       /// <summary>
       /// 申请人Id
       /// </summary>
       [DataMember]
       public string strRequestDoctorId
       {
           // A doctor identifier held as a free string. Nothing links it to strPatientId or
           // nVisitId, so any combination of the three is accepted.
           get { return m_strRequestDoctorId; }
           set { m_strRequestDoctorId = value; }
       }
   }
   /// <summary>
   /// 执行医嘱单查询类
   /// </summary>
   [DataContract]
    public class IHDExecuteOrderQry
   {
        /// <summary>
        ///  重复用药标志List
        /// </summary>
        private IHDOrderRepeatIndicatorList m_eListRepeatIndicator = new IHDOrderRepeatIndicatorList();
        /// <summary>
        ///  重复用药标志List
        /// </summary>
       [DataMember]
        public IHDOrderRepeatIndicatorList eListRepeatIndicator
        {
            // The getter returns the live list instance. Callers can therefore change its contents
            // in place without calling the setter, and those changes are what get serialized.
            get { return m_eListRepeatIndicator; }
            // The setter stores the reference itself rather than a copy, and it accepts null.
            // After null is assigned the getter returns null, and two query objects given the same
            // list share every later change to it.
            set { m_eListRepeatIndicator = value; }
        }
        /// <summary>
        /// 床位号
        /// </summary>
        private string m_strBedLabel;
        /// <summary>
        /// 床位号
        /// </summary>
       [DataMember]
        public string strBedLabel
        {
            // The bed is a string here, while IHDNormalNurseRecordQry holds it as int? nBedNo. A
            // value moved between the two classes needs a conversion that neither class performs.
            get { return m_strBedLabel; }
            set { m_strBedLabel = value; }
        }
        /// <summary>
        /// 病区代码
        /// </summary>
        private string m_strWardCode;
        /// <summary>
        /// 病区代码
        /// </summary>
       [DataMember]
        public string strWardCode
        {
            // Ward code as a plain string. No link to strBedLabel is enforced, so a bed can be set
            // without a ward and the reverse.
            get { return m_strWardCode; }
            set { m_strWardCode = value; }
        }	
       /// <summary>
       /// 医嘱类型
       /// </summary>
       private IHDExecuteOrderTypeList m_eLIstExecuteOrderType=new IHDExecuteOrderTypeList ();
       /// <summary>
       ///医嘱类型
       /// </summary>
       [DataMember]
       public IHDExecuteOrderTypeList eLIstExecuteOrderType
       {
           // The property keeps its mixed capitals, eLIstExecuteOrderType. That exact spelling is
           // the serialized element name, so correcting the case would change the contract.
           get { return m_eLIstExecuteOrderType; }
           // When DataContractSerializer creates this object, it skips constructors and field
           // initializers. The empty list from the initializer therefore exists only for objects
           // made with new; a deserialized instance holds whatever the payload carried for this
           // member.
           set { m_eLIstExecuteOrderType = value; }
       }
   }

   /// <summary>
   /// 用户信息查询类
   /// </summary>
   [DataContract]
    public class IHDInformationQry
   {
       /// <summary>
       /// Backing store for strAppName. The field itself is not a data member, so serialization
       /// reaches it through the property.
       /// </summary>
       private string m_strAppName;
       /// <summary>
       /// 应用程序名称
       /// </summary>
       [DataMember]
       public string strAppName
       {
           // Same shape as IHDAppUpdateInfoQry.strAppName: the name is stored as given, with no
           // trimming or case folding.
           get { return m_strAppName; }
           set { m_strAppName = value; }
       }
       /// <summary>
       /// 用户角色
       /// </summary>
       private IHDEnumRoleClass? m_eRoleClass;
       /// <summary>
       /// 用户角色
       /// </summary>
       [DataMember]
       public IHDEnumRoleClass? eRoleClass
       {
           // Nullable role, so a caller can send an application name alone, a role alone, both, or
           // neither.
           get { return m_eRoleClass; }
           set { m_eRoleClass = value; }
       }
   }
   /// <summary>
   /// 手术项目操作信息查询
   /// </summary>
   [DataContract]
    public class IHDOperationItemDataQry : IHDBaseInfo
   {
       /// <summary>
       /// 第一目录路径
       /// </summary>
       private string m_strFirstPath;
       /// <summary>
       /// 第一目录路径
       /// </summary>
       [DataMember]
       public string strFirstPath
       {
           // IHDOperationItemDataQry derives from IHDBaseInfo. Members declared there are
           // serialized along with the ones declared here, so the full contract spans both
           // classes.
           get { return m_strFirstPath; }
           set { m_strFirstPath = value; }
       }
        /// <summary>
        /// Dicom模态
        /// </summary>
        private string m_strDicomMoDality;
        /// <summary>
        /// Dicom模态
        /// </summary>
       [DataMember]
        public string strDicomMoDality
        {
            // The serialized name keeps the spelling strDicomMoDality, capital D inside the word.
            // Any peer must use that exact spelling.
            get { return m_strDicomMoDality; }
            set { m_strDicomMoDality = value; }
        }
        /// <summary>
        /// 预约与手术信息查询使用的预约单ID
        /// </summary>
        private string m_strFilterScheduleId;
        /// <summary>
        /// 预约与手术信息查询使用的预约单ID
        /// </summary>
       [DataMember]
        public string strFilterScheduleId
        {
            // Held as a string identifier. It is not tied to strRefSerialNo or strFirstPath, so
            // each can be set on its own.
            get { return m_strFilterScheduleId; }
            set { m_strFilterScheduleId = value; }
        }
        #region 手术图像
        /// <summary>
        /// 参照单号
        /// </summary>
        private string m_strRefSerialNo;
        /// <summary>
        /// 参照单号
        /// </summary>
       [DataMember]
        public string strRefSerialNo
        {
            // The only member inside the surgical-image region. The region marker is layout only
            // and has no effect on serialization.
            get { return m_strRefSerialNo; }
            set { m_strRefSerialNo = value; }
        }
        #endregion
   }

    #region 护理文书
    /// <summary>
    /// 常规护理记录单查询数据类
    /// </summary>
   [DataContract]
    public class IHDNormalNurseRecordSheetQry : IHDBaseInfo
   {
        /// <summary>
        /// 持续性护理类型
        /// </summary>
        private bool? m_bContinue;
        /// <summary>
        /// 持续性护理类型
        /// </summary>
       [DataMember]  
        public bool? bContinue
        {
            // bool? gives three states: true, false and null. A caller can therefore send no
            // preference, which is different from an explicit false; a plain bool would turn
            // "unset" into false.
            get { return m_bContinue; }
            set { m_bContinue = value; }
        }	
        /// <summary>
        /// 病人ID
        /// </summary>
        private string m_strPatientID;
        /// <summary>
        /// 病人ID
        /// </summary>
       [DataMember]  
        public string strPatientID
        {
            // IHDNormalNurseRecordSheetQry spells this strPatientID with a capital D, unlike
            // IHDNormalNurseRecordQry's strPatientId. The two names differ on the wire even though
            // both hold a patient identifier.
            get { return m_strPatientID; }
            set { m_strPatientID = value; }
        }	
        /// <summary>
        /// 就诊ID
        /// </summary>
        private int? m_nVisitId;
        /// <summary>
        /// 就诊ID
        /// </summary>
       [DataMember]  
        public int? nVisitId
        {
            // Nullable visit number. Null and 0 stay distinct, and no check ties it to
            // strPatientID being set.
            get { return m_nVisitId; }
            set { m_nVisitId = value; }
        }	
        /// <summary>
        /// 需要查询的起始时间
        /// </summary>
        private DateTime? m_dtStartTime;
        /// <summary>
        /// 需要查询的起始时间
        /// </summary>
       [DataMember]  
        public DateTime? dtStartTime
        {
            // No check ties dtStartTime to dtEndTime. A start later than the end, or only one
            // bound set, is stored as given.
            get { return m_dtStartTime; }
            set { m_dtStartTime = value; }
        }	
        /// <summary>
        /// 需要查询的终结时间
        /// </summary>
        private DateTime? m_dtEndTime;
        /// <summary>
        /// 需要查询的终结时间
        /// </summary>
       [DataMember]  
        public DateTime? dtEndTime
        {
            // The end bound carries whatever time of day the caller sets. For example, a value at
            // 00:00 and one at 23:59 of the same day are different ends, and nothing here rounds
            // either one.
            get { return m_dtEndTime; }
            set { m_dtEndTime = value; }
        }
        /// <summary>
        /// 已打印的起始结束页
        /// </summary>
        private int? m_nPrintIndicator;
        /// <summary>
        /// 已打印的起始结束页
        /// </summary>
       [DataMember]  
        public int? nPrintIndicator
        {
            // A single nullable int. Null leaves it unset; any other value, including negatives,
            // is stored without a range check.
            get { return m_nPrintIndicator; }
            set { m_nPrintIndicator = value; }
        }	
   }
    
    /// <summary>
    /// 特殊护理记录单查询数据类
    /// </summary>
   [DataContract]
    public class IHDSpecialNurseRecordQry:IHDBaseInfo 
   {
        /// <summary>
        /// 病人ID
        /// </summary>
        private string m_strPatientID;
        /// <summary>
        /// 病人ID
        /// </summary>
       [DataMember]  
        public string strPatientID
        {
            // IHDSpecialNurseRecordQry repeats the patient, visit and time-range members of
            // IHDNormalNurseRecordSheetQry with the same names and types but shares no code with
            // it. It has no bContinue or nPrintIndicator.
            get { return m_strPatientID; }
            set { m_strPatientID = value; }
        }	
        /// <summary>
        /// 就诊ID
        /// </summary>
        private int? m_nVisitId;
        /// <summary>
        /// 就诊ID
        /// </summary>
       [DataMember]  
        public int? nVisitId
        {
            // Nullable visit number, with null and 0 kept distinct as in the other nursing query
            // classes.
            get { return m_nVisitId; }
            set { m_nVisitId = value; }
        }	
        /// <summary>
        /// 需要查询的起始时间
        /// </summary>
        private DateTime? m_dtStartTime;
        /// <summary>
        /// 需要查询的起始时间
        /// </summary>
       [DataMember]  
        public DateTime? dtStartTime
        {
            // Start of the time window. It is null unless set, and no ordering with dtEndTime is
            // enforced.
            get { return m_dtStartTime; }
            set { m_dtStartTime = value; }
        }	
        /// <summary>
        /// 需要查询的终结时间
        /// </summary>
        private DateTime? m_dtEndTime;
        /// <summary>
        /// 需要查询的终结时间
        /// </summary>
       [DataMember]  
        public DateTime? dtEndTime
        {
            // End of the time window. Setting only one of the two bounds is allowed and produces a
            // half-open pair in the serialized data.
            get { return m_dtEndTime; }
            set { m_dtEndTime = value; }
        }	
   }

   /// <summary>
   /// 病重病人护理记录及计划查询类
   /// </summary>
   [DataContract]
    public class IHDIllPatientNurseRecordPlanQry
   {
        /// <summary>
        /// 病人ID
        /// </summary>
        private string m_strPatientId;
        /// <summary>
        /// 病人ID
        /// </summary>
       [DataMember]  
        public string strPatientId
        {
            // IHDIllPatientNurseRecordPlanQry has no base class, unlike the two nursing classes
            // above. Its contract holds only its own four members.
            get { return m_strPatientId; }
            set { m_strPatientId = value; }
        } 
        /// <summary>
        /// 就诊ID
        /// </summary>
        private int? m_nVisitId;
        /// <summary>
        /// 就诊ID
        /// </summary>
       [DataMember]  
        public int? nVisitId
        {
            // Nullable visit number. Null means no visit was supplied, which is distinct from
            // visit 0.
            get { return m_nVisitId; }
            set { m_nVisitId = value; }
        } 
       /// <summary>
       /// 需要查询的起始时间
       /// </summary>
       private DateTime? m_dtStartTime;
       /// <summary>
       /// 需要查询的起始时间
       /// </summary>
       [DataMember]  
       public DateTime? dtStartTime
       {
           // Same start/end pair as the other nursing queries. The setter accepts any DateTime,
           // with no check against dtEndTime.
           get { return m_dtStartTime; }
           set { m_dtStartTime = value; }
       }	
       
        /// <summary>
        /// 需要查询的终结时间
        /// </summary>
        private DateTime? m_dtEndTime;
        /// <summary>
        /// 需要查询的终结时间
        /// </summary>
       [DataMember]  
        public DateTime? dtEndTime
        {
            // End of the window, stored as given. A value earlier than dtStartTime is not
            // rejected.
            get { return m_dtEndTime; }
            set { m_dtEndTime = value; }
        }
   }

   /// <summary>
   /// 常规护理记录单查询类
   /// </summary>
   [DataContract]
    public class IHDNormalNurseRecordQry
   {
       /// <summary>
       /// 持续性护理
       /// </summary>
       private bool? m_bContinue;
       /// <summary>
       /// 持续性护理
       /// </summary>
       [DataMember]  
       public bool? bContinue
       {
           // Same three-state bool? as IHDNormalNurseRecordSheetQry.bContinue. This class,
           // however, has no base class and adds ward and bed members.
           get { return m_bContinue; }
           set { m_bContinue = value; }
       }	
       /// <summary>
        /// 病人ID
        /// </summary>
        private string m_strPatientId;
        /// <summary>
        /// 病人ID
        /// </summary>
       [DataMember]  
        public string strPatientId
        {
            // Patient identifier spelled strPatientId. Compare strPatientID in
            // IHDNormalNurseRecordSheetQry: the serialized names differ by case.
            get { return m_strPatientId; }
            set { m_strPatientId = value; }
        } 
        /// <summary>
        /// 就诊ID
        /// </summary>
        private int? m_nVisitId;
        /// <summary>
        /// 就诊ID
        /// </summary>
       [DataMember]  
        public int? nVisitId
        {
            // Nullable visit number, independent of strPatientId; setting one without the other is
            // allowed.
            get { return m_nVisitId; }
            set { m_nVisitId = value; }
        } 
       /// <summary>
       /// 需要查询的起始时间
       /// </summary>
       private DateTime? m_dtStartTime;
       /// <summary>
       /// 需要查询的起始时间
       /// </summary>
       [DataMember]  
       public DateTime? dtStartTime
       {
           // Start of the time window; null unless set.
           get { return m_dtStartTime; }
           set { m_dtStartTime = value; }
       }
       /// <summary>
       /// 需要查询的终结时间
       /// </summary>
       private DateTime? m_dtEndTime;
       /// <summary>
       /// 需要查询的终结时间
       /// </summary>
       [DataMember]  
       public DateTime? dtEndTime
       {
           // End of the time window. No check is made against dtStartTime.
           get { return m_dtEndTime; }
           set { m_dtEndTime = value; }
       }
        /// <summary>
        /// 病区代码
        /// </summary>
        private string m_strWardCode;
        /// <summary>
        /// 病区代码
        /// </summary>
       [DataMember]  
        public string strWardCode
        {
            // Ward code as a free string, stored as given with no link to nBedNo enforced.
            get { return m_strWardCode; }
            set { m_strWardCode = value; }
        } 
       /// <summary>
        /// 床位号
        /// </summary>
        private int? m_nBedNo;
        /// <summary>
        /// 床位号
        /// </summary>
       [DataMember]  
        public int? nBedNo
        {
            // The bed is an int? here. Bed labels with letters cannot be held, and null is
            // distinct from bed 0.
            get { return m_nBedNo; }
            set { m_nBedNo = value; }
        } 
   }
   /// <summary>
   /// 常规护理记录单查询类(查询护理记录单图像专用)
   /// </summary>
   [DataContract]
    public  class IHDNormalNurseRecordImageSheetQry
   {
        /// <summary>
        /// 病人ID
        /// </summary>
        private string m_strPatientId;
        /// <summary>
        /// 病人ID
        /// </summary>
       [DataMember]  
        public string strPatientId
        {
            // IHDNormalNurseRecordImageSheetQry has no time range. It narrows by a single dtDate
            // instead of the start/end pair used by IHDNormalNurseRecordQry.
            get { return m_strPatientId; }
            set { m_strPatientId = value; }
        } 

        /// <summary>
        /// 就诊ID
        /// </summary>
        private int? m_nVisitId;
        /// <summary>
        /// 就诊ID
        /// </summary>
       [DataMember]  
        public int? nVisitId
        {
            // Nullable visit number; null is distinct from 0.
            get { return m_nVisitId; }
            set { m_nVisitId = value; }
        } 

       /// <summary>
        /// 护理记录单类型
        /// </summary>
        private IHDEnumNurseRecordType? m_eNurseRecordType;
        /// <summary>
        /// 护理记录单类型
        /// </summary>
       [DataMember]  
        public IHDEnumNurseRecordType? eNurseRecordType
        {
            // Nullable enum, so the record-sheet type can be left out. Any value of the enum's
            // underlying type can be stored, including one with no named member.
            get { return m_eNurseRecordType; }
            set { m_eNurseRecordType = value; }
        }

        /// <summary>
        /// 护理文书日期
        /// </summary>
        private DateTime? m_dtDate;
        /// <summary>
        /// 护理文书日期
        /// </summary>
       [DataMember]  
        public DateTime? dtDate
        {
            // DateTime? keeps any time-of-day part the caller sets. Nothing here truncates it to
            // the date: 14:30 on a given day is stored as 14:30, not as midnight.
            get { return m_dtDate; }
            set { m_dtDate = value; }
        } 

   }
   /// <summary>
   /// 护理文书图像查询类
   /// </summary>
    [DataContract]
    public class IHDNurseRecordImageSheetQry
    {
        /// <summary>
        /// 病人ID
        /// </summary>
        private string m_strPatientId;
        /// <summary>
        /// 病人ID
        /// </summary>
        [DataMember]
        public string strPatientId
        {
            // IHDNurseRecordImageSheetQry holds the same patient, visit, type and date members as
            // IHDNormalNurseRecordImageSheetQry, plus a start page and a page list.
            get { return m_strPatientId; }
            set { m_strPatientId = value; }
        } 
        /// <summary>
        /// 就诊ID
        /// </summary>
        private int? m_nVisitId;
        /// <summary>
        /// 就诊ID
        /// </summary>
        [DataMember]
        public int? nVisitId 
        {
            // Nullable visit number, independent of strPatientId.
            get { return m_nVisitId; }
            set { m_nVisitId = value; }
        } 
        /// <summary>
        /// 开始页码
        /// </summary>
        private int? m_nStartPageNo;
        /// <summary>
        /// 开始页码
        /// </summary>
        [DataMember]
        public int? nStartPageNo
        {
            // A single nullable start page. It sits beside lstPageNo, and this class does not
            // relate the two or check one against the other.
            get { return m_nStartPageNo; }
            set { m_nStartPageNo = value; }
        }
        /// <summary>
        /// 护理记录单类型
        /// </summary>
        private IHDEnumNurseRecordType? m_eNurseRecordType;
        /// <summary>
        /// 护理记录单类型
        /// </summary>
        [DataMember]
        public IHDEnumNurseRecordType? eNurseRecordType
        {
            // Nullable record-sheet type, with the same enum as in
            // IHDNormalNurseRecordImageSheetQry.
            get { return m_eNurseRecordType; }
            set { m_eNurseRecordType = value; }
        }
        /// <summary>
        /// 护理文书日期
        /// </summary>
        private DateTime? m_dtDate;
        /// <summary>
        /// 护理文书日期
        /// </summary>
        [DataMember]
        public DateTime? dtDate
        {
            // Date with any time-of-day part kept as set.
            get { return m_dtDate; }
            set { m_dtDate = value; }
        } 
        /// <summary>
        /// 页码
        /// </summary>
        private List<int> m_lstPageNo = new List<int>();
        /// <summary>
        /// 页码
        /// </summary>
        [DataMember]
        public List<int> lstPageNo
        {
            // A new object starts with an empty List<int>. Duplicates and order are kept exactly
            // as added: adding 3, 1 and 3 leaves three entries in that order, with no sorting or
            // de-duplication here.
            get { return m_lstPageNo; }
            // Stores the caller's list reference, not a copy, and accepts null. After
            // deserialization the list is whatever the payload held, because the field initializer
            // does not run then.
            set { m_lstPageNo = value; }
        } 
    }
   /// <summary>
   /// 危重计划治疗单模版类
   /// </summary>
    [DataContract]
    public class IHDCriticalTendPlanTemplateQry
   {
       /// <summary>
       /// 创建人员姓名
       /// </summary>
       private string m_strCreatorName;
       /// <summary>
       /// 创建人员姓名
       /// </summary>
       [DataMember]
       public string strCreatorName
       {
           // IHDCriticalTendPlanTemplateQry stores a creator name rather than an identifier, so it
           // is compared as free text by whatever consumes it.
           get { return m_strCreatorName; }
           set { m_strCreatorName = value; }
       }
       /// <summary>
       /// 病区代码
       /// </summary>
       private string m_strWardCode;
       /// <summary>
       /// 病区代码
       /// </summary>
       [DataMember]
       public string strWardCode
       {
           // Ward code as a free string; null unless set.
           get { return m_strWardCode; }
           set { m_strWardCode = value; }
       }
        /// <summary>
        /// 共享级别
        /// </summary>
        private IHDEnumShareLevel? m_eShareLevel;
        /// <summary>
        /// 共享级别
        /// </summary>
       [DataMember]
        public IHDEnumShareLevel? eShareLevel
        {
            // Nullable share level, so a caller can leave the level out rather than sending the
            // enum's zero value.
            get { return m_eShareLevel; }
            set { m_eShareLevel = value; }
        }	
       /// <summary>
       /// 学科或专业组名称
       /// </summary>
       private string m_strSectionName;
       /// <summary>
       /// 学科或专业组名称
       /// </summary>
       [DataMember]
       public string strSectionName
       {
           // Section or group name as a free string. Like strCreatorName, no trimming or case
           // folding happens here.
           get { return m_strSectionName; }
           set { m_strSectionName = value; }
       }
   }
    #endregion
}

#endregion

namespace TALLEREN.DataModel
{
   /// <summary>
   /// 住院计费明细单获取类
   /// </summary>
   [DataContract]
    public class IHDInpBillDetailQry : IHDBaseInfo
   {
       /// <summary>
       /// 项目类别
       /// </summary>
       private char? m_chItemClass;
       /// <summary>
       /// 项目类别 
       /// </summary>
       [DataMember]
       public char? chItemClass
       {
           // A single char? rather than a string, so an item class code longer than one character
           // cannot be held. Null leaves it unset.
           get { return m_chItemClass; }
           set { m_chItemClass = value; }
       }
        /// <summary>
        /// 药品代码 
        /// </summary>
        private string m_strItemCode;
        /// <summary>
        /// 药品代码
        /// </summary>
       [DataMember]
        public string strItemCode
        {
            // Item code stored as given. The member comment calls it a drug code, but the type is
            // a general string with no format check.
            get { return m_strItemCode; }
            set { m_strItemCode = value; }
        }
        /// <summary>
        /// 批准文号 
        /// </summary>
        private string m_strItemSpec;
        /// <summary>
        /// 批准文号
        /// </summary>
       [DataMember]
        public string strItemSpec
        {
            // The name strItemSpec is kept as the serialized member name, whatever the field
            // holds.
            get { return m_strItemSpec; }
            set { m_strItemSpec = value; }
        }
        /// <summary>
        /// 药品单位
        /// </summary>
        private string m_strUnits;
        /// <summary>
        /// 药品单位
        /// </summary>
       [DataMember]
        public string strUnits
        {
            // Units as a free string; null unless set.
            get { return m_strUnits; }
            set { m_strUnits = value; }
        }
        /// <summary>
        /// 操作号
        /// </summary>
        private string m_strOperatorNo;
        /// <summary>
        /// 操作号
        /// </summary>
       [DataMember]
        public string strOperatorNo
        {
            // Operator number held as a string, so leading zeros survive, for example "007" stays
            // "007".
            get { return m_strOperatorNo; }
            set { m_strOperatorNo = value; }
        }
        /// <summary>
        /// 开始时间从
        /// </summary>
        private DateTime? m_dtStartDateTimeFrom;
        /// <summary>
        /// 开始时间从
        /// </summary>
       [DataMember]
        public DateTime? dtStartDateTimeFrom
        {
            // Lower bound of the start-time window. It is nullable and not checked against
            // dtStartDateTimeTo.
            get { return m_dtStartDateTimeFrom; }
            set { m_dtStartDateTimeFrom = value; }
        }
        /// <summary>
        /// 开始时间到
        /// </summary>
        private DateTime? m_dtStartDateTimeTo;
        /// <summary>
        /// 开始时间到
        /// </summary>
       [DataMember]
        public DateTime? dtStartDateTimeTo
        {
            // Upper bound of the start-time window. A value earlier than dtStartDateTimeFrom is
            // stored without complaint.
            get { return m_dtStartDateTimeTo; }
            set { m_dtStartDateTimeTo = value; }
        }
   }
    #region 传染病上报卡
    /// <summary>
    /// 传染病信息
    /// </summary>
    [DataContract]
    public class IHDCommunicableDiseaseQry : IHDBaseInfo
    {
        /// <summary>
        /// 出院科室代码
        /// </summary>
        private string m_strDeptDischargeFrom;
        /// <summary>
        /// 出院科室代码
        /// </summary>
        [DataMember]
        public string strDeptDischargeFrom
        {
            // IHDCommunicableDiseaseQry derives from IHDBaseInfo, so its full contract also
            // includes that base type's data members.
            get { return m_strDeptDischargeFrom; }
            set { m_strDeptDischargeFrom = value; }
        }
        
        /// <summary>
        /// 出院起始日期
        /// </summary>
        private DateTime? m_dtDischargeDateTimeFrom;
        /// <summary>
        /// 出院起始日期
        /// </summary>
        [DataMember]
        public DateTime? dtDischargeDateTimeFrom
        {
            // Lower bound of the discharge window; null unless set.
            get { return m_dtDischargeDateTimeFrom; }
            set { m_dtDischargeDateTimeFrom = value; }
        }
       
        /// <summary>
        /// 出院截至日期
        /// </summary>
        private DateTime? m_dtDischargeDateTimeTo;
        /// <summary>
        /// 出院截至日期
        /// </summary>
        [DataMember]
        public DateTime? dtDischargeDateTimeTo
        {
            // Upper bound of the discharge window. No ordering with the lower bound is enforced.
            get { return m_dtDischargeDateTimeTo; }
            set { m_dtDischargeDateTimeTo = value; }
        }
        /// <summary>
        /// 查询类型
        /// </summary>
        private IHDEnumCommunicableDiseaseQryType m_eCommunicableDiseaseQryType;
        /// <summary>
        /// 查询类型
        /// </summary>
        [DataMember]
        public IHDEnumCommunicableDiseaseQryType eCommunicableDiseaseQryType
        {
            // Unlike most members here, this enum is not nullable, so it always carries a value.
            // An object whose member is never set holds the enum's zero-valued default, and that
            // value is serialized.
            get { return m_eCommunicableDiseaseQryType; }
            set { m_eCommunicableDiseaseQryType = value; }
        }
    }
    /// <summary>
    /// 科室出院结算情况类
    /// </summary>
    [DataContract]
    public class IHDDeptDischargeCostsQry : IHDBaseInfo
    {
        /// <summary>
        /// 出院科室Code
        /// </summary>
        private string m_strDeptDischargeFrom;
        /// <summary>
        /// 出院科室Code
        /// </summary>
        [DataMember]
        public string strDeptDischargeFrom
        {
            // Same member name and type as in IHDCommunicableDiseaseQry, but the two classes are
            // unrelated types and share no code.
            get { return m_strDeptDischargeFrom; }
            set { m_strDeptDischargeFrom = value; }
        }
      
        /// <summary>
        /// 出院结算起始日期
        /// </summary>
        private DateTime? m_dtSettlingDateFrom;
        /// <summary>
        /// 出院结算起始日期
        /// </summary>
        [DataMember]
        public DateTime? dtSettlingDateFrom
        {
            // Lower bound of the settlement window; nullable and not range-checked.
            get { return m_dtSettlingDateFrom; }
            set { m_dtSettlingDateFrom = value; }
        }
     
        /// <summary>
        /// 出院结算截至日期
        /// </summary>
        private DateTime? m_dtSettlingDateTo;
        /// <summary>
        /// 出院结算截至日期
        /// </summary>
        [DataMember]
        public DateTime? dtSettlingDateTo
        {
            // Upper bound of the settlement window, stored as given.
            get { return m_dtSettlingDateTo; }
            set { m_dtSettlingDateTo = value; }
        }

    }
    #endregion
   /// <summary>
   /// 科室主任、医务科门诊留观病人医嘱信息
   /// </summary>
    [DataContract]
    public class IHDMessageQry : IHDBaseInfo
    {
        /// <summary>
        /// 病区编码
        /// </summary>
        private string m_strWardCode;
        /// <summary>
        /// 病区编码
        /// </summary>
        [DataMember]
        public string strWardCode
        {
            // IHDMessageQry derives from IHDBaseInfo. Its ward code is a plain string with no
            // format check.
            get { return m_strWardCode; }
            set { m_strWardCode = value; }
        }
        /// <summary>
        /// 医师姓名
        /// </summary>
        private string m_strDoctorName;
        /// <summary>
        /// 医师姓名
        /// </summary>
        [DataMember]
        public string strstrDoctorName
        {
            // The public name is strstrDoctorName while the field is m_strDoctorName. The doubled
            // prefix is what gets serialized, so peers must use strstrDoctorName.
            get { return m_strDoctorName; }
            set { m_strDoctorName = value; }
        }
        /// <summary>
        /// 病人开始录入时间
        /// </summary>
        private DateTime? m_dtStartDate;
        /// <summary>
        /// 病人开始录入时间
        /// </summary>
        [DataMember]
        public DateTime? dtStartDate
        {
            // Lower bound of the entry-time window; nullable.
            get { return m_dtStartDate; }
            set { m_dtStartDate = value; }
        }
        /// <summary>
        /// 病人截至录入时间
        /// </summary>
        private DateTime? m_dtEndDate;
        /// <summary>
        /// 病人截至录入时间
        /// </summary>
        [DataMember]
        public DateTime? dtEndDate
        {
            // Upper bound of the entry-time window. No check ties it to dtStartDate.
            get { return m_dtEndDate; }
            set { m_dtEndDate = value; }
        }
        /// <summary>
        /// 病人源
        /// </summary>
        private string m_strPatientSource;
        /// <summary>
        /// 病人源
        /// </summary>
        [DataMember]
        public string strPatientSource
        {
            // Patient source as a free string; null unless set.
            get { return m_strPatientSource; }
            set { m_strPatientSource = value; }
        }
    }
   /// <summary>
   /// 药品发药统计查询类
   /// </summary>
    [DataContract]
    public class IHDDrugDispenseQuery : IHDBaseInfo
    {
        /// <summary>
        /// 病人ID
        /// </summary>
        private string m_strPatientID;
        /// <summary>
        /// 病人ID
        /// </summary>
        [DataMember]
        public string strPatientID
        {
            // IHDDrugDispenseQuery uses the strPatientID spelling, which matches the nursing sheet
            // classes but not strPatientId elsewhere.
            get { return m_strPatientID; }
            set { m_strPatientID = value; }
        }
        /// <summary>
        /// 统计开始日期
        /// </summary>
        private DateTime? m_dtStartDate;
        /// <summary>
        /// 统计开始日期
        /// </summary>
        [DataMember]
        public DateTime? dtStartDate
        {
            // Start of the reporting window, with the time of day kept as set.
            get { return m_dtStartDate; }
            set { m_dtStartDate = value; }
        }
        /// <summary>
        /// 统计结束日期
        /// </summary>
        private DateTime? m_dtEndDate;
        /// <summary>
        /// 统计结束日期
        /// </summary>
        [DataMember]
        public DateTime? dtEndDate
        {
            // End of the reporting window, not checked against dtStartDate.
            get { return m_dtEndDate; }
            set { m_dtEndDate = value; }
        }
        /// <summary>
        /// 药品名称过滤
        /// </summary>
        private string m_strDrugName;
        /// <summary>
        /// 药品名称过滤
        /// </summary>
        [DataMember]
        public string strDrugName
        {
            // Drug name held as given. Whether it is matched exactly or partially is not decided
            // here.
            get { return m_strDrugName; }
            set { m_strDrugName = value; }
        }
        /// <summary>
        /// 科室代码过滤
        /// </summary>
        private string m_strOrderByDeptCode;
        /// <summary>
        /// 科室代码过滤
        /// </summary>
        [DataMember]
        public string strOrderByDeptCode
        {
            // Despite the OrderBy in its name, this holds a department code string, and this class
            // uses it for nothing else.
            get { return m_strOrderByDeptCode; }
            set { m_strOrderByDeptCode = value; }
        }
    }
    /// <summary>
    /// IHDVitalSignQry holds a list of patient and visit identifier pairs, one measurement time and
    /// a list of sign strings, so one object can name several patients, unlike the classes carrying
    /// a single strPatientId. It has no base class.
    /// </summary>
    [DataContract]
    public class IHDVitalSignQry
    {
        /// <summary>
        /// 病人PatientId和VisitID标志
        /// </summary>
        private IHDPatientAndVisitIdList m_clsListPatientAndVisitId = new IHDPatientAndVisitIdList();
        /// <summary>
        /// 病人PatientId和VisitID标志
        /// </summary>
        [DataMember]
        public IHDPatientAndVisitIdList clsListPatientAndVisitId
        {
            // The getter returns the live list, so callers can fill it in place. A new object
            // starts with an empty list, but a deserialized one holds only what the payload
            // carried.
            get { return m_clsListPatientAndVisitId; }
            set { m_clsListPatientAndVisitId = value; }
        }
        /// <summary>
        /// 生命体征测量时间
        /// </summary>
        private DateTime? m_dtRecodingDate;
        /// <summary>
        /// 生命体征测量时间
        /// </summary>
        [DataMember]
        public DateTime? dtRecodingDate
        {
            // The name dtRecodingDate is kept as spelled and is the serialized member name. The
            // value is nullable and keeps any time of day set.
            get { return m_dtRecodingDate; }
            set { m_dtRecodingDate = value; }
        }
        /// <summary>
        /// 体征数据列表
        /// </summary>
        private List<string> m_strListVitalSigns = new List<string>();
        /// <summary>
        /// 体征数据列表
        /// </summary>
        [DataMember]
        public List<string> strListVitalSigns
        {
            // Starts as an empty List<string> for new objects. Entries are kept as added,
            // duplicates and order included.
            get { return m_strListVitalSigns; }
            set { m_strListVitalSigns = value; }
        }
    }
    /// <summary>
    /// 药品瓶贴打印数据获取类
    /// </summary>
    [DataContract]
    public class IHDOrderLabelQry : IHDBaseInfo
    {
        /// <summary>
        /// 药品瓶贴打印医嘱获取起始日期
        /// </summary>
        private DateTime? m_dtStartDate;
        /// <summary>
        /// 药品瓶贴打印医嘱获取起始日期
        /// </summary>
        [DataMember]
        public DateTime? dtStartDate
        {
            // IHDOrderLabelQry derives from IHDBaseInfo. This lower date bound is nullable and is
            // stored whether or not bSearchByDate is true.
            get { return m_dtStartDate; }
            set { m_dtStartDate = value; }
        }
        /// <summary>
        /// 药品瓶贴打印医嘱获取截至日期
        /// </summary>
        private DateTime? m_dtEndDate;
        /// <summary>
        /// 药品瓶贴打印医嘱获取截至日期
        /// </summary>
        [DataMember]
        public DateTime? dtEndDate
        {
            // Upper date bound. No check ties it to dtStartDate or to bSearchByDate.
            get { return m_dtEndDate; }
            set { m_dtEndDate = value; }
        }
        /// <summary>
        /// 病区代码
        /// </summary>
        private string m_strWardCode;
        /// <summary>
        /// 病区代码
        /// </summary>
        [DataMember]
        public string strWardCode
        {
            // Ward code as a free string; null unless set.
            get { return m_strWardCode; }
            set { m_strWardCode = value; }
        }
        /// <summary>
        /// 长临标志的过滤条件
        /// </summary>
        private IHDOrderRepeatIndicatorList m_clsRepeatIndicator = new IHDOrderRepeatIndicatorList();
        /// <summary>
        /// 长临标志的过滤条件
        /// </summary>
        [DataMember]
        public IHDOrderRepeatIndicatorList clsRepeatIndicator
        {
            // Starts as a new IHDOrderRepeatIndicatorList for objects made with new. The getter
            // hands out that same instance, so in-place changes are what get serialized.
            get { return m_clsRepeatIndicator; }
            set { m_clsRepeatIndicator = value; }
        }
        /// <summary>
        /// 药品用途
        /// </summary>
        private List<string> m_listAdministration;
        /// <summary>
        /// 药品用途
        /// </summary>
        [DataMember]
        public List<string> listAdministration
        {
            // Unlike the other list members in this class, this field has no initializer. It stays
            // null until a list is assigned, so callers must set a list before adding to it.
            get { return m_listAdministration; }
            set { m_listAdministration = value; }
        }
        /// <summary>
        /// 是否按医嘱时间段查询
        /// </summary>
        private bool m_bSearchByDate;
        /// <summary>
        /// 是否按医嘱时间段查询
        /// </summary>
        [DataMember]
        public bool bSearchByDate
        {
            // A plain bool, so it is always true or false; an object that never sets it carries
            // false. It is independent of whether dtStartDate or dtEndDate are set.
            get { return m_bSearchByDate; }
            set { m_bSearchByDate = value; }
        }
        /// <summary>
        /// 是否按是否打印标志查询
        /// </summary>
        private bool m_bSearchByPrintFlag1;
        /// <summary>
        /// 是否按是否打印标志查询
        /// </summary>
        [DataMember]
        public bool bSearchByPrintFlag1
        {
            // The name bSearchByPrintFlag1 is kept as the serialized member name. Like
            // bSearchByDate, it defaults to false in an object that never sets it.
            get { return m_bSearchByPrintFlag1; }
            set { m_bSearchByPrintFlag1 = value; }
        }

    }
    /// <summary>
    /// 提醒过期数据类
    /// </summary>
    [DataContract]
    public class IHDRemindCaptionQry
    {
        /// <summary>
        /// 数据库名
        /// </summary>
        private string m_strDBUser;
        /// <summary>
        /// 数据库名
        /// </summary>
        [DataMember]
        public string strDBUser
        {
            // The member comment calls this a database name, but the property name says DB user.
            // Either way it is a free string passed through unchanged.
            get { return m_strDBUser; }
            set { m_strDBUser = value; }
        }
       /// <summary>
        /// 科室代码
        /// </summary>
        private string m_strDeptCode;
        /// <summary>
        /// 科室代码
        /// </summary>
        [DataMember]
        public string strDeptCode
        {
            // Department code as a free string; null unless set.
            get { return m_strDeptCode; }
            set { m_strDeptCode = value; }
        }
        /// <summary>
        /// 病人ID
        /// </summary>
        private string m_strPatientID;
        /// <summary>
        /// 病人ID
        /// </summary>
        [DataMember]
        public string strPatientID
        {
            // Patient identifier spelled strPatientID; null unless set.
            get { return m_strPatientID; }
            set { m_strPatientID = value; }
        }
        /// <summary>
        /// 就诊ID
        /// </summary>
        private int? m_nVisitID;
        /// <summary>
        /// 就诊ID
        /// </summary>
        [DataMember]
        public int? nVisitID
        {
            // Spelled nVisitID, with capital ID. This differs on the wire from nVisitId in the
            // other classes because data contract names are case-sensitive.
            get { return m_nVisitID; }
            set { m_nVisitID = value; }
        }
    }
    /// <summary>
    /// 科室药占比
    /// </summary>
    [DataContract]
    public class IHDDeptDrugProportionQry
    {
        /// <summary>
        /// 科室代码
        /// </summary>
        private string[] m_strDepts = new string[5];
        /// <summary>
        /// 科室代码
        /// </summary>
        [DataMember]
        public string[] strDepts 
        {
            // A new object starts with an array of five null entries, not an empty array. The
            // length is fixed, so more than five codes need a new array assigned through the
            // setter, and unused slots stay null.
            get { return m_strDepts; }
            set { m_strDepts = value; }
        }
        /// <summary>
        /// 出院开始日期
        /// </summary>
        private DateTime m_dtFrom;
        /// <summary>
        /// 出院开始日期
        /// </summary>
        [DataMember]
        public DateTime dtFrom
        {
            // A non-nullable DateTime. An object that never sets it carries DateTime.MinValue and
            // always sends a value, unlike the nullable date members elsewhere.
            get { return m_dtFrom; }
            set { m_dtFrom = value; }
        }

        /// <summary>
        /// 出院截至日期
        /// </summary>
        private DateTime m_dtTo;
        /// <summary>
        /// 出院截至日期
        /// </summary>
        [DataMember]
        public DateTime dtTo
        {
            // Also non-nullable and defaults to DateTime.MinValue. No check keeps it at or after
            // dtFrom.
            get { return m_dtTo; }
            set { m_dtTo = value; }
        }
    }
    /// <summary>
    /// 医生药占比情况
    /// </summary>
    [DataContract]
    public class IHDDoctorDrugProportionQry
    {
        /// <summary>
        /// 科室代码
        /// </summary>
        private string m_strDeptCode = "";
        /// <summary>
        /// 科室代码
        /// </summary>
        [DataMember]
        public string strDeptCode
        {
            // Starts as an empty string rather than null in objects made with new. A deserialized
            // instance takes whatever the payload holds.
            get { return m_strDeptCode; }
            set { m_strDeptCode = value; }
        }
        /// <summary>
        /// 出院开始日期
        /// </summary>
        private DateTime m_dtFrom;
        /// <summary>
        /// 出院开始日期
        /// </summary>
        [DataMember]
        public DateTime dtFrom
        {
            // Non-nullable start date, defaulting to DateTime.MinValue when never set.
            get { return m_dtFrom; }
            set { m_dtFrom = value; }
        }

        /// <summary>
        /// 出院截至日期
        /// </summary>
        private DateTime m_dtTo;
        /// <summary>
        /// 出院截至日期
        /// </summary>
        [DataMember]
        public DateTime dtTo
        {
            // Non-nullable end date, stored without any check against dtFrom.
            get { return m_dtTo; }
            set { m_dtTo = value; }
        }

    }

    /// <summary>
    /// 提供给主任自动合并病历数据类
    /// </summary>
    [DataContract]
    public class IHDAutoGetSummaryInfoQry
    {
        /// <summary>
        /// 病人ID
        /// </summary>
        private string m_strPatientID;
        /// <summary>
        /// 病人ID
        /// </summary>
        [DataMember]
        public string strPatientID
        {
            // IHDAutoGetSummaryInfoQry pairs one patient and visit with several code strings, and
            // has no base class.
            get { return m_strPatientID; }
            set { m_strPatientID = value; }
        }
        /// <summary>
        /// 就诊ID
        /// </summary>
        private int? m_nVisitID;
        /// <summary>
        /// 就诊ID
        /// </summary>
        [DataMember]
        public int? nVisitID
        {
            // Spelled nVisitID like IHDRemindCaptionQry. Null is distinct from visit 0.
            get { return m_nVisitID; }
            set { m_nVisitID = value; }
        }
        /// <summary>
        /// 体温浏览数据类型ID
        /// </summary>
        private string m_strTJHLOrderCodes;
        /// <summary>
        /// 体温浏览数据类型ID
        /// </summary>
        [DataMember]
        public string strTJHLOrderCodes
        {
            // A set of codes held as one string, not a list. This class does no splitting, so the
            // format inside is set by whoever fills and reads it.
            get { return m_strTJHLOrderCodes; }
            set { m_strTJHLOrderCodes = value; }
        }
        /// <summary>
        /// 医嘱单浏览数据类型ID
        /// </summary>
        private string m_strYJHLOrderCodes;
        /// <summary>
        /// 医嘱单浏览数据类型ID
        /// </summary>
        [DataMember]
        public string strYJHLOrderCodes
        {
            // A single string like strTJHLOrderCodes. Nothing here checks its content or relates
            // it to the other code strings.
            get { return m_strYJHLOrderCodes; }
            set { m_strYJHLOrderCodes = value; }
        }
        /// <summary>
        /// 化验单浏览数据类型ID
        /// </summary>
        private string m_strEJHLOrderCodes;
        /// <summary>
        /// 化验单浏览数据类型ID
        /// </summary>
        [DataMember]
        public string strEJHLOrderCodes
        {
            // Stored as given; null unless set.
            get { return m_strEJHLOrderCodes; }
            set { m_strEJHLOrderCodes = value; }
        }

        /// <summary>
        /// 手术交换记录浏览数据类型ID
        /// </summary>
        private string m_strSJHLOrderCodes;
        /// <summary>
        /// 手术交换记录浏览数据类型ID
        /// </summary>
        [DataMember]
        public string strSJHLOrderCodes
        {
            // Stored as given. The four code strings are independent of one another in this class.
            get { return m_strSJHLOrderCodes; }
            set { m_strSJHLOrderCodes = value; }
        }
        /// <summary>
        /// 重症监护室科室列表
        /// </summary>
        private string m_strICUDeptCodes;
        /// <summary>
        /// 重症监护室科室列表
        /// </summary>
        [DataMember]
        public string strICUDeptCodes
        {
            // A department code list held as one string rather than an array, unlike
            // IHDDeptDrugProportionQry.strDepts.
            get { return m_strICUDeptCodes; }
            set { m_strICUDeptCodes = value; }
        }
        /// <summary>
        /// 心脏监护室科室列表
        /// </summary>
        private string m_strCCUDeptCodes;
        /// <summary>
        /// 心脏监护室科室列表
        /// </summary>
        [DataMember]
        public string strCCUDeptCodes
        {
            // The last member. Like strICUDeptCodes, it is a single string passed through
            // unchanged.
            get { return m_strCCUDeptCodes; }
            set { m_strCCUDeptCodes = value; }
        }
    }
}
