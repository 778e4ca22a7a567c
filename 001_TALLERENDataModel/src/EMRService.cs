/*
 * Defines the serializable records and list types that carry data such as stock filters,
 * code-table entries, item prices, medicine costs, pre-discharge patients and inpatient bill
 * lines. Each record class keeps its values in private fields behind [DataMember] properties whose
 * getters and setters do nothing but read and write the field, so there is no logic, shared state
 * or required call order. Every value type is nullable, so "not supplied" is carried as null
 * rather than as zero or a default date. Each list class only names IHDList<T> for one record type
 * under [CollectionDataContract], so a collection of that record serializes under its own contract
 * name.
 */
namespace TALLEREN.DataModel
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// IHDDrugStockQry does not derive from IHDBaseInfo, so its contract is only the six members
    /// below. Storage and drug code each appear in a single-value form and a list form side by
    /// side, and nothing in the class links the two forms, so a caller may fill either one, both or
    /// neither.
    /// </summary>
    [DataContract]
    public class IHDDrugStockQry
    {
        /// <summary>
        /// Stays null until set. No default storage value is filled in.
        /// </summary>
        private string m_strStorage;
        /// <summary>
        /// An instance built through its constructor starts with an empty list, so callers can Add
        /// without a null check. DataContractSerializer does not run field initializers when it
        /// builds the object, so a message without this element leaves the list null.
        /// </summary>
        private List<string> m_strListStorage = new List<string>();
        private string m_strDrugCode;
        /// <summary>
        /// Nullable so that "not given" stays distinct from 0. [DataMember] defaults to IsRequired
        /// = false, so a missing element simply leaves this null.
        /// </summary>
        private int? m_nSupplyIndicator;
        private string m_strDrugSpecAndFirmID;
        /// <summary>
        /// Same rule as the storage list: empty after construction, but null after deserialization
        /// if the message lacks the element.
        /// </summary>
        private List<string> m_strListDrugCode = new List<string>();

        /// <summary>
        /// With no Name given, the element takes the property name exactly, here strStorage.
        /// Renaming the property changes the wire name and breaks peers that still use the old one.
        /// </summary>
        [DataMember]
        public string strStorage
        {
            get
            {
                return this.m_strStorage;
            }
            // Deserialization assigns DataMember properties through their setters, so any check
            // added here would also run on incoming messages.
            set
            {
                this.m_strStorage = value;
            }
        }

        /// <summary>
        /// The setter stores the caller's list reference as it is, so later changes the caller
        /// makes to that list show through this property, and assigning null is accepted.
        /// </summary>
        [DataMember]
        public List<string> strListStorage
        {
            get
            {
                return this.m_strListStorage;
            }
            set
            {
                this.m_strListStorage = value;
            }
        }

        [DataMember]
        public string strDrugCode
        {
            get
            {
                return this.m_strDrugCode;
            }
            set
            {
                this.m_strDrugCode = value;
            }
        }

        /// <summary>
        /// Plain nullable int with no range check. Null and 0 are different values on the wire.
        /// </summary>
        [DataMember]
        public int? nSupplyIndicator
        {
            get
            {
                return this.m_nSupplyIndicator;
            }
            set
            {
                this.m_nSupplyIndicator = value;
            }
        }

        [DataMember]
        public string strDrugSpecAndFirmID
        {
            get
            {
                return this.m_strDrugSpecAndFirmID;
            }
            set
            {
                this.m_strDrugSpecAndFirmID = value;
            }
        }

        /// <summary>
        /// Like strListStorage, the setter keeps the reference it is given rather than copying the
        /// items.
        /// </summary>
        [DataMember]
        public List<string> strListDrugCode
        {
            get
            {
                return this.m_strListDrugCode;
            }
            set
            {
                this.m_strListDrugCode = value;
            }
        }
    }

    /// <summary>
    /// This class has two independent strings and no base class. Any mix of null and filled values
    /// is accepted, because nothing here validates them against each other.
    /// </summary>
    [DataContract]
    public class IHDExamApplyAssistQry
    {
        private string m_strExamClass;
        private string m_strExamSubClass;

        [DataMember]
        public string strExamClass
        {
            get
            {
                return this.m_strExamClass;
            }
            set
            {
                this.m_strExamClass = value;
            }
        }

        [DataMember]
        public string strExamSubClass
        {
            get
            {
                return this.m_strExamSubClass;
            }
            set
            {
                this.m_strExamSubClass = value;
            }
        }
    }

    /// <summary>
    /// [CollectionDataContract] makes the serializer write this type as a sequence of items rather
    /// than as an object with members. That works only if IHDList&lt;T&gt; is a collection type
    /// with an Add method, otherwise the serializer throws InvalidDataContractException. A named
    /// subclass gives a fixed contract name instead of a generated generic one.
    /// </summary>
    [CollectionDataContract]
    public class IHDExamApplyAssistQryList : IHDList<IHDExamApplyAssistQry>
    {
    }

    /// <summary>
    /// The contract name comes from the class name, so this list goes on the wire as
    /// IHDActQueryList even though its item type is named IHDActQry.
    /// </summary>
    [CollectionDataContract]
    public class IHDActQueryList : IHDList<IHDActQry>
    {
    }

    /// <summary>
    /// This is an empty subclass with no members of its own. All of its behaviour comes from
    /// IHDList&lt;IHDVitalSignsRecQry&gt;.
    /// </summary>
    [CollectionDataContract]
    public class IHDVitalSignsRecQryList : IHDList<IHDVitalSignsRecQry>
    {
    }

    [CollectionDataContract]
    public class IHDPrescsQryList : IHDList<IHDPrescsQry>
    {
    }

    [CollectionDataContract]
    public class IHDRemindCaptionQryList : IHDList<IHDRemindCaptionQry>
    {
    }

    [CollectionDataContract]
    public class IHDPatientQryList : IHDList<IHDPatientQry>
    {
    }

    [CollectionDataContract]
    public class IHDExistOrderQryList : IHDList<IHDExistOrderQry>
    {
    }

    /// <summary>
    /// Shape shared by IHDDiagComp, IHDMRValue, IHDMRQuality, IHDAnaesthesia, IHDWoundGrade,
    /// IHDHeal, IHDTreatingResult and IHDDiagCorr: a serial number, a one-character code, a display
    /// name and an input code. Any data members IHDBaseInfo declares are serialized before these,
    /// because the serializer writes base-type members first.
    /// </summary>
    [DataContract]
    public class IHDDiagComp : IHDBaseInfo
    {
        private int? m_nSerialNO;
        /// <summary>
        /// As a char? the code holds exactly one UTF-16 character, so a code of two or more
        /// characters cannot be stored here. Null means no code was given.
        /// </summary>
        private char? m_chDiagCompGroupCode;
        private string m_strDiagCompGroupName;
        private string m_strInputCode;

        /// <summary>
        /// Without Order, members are written in ordinal name order: chDiagCompGroupCode,
        /// nSerialNO, strDiagCompGroupName, strInputCode. Adding a member such as "dX" would place
        /// it between the first two.
        /// </summary>
        [DataMember]
        public int? nSerialNO
        {
            get
            {
                return this.m_nSerialNO;
            }
            set
            {
                this.m_nSerialNO = value;
            }
        }

        [DataMember]
        public char? chDiagCompGroupCode
        {
            get
            {
                return this.m_chDiagCompGroupCode;
            }
            set
            {
                this.m_chDiagCompGroupCode = value;
            }
        }

        [DataMember]
        public string strDiagCompGroupName
        {
            get
            {
                return this.m_strDiagCompGroupName;
            }
            set
            {
                this.m_strDiagCompGroupName = value;
            }
        }

        /// <summary>
        /// This is free text with no format or length enforced here. It is carried alongside the
        /// name, not derived from it.
        /// </summary>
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
    }

    /// <summary>
    /// Collection contract for IHDDiagComp items. It adds nothing beyond
    /// IHDList&lt;IHDDiagComp&gt;.
    /// </summary>
    [CollectionDataContract]
    public class IHDDiagCompList : IHDList<IHDDiagComp>
    {
    }

    /// <summary>
    /// Same four-member shape as IHDDiagComp, under its own contract name, so the two types cannot
    /// be substituted for each other when deserializing.
    /// </summary>
    [DataContract]
    public class IHDMRValue : IHDBaseInfo
    {
        private int? m_nSerialNO;
        private char? m_chMRValueCode;
        private string m_strMrValueName;
        private string m_strInputCode;

        [DataMember]
        public int? nSerialNO
        {
            get
            {
                return this.m_nSerialNO;
            }
            set
            {
                this.m_nSerialNO = value;
            }
        }

        [DataMember]
        public char? chMRValueCode
        {
            get
            {
                return this.m_chMRValueCode;
            }
            set
            {
                this.m_chMRValueCode = value;
            }
        }

        /// <summary>
        /// The property is spelled strMrValueName, with a lowercase r, while the code member is
        /// chMRValueCode. Element names are case-sensitive, so peers must use exactly this
        /// spelling.
        /// </summary>
        [DataMember]
        public string strMrValueName
        {
            get
            {
                return this.m_strMrValueName;
            }
            set
            {
                this.m_strMrValueName = value;
            }
        }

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
    }

    [CollectionDataContract]
    public class IHDMRValueList : IHDList<IHDMRValue>
    {
    }

    /// <summary>
    /// Same code-table shape. Its members are written in the order chQualityCode, nSerialNO,
    /// strQualityName, strInputCode.
    /// </summary>
    [DataContract]
    public class IHDMRQuality : IHDBaseInfo
    {
        private int? m_nSerialNO;
        private char? m_chQualityCode;
        private string m_strQualityName;
        private string m_strInputCode;

        [DataMember]
        public int? nSerialNO
        {
            get
            {
                return this.m_nSerialNO;
            }
            set
            {
                this.m_nSerialNO = value;
            }
        }

        [DataMember]
        public char? chQualityCode
        {
            get
            {
                return this.m_chQualityCode;
            }
            set
            {
                this.m_chQualityCode = value;
            }
        }

        [DataMember]
        public string strQualityName
        {
            get
            {
                return this.m_strQualityName;
            }
            set
            {
                this.m_strQualityName = value;
            }
        }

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
    }

    [CollectionDataContract]
    public class IHDMRQualityList : IHDList<IHDMRQuality>
    {
    }

    /// <summary>
    /// Same code-table shape as the classes above, differing only in member names.
    /// </summary>
    [DataContract]
    public class IHDAnaesthesia : IHDBaseInfo
    {
        private int? m_nSerialNO;
        private char? m_chAnaesthesiaCode;
        private string m_strAnaestheisaName;
        private string m_strInputCode;

        [DataMember]
        public int? nSerialNO
        {
            get
            {
                return this.m_nSerialNO;
            }
            set
            {
                this.m_nSerialNO = value;
            }
        }

        [DataMember]
        public char? chAnaesthesiaCode
        {
            get
            {
                return this.m_chAnaesthesiaCode;
            }
            set
            {
                this.m_chAnaesthesiaCode = value;
            }
        }

        /// <summary>
        /// The wire name comes from this property, strAnaesthesiaName, because [DataMember] sits on
        /// the property. The differently spelled backing field is never serialized, so renaming it
        /// has no effect on messages.
        /// </summary>
        [DataMember]
        public string strAnaesthesiaName
        {
            get
            {
                return this.m_strAnaestheisaName;
            }
            set
            {
                this.m_strAnaestheisaName = value;
            }
        }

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
    }

    [CollectionDataContract]
    public class IHDAnaesthesiaList : IHDList<IHDAnaesthesia>
    {
    }

    /// <summary>
    /// Same code-table shape. The one-character code limit applies to chWoundGradeCode as well.
    /// </summary>
    [DataContract]
    public class IHDWoundGrade : IHDBaseInfo
    {
        private int? m_nSerialNO;
        private char? m_chWoundGradeCode;
        private string m_strWoundGradeName;
        private string m_strInputCode;

        [DataMember]
        public int? nSerialNO
        {
            get
            {
                return this.m_nSerialNO;
            }
            set
            {
                this.m_nSerialNO = value;
            }
        }

        [DataMember]
        public char? chWoundGradeCode
        {
            get
            {
                return this.m_chWoundGradeCode;
            }
            set
            {
                this.m_chWoundGradeCode = value;
            }
        }

        [DataMember]
        public string strWoundGradeName
        {
            get
            {
                return this.m_strWoundGradeName;
            }
            set
            {
                this.m_strWoundGradeName = value;
            }
        }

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
    }

    [CollectionDataContract]
    public class IHDWoundGradeList : IHDList<IHDWoundGrade>
    {
    }

    /// <summary>
    /// Same code-table shape as IHDDiagComp, serialized as its own contract.
    /// </summary>
    [DataContract]
    public class IHDHeal : IHDBaseInfo
    {
        private int? m_nSerialNO;
        private char? m_chHealCode;
        private string m_strHealName;
        private string m_strInputCode;

        [DataMember]
        public int? nSerialNO
        {
            get
            {
                return this.m_nSerialNO;
            }
            set
            {
                this.m_nSerialNO = value;
            }
        }

        [DataMember]
        public char? chHealCode
        {
            get
            {
                return this.m_chHealCode;
            }
            set
            {
                this.m_chHealCode = value;
            }
        }

        [DataMember]
        public string strHealName
        {
            get
            {
                return this.m_strHealName;
            }
            set
            {
                this.m_strHealName = value;
            }
        }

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
    }

    [CollectionDataContract]
    public class IHDHealList : IHDList<IHDHeal>
    {
    }

    /// <summary>
    /// Same code-table shape, with a one-character chTreatingResultCode and free-text name and
    /// input code.
    /// </summary>
    [DataContract]
    public class IHDTreatingResult : IHDBaseInfo
    {
        private int? m_nSerialNO;
        private char? m_chTreatingResultCode;
        private string m_strTreatingResultName;
        private string m_strInputCode;

        [DataMember]
        public int? nSerialNO
        {
            get
            {
                return this.m_nSerialNO;
            }
            set
            {
                this.m_nSerialNO = value;
            }
        }

        [DataMember]
        public char? chTreatingResultCode
        {
            get
            {
                return this.m_chTreatingResultCode;
            }
            set
            {
                this.m_chTreatingResultCode = value;
            }
        }

        [DataMember]
        public string strTreatingResultName
        {
            get
            {
                return this.m_strTreatingResultName;
            }
            set
            {
                this.m_strTreatingResultName = value;
            }
        }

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
    }

    [CollectionDataContract]
    public class IHDTreatingResultList : IHDList<IHDTreatingResult>
    {
    }

    /// <summary>
    /// Same code-table shape again. Its members are written in the order chDiagCorrCode, nSerialNO,
    /// strDiagCorrName, strInputCode.
    /// </summary>
    [DataContract]
    public class IHDDiagCorr : IHDBaseInfo
    {
        private int? m_nSerialNO;
        private char? m_chDiagCorrCode;
        private string m_strDiagCorrName;
        private string m_strInputCode;

        [DataMember]
        public int? nSerialNO
        {
            get
            {
                return this.m_nSerialNO;
            }
            set
            {
                this.m_nSerialNO = value;
            }
        }

        [DataMember]
        public char? chDiagCorrCode
        {
            get
            {
                return this.m_chDiagCorrCode;
            }
            set
            {
                this.m_chDiagCorrCode = value;
            }
        }

        [DataMember]
        public string strDiagCorrName
        {
            get
            {
                return this.m_strDiagCorrName;
            }
            set
            {
                this.m_strDiagCorrName = value;
            }
        }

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
    }

    [CollectionDataContract]
    public class IHDDiagCorrList : IHDList<IHDDiagCorr>
    {
    }

    /// <summary>
    /// This record has 15 independent members: item description and charge class, patient, visit
    /// and order keys, dosage figures, and a storage string. None of them is computed from another,
    /// so a caller must fill each one it needs.
    /// </summary>
    [DataContract]
    public class IHDClinicItemPrice : IHDBaseInfo
    {
        private string m_strPriceItemName;
        private string m_strChargeItemClass;
        private string m_strChargeItemSpec;
        private string m_strChargeItemCode;
        private string m_strUnits;
        /// <summary>
        /// Being an int?, this holds only whole numbers. A fractional quantity cannot be carried
        /// here, unlike dAmount in IHDInpBillDetail, which is a double?.
        /// </summary>
        private int? m_nAmounts;
        private string m_strPatientID;
        private int? m_nVisitID;
        /// <summary>
        /// The order number and sub-number are separate nullable ints. Nothing here forces
        /// nOrderSubNo to be null when nOrderNo is null.
        /// </summary>
        private int? m_nOrderNo;
        private int? m_nOrderSubNo;
        private string m_strDosageUnits;
        /// <summary>
        /// A double? can hold fractional doses such as 0.5. Null is kept distinct from 0.0.
        /// </summary>
        private double? m_dDosePerUnits;
        private string m_strDrugUnits;
        private string m_strItemSpec;
        /// <summary>
        /// This shares its name with IHDDrugStockQry.strStorage but is a separate member of a
        /// separate contract. Nothing copies values between the two.
        /// </summary>
        private string m_strStorage;

        [DataMember]
        public string strPriceItemName
        {
            get
            {
                return this.m_strPriceItemName;
            }
            set
            {
                this.m_strPriceItemName = value;
            }
        }

        [DataMember]
        public string strChargeItemClass
        {
            get
            {
                return this.m_strChargeItemClass;
            }
            set
            {
                this.m_strChargeItemClass = value;
            }
        }

        [DataMember]
        public string strChargeItemSpec
        {
            get
            {
                return this.m_strChargeItemSpec;
            }
            set
            {
                this.m_strChargeItemSpec = value;
            }
        }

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

        [DataMember]
        public string strUnits
        {
            get
            {
                return this.m_strUnits;
            }
            set
            {
                this.m_strUnits = value;
            }
        }

        [DataMember]
        public int? nAmounts
        {
            get
            {
                return this.m_nAmounts;
            }
            set
            {
                this.m_nAmounts = value;
            }
        }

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

        [DataMember]
        public string strDosageUnits
        {
            get
            {
                return this.m_strDosageUnits;
            }
            set
            {
                this.m_strDosageUnits = value;
            }
        }

        [DataMember]
        public double? dDosePerUnits
        {
            get
            {
                return this.m_dDosePerUnits;
            }
            set
            {
                this.m_dDosePerUnits = value;
            }
        }

        [DataMember]
        public string strDrugUnits
        {
            get
            {
                return this.m_strDrugUnits;
            }
            set
            {
                this.m_strDrugUnits = value;
            }
        }

        [DataMember]
        public string strItemSpec
        {
            get
            {
                return this.m_strItemSpec;
            }
            set
            {
                this.m_strItemSpec = value;
            }
        }

        [DataMember]
        public string strStorage
        {
            get
            {
                return this.m_strStorage;
            }
            set
            {
                this.m_strStorage = value;
            }
        }
    }

    /// <summary>
    /// Collection contract for IHDClinicItemPrice records. Its item order is whatever order
    /// IHDList&lt;T&gt; keeps.
    /// </summary>
    [CollectionDataContract]
    public class IHDClinicItemPriceList : IHDList<IHDClinicItemPrice>
    {
    }

    /// <summary>
    /// Unlike the price record, this one carries its item class as an enum rather than a string. It
    /// keeps drug spec and firm ID as two separate strings, whereas IHDDrugStockQry has a single
    /// strDrugSpecAndFirmID.
    /// </summary>
    [DataContract]
    public class IHDMedicineCost : IHDBaseInfo
    {
        /// <summary>
        /// By default DataContractSerializer writes an enum by member name, not by number. Renaming
        /// a member of IHDEnumClinicItemClass therefore changes what goes on the wire, and a value
        /// with no matching name cannot be serialized.
        /// </summary>
        private IHDEnumClinicItemClass? m_eClinicItemClass;
        /// <summary>
        /// Whole-number amount. Note the singular name here against nAmounts in IHDClinicItemPrice:
        /// the element names differ, so the two cannot be mapped to each other automatically.
        /// </summary>
        private int? m_nAmount;
        private string m_strPriceItemName;
        private string m_strDrugSpec;
        private string m_strFirmID;
        private string m_strUnits;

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

        [DataMember]
        public int? nAmount
        {
            get
            {
                return this.m_nAmount;
            }
            set
            {
                this.m_nAmount = value;
            }
        }

        [DataMember]
        public string strPriceItemName
        {
            get
            {
                return this.m_strPriceItemName;
            }
            set
            {
                this.m_strPriceItemName = value;
            }
        }

        [DataMember]
        public string strDrugSpec
        {
            get
            {
                return this.m_strDrugSpec;
            }
            set
            {
                this.m_strDrugSpec = value;
            }
        }

        [DataMember]
        public string strFirmID
        {
            get
            {
                return this.m_strFirmID;
            }
            set
            {
                this.m_strFirmID = value;
            }
        }

        [DataMember]
        public string strUnits
        {
            get
            {
                return this.m_strUnits;
            }
            set
            {
                this.m_strUnits = value;
            }
        }
    }

    [CollectionDataContract]
    public class IHDMedicineCostList : IHDList<IHDMedicineCost>
    {
    }

    /// <summary>
    /// Nine independent patient and bed values. Nothing checks that the expected discharge date
    /// falls after the admission date.
    /// </summary>
    [DataContract]
    public class IHDPreDischargePat : IHDBaseInfo
    {
        /// <summary>
        /// The numeric bed number and the string bed label are stored separately, and nothing keeps
        /// them consistent with each other.
        /// </summary>
        private int? m_nBedNo;
        /// <summary>
        /// DataContractSerializer writes a DateTime with its Kind: Utc gets a Z, Local gets the
        /// sender's offset, and Unspecified gets no zone. A Local value read on a machine in
        /// another zone is converted to that machine's local time.
        /// </summary>
        private DateTime? m_dtDischargeDateExpected;
        private string m_strName;
        private string m_strSex;
        private string m_strDiagnosis;
        /// <summary>
        /// Same date rules as the expected discharge date. The time portion is kept as well.
        /// </summary>
        private DateTime? m_dtAdmissionDatetime;
        private DateTime? m_dtCreateDatetime;
        private string m_strPatientID;
        private string m_strBedLabel;

        [DataMember]
        public int? nBedNo
        {
            get
            {
                return this.m_nBedNo;
            }
            set
            {
                this.m_nBedNo = value;
            }
        }

        [DataMember]
        public DateTime? dtDischargeDateExpected
        {
            get
            {
                return this.m_dtDischargeDateExpected;
            }
            set
            {
                this.m_dtDischargeDateExpected = value;
            }
        }

        [DataMember]
        public string strName
        {
            get
            {
                return this.m_strName;
            }
            set
            {
                this.m_strName = value;
            }
        }

        [DataMember]
        public string strSex
        {
            get
            {
                return this.m_strSex;
            }
            set
            {
                this.m_strSex = value;
            }
        }

        [DataMember]
        public string strDiagnosis
        {
            get
            {
                return this.m_strDiagnosis;
            }
            set
            {
                this.m_strDiagnosis = value;
            }
        }

        [DataMember]
        public DateTime? dtAdmissionDatetime
        {
            get
            {
                return this.m_dtAdmissionDatetime;
            }
            set
            {
                this.m_dtAdmissionDatetime = value;
            }
        }

        [DataMember]
        public DateTime? dtCreateDatetime
        {
            get
            {
                return this.m_dtCreateDatetime;
            }
            set
            {
                this.m_dtCreateDatetime = value;
            }
        }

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

        [DataMember]
        public string strBedLabel
        {
            get
            {
                return this.m_strBedLabel;
            }
            set
            {
                this.m_strBedLabel = value;
            }
        }
    }

    [CollectionDataContract]
    public class IHDPreDischargePatList : IHDList<IHDPreDischargePat>
    {
    }

    /// <summary>
    /// This carries three of the values found in IHDPreDischargePat. The date property here is
    /// named dtDischargedDateExpected, with an extra "d", so its element name differs from
    /// IHDPreDischargePat.dtDischargeDateExpected, and copying between the two must map it by hand.
    /// </summary>
    [DataContract]
    public class IHDBasicPreDischargePat : IHDBaseInfo
    {
        private DateTime? m_dtDischargedDateExpected;
        private DateTime? m_dtCreateDatetime;
        private string m_strPatientID;

        [DataMember]
        public DateTime? dtDischargedDateExpected
        {
            get
            {
                return this.m_dtDischargedDateExpected;
            }
            set
            {
                this.m_dtDischargedDateExpected = value;
            }
        }

        [DataMember]
        public DateTime? dtCreateDatetime
        {
            get
            {
                return this.m_dtCreateDatetime;
            }
            set
            {
                this.m_dtCreateDatetime = value;
            }
        }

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
    }

    /// <summary>
    /// Collection contract for the three-member records above. It is separate from
    /// IHDPreDischargePatList, so the two list types are not interchangeable.
    /// </summary>
    [CollectionDataContract]
    public class IHDBasicPreDischargePatList : IHDList<IHDBasicPreDischargePat>
    {
    }

    /// <summary>
    /// This class uses the IHB prefix rather than IHD, and a string code instead of a char?. Its
    /// serial member is nSerialNo, with a lowercase o, unlike nSerialNO in the code-table classes,
    /// and element names are case-sensitive.
    /// </summary>
    [DataContract]
    public class IHBillUnits : IHDBaseInfo
    {
        private int? m_nSerialNo;
        /// <summary>
        /// As a string, the code has no one-character limit here, unlike the char? codes in the
        /// code-table classes.
        /// </summary>
        private string m_strBillUnitsCode;
        private string m_strBillUnitsName;
        private string m_strInputCode;

        /// <summary>
        /// Members are written in the order nSerialNo, strBillUnitsCode, strBillUnitsName,
        /// strInputCode, because "strB" sorts before "strI".
        /// </summary>
        [DataMember]
        public int? nSerialNo
        {
            get
            {
                return this.m_nSerialNo;
            }
            set
            {
                this.m_nSerialNo = value;
            }
        }

        [DataMember]
        public string strBillUnitsCode
        {
            get
            {
                return this.m_strBillUnitsCode;
            }
            set
            {
                this.m_strBillUnitsCode = value;
            }
        }

        [DataMember]
        public string strBillUnitsName
        {
            get
            {
                return this.m_strBillUnitsName;
            }
            set
            {
                this.m_strBillUnitsName = value;
            }
        }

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
    }

    /// <summary>
    /// Collection contract for IHBillUnits items, named IHBillUnitsList on the wire.
    /// </summary>
    [CollectionDataContract]
    public class IHBillUnitsList : IHDList<IHBillUnits>
    {
    }

    /// <summary>
    /// This line record has 20 independent members. Nothing here computes or checks any relation
    /// between dAmount, dCharges, dCosts and dSpecialCharges, so each value arrives exactly as the
    /// sender set it.
    /// </summary>
    [DataContract]
    public class IHDInpBillDetail : IHDBaseInfo
    {
        /// <summary>
        /// This is spelled strPatientId, while IHDClinicItemPrice uses strPatientID. Because
        /// element names are case-sensitive, the two members do not match by name.
        /// </summary>
        private string m_strPatientId;
        private int? m_nVisitId;
        /// <summary>
        /// The item number is nullable. Nothing in this class makes it unique within a visit.
        /// </summary>
        private int? m_nItemNo;
        /// <summary>
        /// This uses IHDEnumChargeItemClass, a different enum from the IHDEnumClinicItemClass in
        /// IHDMedicineCost. It is written by member name by default, so enum renames change the
        /// contract.
        /// </summary>
        private IHDEnumChargeItemClass? m_eChargeItemClass;
        private string m_strItemCode;
        private string m_strItemName;
        private string m_strItemSpec;
        /// <summary>
        /// A double?, so fractional quantities such as 1.5 are carried, unlike the int? amounts in
        /// the price and cost records.
        /// </summary>
        private double? m_dAmount;
        private string m_strUnits;
        /// <summary>
        /// The ordering and performing values travel alongside strOrderedByName and
        /// strPerformedByName. Nothing keeps each value and its name in step.
        /// </summary>
        private string m_strOrderedBy;
        private string m_strPerformedBy;
        /// <summary>
        /// Nullable so that a missing charge stays null rather than reading as 0.0.
        /// </summary>
        private double? m_dCharges;
        private double? m_dCosts;
        /// <summary>
        /// Like the ordering pair, the operator value and strOperatorName are separate members, and
        /// filling one does not fill the other.
        /// </summary>
        private string m_strOperatorNo;
        private string m_strRCPTNo;
        /// <summary>
        /// Same DateTime Kind rules as the discharge dates: what the receiver sees depends on
        /// whether the sender set Utc, Local or Unspecified.
        /// </summary>
        private DateTime? m_dtBillingDateTime;
        private double? m_dSpecialCharges;
        private string m_strOperatorName;
        private string m_strOrderedByName;
        private string m_strPerformedByName;

        [DataMember]
        public string strPatientId
        {
            get
            {
                return this.m_strPatientId;
            }
            set
            {
                this.m_strPatientId = value;
            }
        }

        [DataMember]
        public int? nVisitId
        {
            get
            {
                return this.m_nVisitId;
            }
            set
            {
                this.m_nVisitId = value;
            }
        }

        [DataMember]
        public int? nItemNo
        {
            get
            {
                return this.m_nItemNo;
            }
            set
            {
                this.m_nItemNo = value;
            }
        }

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

        [DataMember]
        public string strItemSpec
        {
            get
            {
                return this.m_strItemSpec;
            }
            set
            {
                this.m_strItemSpec = value;
            }
        }

        [DataMember]
        public double? dAmount
        {
            get
            {
                return this.m_dAmount;
            }
            set
            {
                this.m_dAmount = value;
            }
        }

        [DataMember]
        public string strUnits
        {
            get
            {
                return this.m_strUnits;
            }
            set
            {
                this.m_strUnits = value;
            }
        }

        [DataMember]
        public string strOrderedBy
        {
            get
            {
                return this.m_strOrderedBy;
            }
            set
            {
                this.m_strOrderedBy = value;
            }
        }

        [DataMember]
        public string strPerformedBy
        {
            get
            {
                return this.m_strPerformedBy;
            }
            set
            {
                this.m_strPerformedBy = value;
            }
        }

        [DataMember]
        public double? dCharges
        {
            get
            {
                return this.m_dCharges;
            }
            set
            {
                this.m_dCharges = value;
            }
        }

        [DataMember]
        public double? dCosts
        {
            get
            {
                return this.m_dCosts;
            }
            set
            {
                this.m_dCosts = value;
            }
        }

        [DataMember]
        public string strOperatorNo
        {
            get
            {
                return this.m_strOperatorNo;
            }
            set
            {
                this.m_strOperatorNo = value;
            }
        }

        [DataMember]
        public string strRCPTNo
        {
            get
            {
                return this.m_strRCPTNo;
            }
            set
            {
                this.m_strRCPTNo = value;
            }
        }

        [DataMember]
        public DateTime? dtBillingDateTime
        {
            get
            {
                return this.m_dtBillingDateTime;
            }
            set
            {
                this.m_dtBillingDateTime = value;
            }
        }

        [DataMember]
        public double? dSpecialCharges
        {
            get
            {
                return this.m_dSpecialCharges;
            }
            set
            {
                this.m_dSpecialCharges = value;
            }
        }

        [DataMember]
        public string strOperatorName
        {
            get
            {
                return this.m_strOperatorName;
            }
            set
            {
                this.m_strOperatorName = value;
            }
        }

        [DataMember]
        public string strOrderedByName
        {
            get
            {
                return this.m_strOrderedByName;
            }
            set
            {
                this.m_strOrderedByName = value;
            }
        }

        [DataMember]
        public string strPerformedByName
        {
            get
            {
                return this.m_strPerformedByName;
            }
            set
            {
                this.m_strPerformedByName = value;
            }
        }
    }

    /// <summary>
    /// Collection contract for inpatient bill lines. Its item order on the wire follows the order
    /// held in IHDList&lt;IHDInpBillDetail&gt;.
    /// </summary>
    [CollectionDataContract]
    public class IHDInpBillDetailList : IHDList<IHDInpBillDetail>
    {
    }
}
