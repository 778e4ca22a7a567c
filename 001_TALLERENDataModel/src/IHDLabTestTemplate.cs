/*
 * Declares serializable data holders for lab-test templates, clinic items and exam templates, each
 * header class with a matching detail-row class, plus one collection class per item type. Every
 * class is a data contract whose public properties are [DataMember]s over private fields. Each
 * getter and setter stores and returns the value unchanged, so no validation, defaulting or
 * cross-field check happens here. Headers and detail rows share an ID property of the same name
 * and type, but nothing in these classes joins them. The code that fills the objects must match
 * rows to their header and keep paired fields consistent.
 */
using System;

using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// The attribute sets no Name or Namespace, so the contract name is the class name and its
    /// namespace is derived from TALLEREN.DataModel. Renaming the class or moving it to another
    /// namespace changes what the other end of the wire has to match.
    /// </summary>
    [DataContract]
    public class IHDLabTestTemplateMaster : IHDBaseInfo
    {
        /// <summary>
        /// Nullable, so null (no ID set) stays distinct from an ID of 0. The setter accepts either
        /// without a check.
        /// </summary>
        private long? m_lLabTestTemplateID;
        /// <summary>
        /// The element name is the property name exactly as written, prefix included.
        /// DataContractSerializer writes members in alphabetical order, not source order, so moving
        /// a property within the file leaves the XML unchanged, while renaming one breaks the
        /// exchange with data written under the old name.
        /// </summary>
        [DataMember]
        public long? lLabTestTemplateID
        {
            get
            {
                return this.m_lLabTestTemplateID;
            }
            set
            {
                this.m_lLabTestTemplateID = value;
            }
        }

        private string m_strLabTestTemplateName;
        [DataMember]
        public string strLabTestTemplateName
        {
            get
            {
                return this.m_strLabTestTemplateName;
            }
            set
            {
                this.m_strLabTestTemplateName = value;
            }
        }

        /// <summary>
        /// strCreateDept and strDeptName are two separate fields: setting one never changes the
        /// other, so both must be filled by the caller if both are needed.
        /// </summary>
        private string m_strCreateDept;
        [DataMember]
        public string strCreateDept
        {
            get
            {
                return this.m_strCreateDept;
            }
            set
            {
                this.m_strCreateDept = value;
            }
        }

        private string m_strDeptName;
        [DataMember]
        public string strDeptName
        {
            get
            {
                return this.m_strDeptName;
            }
            set
            {
                this.m_strDeptName = value;
            }
        }

        private string m_strCreateDoctor;
        [DataMember]
        public string strCreateDoctor
        {
            get
            {
                return this.m_strCreateDoctor;
            }
            set
            {
                this.m_strCreateDoctor = value;
            }
        }

        /// <summary>
        /// DataContractSerializer writes a DateTime together with its Kind, so a Utc, Local or
        /// Unspecified value produces different text for the same clock time. Null is written as a
        /// nil element rather than a default date.
        /// </summary>
        private DateTime? m_dtCreateDate;
        [DataMember]
        public DateTime? dtCreateDate
        {
            get
            {
                return this.m_dtCreateDate;
            }
            set
            {
                this.m_dtCreateDate = value;
            }
        }
    }

    /// <summary>
    /// Adds no members to IHDList. The attribute makes the serializer treat the type as a
    /// collection, which needs an enumerable base with an Add method. With no ItemName set, each
    /// element is written under the item type's contract name, IHDLabTestTemplateMaster.
    /// </summary>
    [CollectionDataContract]
    public class IHDLabTestTemplateMasterList : IHDList<IHDLabTestTemplateMaster>
    {

    }


    /// <summary>
    /// Besides the item's class, name and codes, this contract carries strPatientID, nVisitID,
    /// nOrderNo and nOrderSubNo. Each of these may be null independently, so an instance can hold
    /// item data with no patient fields set.
    /// </summary>
    [DataContract]
    public class IHDClinicItem : IHDBaseInfo
    {
        /// <summary>
        /// Null means no class is set. A non-null value is written by its enum member name, so
        /// renaming a member changes the data. Serializing a number that is not a defined member of
        /// IHDEnumClinicItemClass makes DataContractSerializer throw.
        /// </summary>
        private IHDEnumClinicItemClass? m_eClinicItemClass;
        [DataMember]
        public IHDEnumClinicItemClass? eClinicItemClass
        {
            get
            {
                return this.m_eClinicItemClass;
            }
            set
            {
                this.m_eClinicItemClass = value;
            }
        }


        private string m_strItemName;
        [DataMember]
        public string strItemName
        {
            get
            {
                return this.m_strItemName;
            }
            set
            {
                this.m_strItemName = value;
            }
        }

        private string m_strItemCode;
        [DataMember]
        public string strItemCode
        {
            get
            {
                return this.m_strItemCode;
            }
            set
            {
                this.m_strItemCode = value;
            }
        }


        /// <summary>
        /// strInputCode is kept apart from strItemCode; neither is derived from the other or
        /// checked here.
        /// </summary>
        private string m_strInputCode;
        [DataMember]
        public string strInputCode
        {
            get
            {
                return this.m_strInputCode;
            }
            set
            {
                this.m_strInputCode = value;
            }
        }

        /// <summary>
        /// Same rules as eClinicItemClass: null for unset, member name on the wire, and an
        /// undefined value fails at serialization.
        /// </summary>
        private IHDEnumStdIndicator? m_eStdIndicator;
        [DataMember]
        public IHDEnumStdIndicator? eStdIndicator
        {
            get
            {
                return this.m_eStdIndicator;
            }
            set
            {
                this.m_eStdIndicator = value;
            }
        }

        /// <summary>
        /// Spelled strPatientID here and in IHDOperation. Data member names are case-sensitive, so
        /// this element does not match the strPatientId member of IHDOutpatientInfo.
        /// </summary>
        private string m_strPatientID;
        [DataMember]
        public string strPatientID
        {
            get
            {
                return this.m_strPatientID;
            }
            set
            {
                this.m_strPatientID = value;
            }
        }

        private int? m_nVisitID;
        [DataMember]
        public int? nVisitID
        {
            get
            {
                return this.m_nVisitID;
            }
            set
            {
                this.m_nVisitID = value;
            }
        }

        /// <summary>
        /// nOrderNo and nOrderSubNo are separate nullable ints that nothing combines or orders
        /// here. A sub number can be set while nOrderNo is null.
        /// </summary>
        private int? m_nOrderNo;
        [DataMember]
        public int? nOrderNo
        {
            get
            {
                return this.m_nOrderNo;
            }
            set
            {
                this.m_nOrderNo = value;
            }
        }


        private int? m_nOrderSubNo;
        [DataMember]
        public int? nOrderSubNo
        {
            get
            {
                return this.m_nOrderSubNo;
            }
            set
            {
                this.m_nOrderSubNo = value;
            }
        }
    }

    /// <summary>
    /// Collection contract for IHDClinicItem with no members of its own; each element is written
    /// under the contract name IHDClinicItem.
    /// </summary>
    [CollectionDataContract]
    public class IHDClinicItemList : IHDList<IHDClinicItem>
    {

    }

    /// <summary>
    /// Holds no reference to a master object. Its lLabTestTemplateID has the same name and type as
    /// IHDLabTestTemplateMaster.lLabTestTemplateID, so rows are matched to a header only by
    /// comparing that value.
    /// </summary>
    [DataContract]
    public class IHDLabTestTemplateItem : IHDBaseInfo
    {
        private long? m_lLabTestTemplateID;
        [DataMember]
        public long? lLabTestTemplateID
        {
            get
            {
                return this.m_lLabTestTemplateID;
            }
            set
            {
                this.m_lLabTestTemplateID = value;
            }
        }

        /// <summary>
        /// Nullable, and nothing in this class checks that numbers are unique or sequential among
        /// the rows of one template.
        /// </summary>
        private int? m_nLabTestItemNo;
        [DataMember]
        public int? nLabTestItemNo
        {
            get
            {
                return this.m_nLabTestItemNo;
            }
            set
            {
                this.m_nLabTestItemNo = value;
            }
        }

        private string m_strLabTestItemCode;
        [DataMember]
        public string strLabTestItemCode
        {
            get
            {
                return this.m_strLabTestItemCode;
            }
            set
            {
                this.m_strLabTestItemCode = value;
            }
        }

        private string m_strLabTestItemName;
        [DataMember]
        public string strLabTestItemName
        {
            get
            {
                return this.m_strLabTestItemName;
            }
            set
            {
                this.m_strLabTestItemName = value;
            }
        }

        /// <summary>
        /// eChargeItemClass and strChargeItemCode are stored independently: setting the code does
        /// not set the class or check it against the class.
        /// </summary>
        private IHDEnumChargeItemClass? m_eChargeItemClass;
        [DataMember]
        public IHDEnumChargeItemClass? eChargeItemClass
        {
            get
            {
                return this.m_eChargeItemClass;
            }
            set
            {
                this.m_eChargeItemClass = value;
            }
        }

        private string m_strChargeItemCode;
        [DataMember]
        public string strChargeItemCode
        {
            get
            {
                return this.m_strChargeItemCode;
            }
            set
            {
                this.m_strChargeItemCode = value;
            }
        }
    }

    /// <summary>
    /// Collection contract for IHDLabTestTemplateItem; each element is written under that type's
    /// contract name.
    /// </summary>
    [CollectionDataContract]
    public class IHDLabTestTemplateItemList : IHDList<IHDLabTestTemplateItem>
    {

    }

    /// <summary>
    /// Repeats the creator fields of IHDLabTestTemplateMaster under the same property names and
    /// adds free-text request fields, urgency and performing department.
    /// </summary>
    [DataContract]
    public class IHDExamTemplate : IHDBaseInfo
    {
        private long? m_lExamTemplateID;
        [DataMember]
        public long? lExamTemplateID
        {
            get
            {
                return this.m_lExamTemplateID;
            }
            set
            {
                this.m_lExamTemplateID = value;
            }
        }

        private string m_strExamTemplateName;
        [DataMember]
        public string strExamTemplateName
        {
            get
            {
                return this.m_strExamTemplateName;
            }
            set
            {
                this.m_strExamTemplateName = value;
            }
        }

        /// <summary>
        /// strExamClassName is a plain string on the header. It is not compared with
        /// strExamSubclassName on IHDExamTemplateItem.
        /// </summary>
        private string m_strExamClassName;
        [DataMember]
        public string strExamClassName
        {
            get
            {
                return this.m_strExamClassName;
            }
            set
            {
                this.m_strExamClassName = value;
            }
        }

        private string m_strCreateDept;
        [DataMember]
        public string strCreateDept
        {
            get
            {
                return this.m_strCreateDept;
            }
            set
            {
                this.m_strCreateDept = value;
            }
        }

        private string m_strDeptName;
        [DataMember]
        public string strDeptName
        {
            get
            {
                return this.m_strDeptName;
            }
            set
            {
                this.m_strDeptName = value;
            }
        }

        private string m_strCreateDoctor;
        [DataMember]
        public string strCreateDoctor
        {
            get
            {
                return this.m_strCreateDoctor;
            }
            set
            {
                this.m_strCreateDoctor = value;
            }
        }

        private DateTime? m_dtCreateDate;
        [DataMember]
        public DateTime? dtCreateDate
        {
            get
            {
                return this.m_dtCreateDate;
            }
            set
            {
                this.m_dtCreateDate = value;
            }
        }

        /// <summary>
        /// The text fields from strExamReason to strRequireMemo get no trimming or length limit
        /// here. Null and an empty string are both kept as given and serialize differently: null as
        /// a nil element, empty as an empty element.
        /// </summary>
        private string m_strExamReason;
        [DataMember]
        public string strExamReason
        {
            get
            {
                return this.m_strExamReason;
            }
            set
            {
                this.m_strExamReason = value;
            }
        }

        private string m_strClinicSymptom;
        [DataMember]
        public string strClinicSymptom
        {
            get
            {
                return this.m_strClinicSymptom;
            }
            set
            {
                this.m_strClinicSymptom = value;
            }
        }

        private string m_strPhysicalSign;
        [DataMember]
        public string strPhysicalSign
        {
            get
            {
                return this.m_strPhysicalSign;
            }
            set
            {
                this.m_strPhysicalSign = value;
            }
        }

        private string m_strClinicDiagnose;
        [DataMember]
        public string strClinicDiagnose
        {
            get
            {
                return this.m_strClinicDiagnose;
            }
            set
            {
                this.m_strClinicDiagnose = value;
            }
        }

        private string m_strRelavantDiagnose;
        [DataMember]
        public string strRelavantDiagnose
        {
            get
            {
                return this.m_strRelavantDiagnose;
            }
            set
            {
                this.m_strRelavantDiagnose = value;
            }
        }

        private string m_strRelavantLabTest;
        [DataMember]
        public string strRelavantLabTest
        {
            get
            {
                return this.m_strRelavantLabTest;
            }
            set
            {
                this.m_strRelavantLabTest = value;
            }
        }

        private string m_strRequireMemo;
        [DataMember]
        public string strRequireMemo
        {
            get
            {
                return this.m_strRequireMemo;
            }
            set
            {
                this.m_strRequireMemo = value;
            }
        }

        /// <summary>
        /// Held as a plain long, not an enum, so any number is accepted; null means no urgency is
        /// set.
        /// </summary>
        private long? m_lUrgency;
        [DataMember]
        public long? lUrgency
        {
            get
            {
                return this.m_lUrgency;
            }
            set
            {
                this.m_lUrgency = value;
            }
        }

        /// <summary>
        /// strPerformDeptCode and strPerformDeptName are independent, so changing the code leaves a
        /// stale name unless both are set together.
        /// </summary>
        private string m_strPerformDeptCode;
        [DataMember]
        public string strPerformDeptCode
        {
            get
            {
                return this.m_strPerformDeptCode;
            }
            set
            {
                this.m_strPerformDeptCode = value;
            }
        }

        private string m_strPerformDeptName;
        [DataMember]
        public string strPerformDeptName
        {
            get
            {
                return this.m_strPerformDeptName;
            }
            set
            {
                this.m_strPerformDeptName = value;
            }
        }
    }

    /// <summary>
    /// Collection contract for IHDExamTemplate with no members of its own.
    /// </summary>
    [CollectionDataContract]
    public class IHDExamTemplateList : IHDList<IHDExamTemplate>
    {

    }

    /// <summary>
    /// Links to its header only through lExamTemplateID, matched by value against
    /// IHDExamTemplate.lExamTemplateID.
    /// </summary>
    [DataContract]
    public class IHDExamTemplateItem : IHDBaseInfo
    {
        private long? m_lExamTemplateID;
        [DataMember]
        public long? lExamTemplateID
        {
            get
            {
                return this.m_lExamTemplateID;
            }
            set
            {
                this.m_lExamTemplateID = value;
            }
        }

        /// <summary>
        /// Nullable, with no uniqueness or ordering rule among the rows sharing one
        /// lExamTemplateID.
        /// </summary>
        private int? m_nExamItemNo;
        [DataMember]
        public int? nExamItemNo
        {
            get
            {
                return this.m_nExamItemNo;
            }
            set
            {
                this.m_nExamItemNo = value;
            }
        }

        private string m_strExamItemCode;
        [DataMember]
        public string strExamItemCode
        {
            get
            {
                return this.m_strExamItemCode;
            }
            set
            {
                this.m_strExamItemCode = value;
            }
        }

        private string m_strExamItemName;
        [DataMember]
        public string strExamItemName
        {
            get
            {
                return this.m_strExamItemName;
            }
            set
            {
                this.m_strExamItemName = value;
            }
        }

        private string m_strExamSubclassName;
        [DataMember]
        public string strExamSubclassName
        {
            get
            {
                return this.m_strExamSubclassName;
            }
            set
            {
                this.m_strExamSubclassName = value;
            }
        }
    }

    /// <summary>
    /// Collection contract for IHDExamTemplateItem; each element is written under that type's
    /// contract name.
    /// </summary>
    [CollectionDataContract]
    public class IHDExamTemplateItemList : IHDList<IHDExamTemplateItem>
    {

    }

    /// <summary>
    /// Collection contract over IHDBasicMRInfo with no members of its own; elements take the item
    /// type's contract name.
    /// </summary>
    [CollectionDataContract]
    public class IHDBasicMRInfoList : IHDList<IHDBasicMRInfo>
    {

    }

    /// <summary>
    /// Collection contract over IHDMRInfo, built the same way as the other list classes here.
    /// </summary>
    [CollectionDataContract]
    public class IHDMRInfoList : IHDList<IHDMRInfo>
    {

    }
}
