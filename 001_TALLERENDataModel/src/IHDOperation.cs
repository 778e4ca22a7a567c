/*
 * Defines IHDOperation, a serializable record of one operation for a patient visit, and
 * IHDOperationList to carry several of them. The record groups scheduling and room data, diagnoses
 * before and after, fixed staff slots, a chain of timestamps, outcome indicators, fluid and blood
 * amounts, display-name fields and a nested list of operation names. Each property only stores and
 * returns its backing field. Ordering between times, agreement between code and name fields, and
 * ranges of amounts are therefore left to whoever fills the object.
 */
using System;

using System.Runtime.Serialization;



namespace TALLEREN.DataModel
{
    /// <summary>
    /// Only the [DataMember] properties are serialized. The private fields carry no attribute and
    /// travel through their properties, so a new field needs its own [DataMember] property to reach
    /// the wire.
    /// </summary>
    [DataContract]
    public class IHDOperation : IHDBaseInfo
    {
        /// <summary>
        /// strPatientID, nVisitID and nOperID are three independent values. The class forms no key
        /// from them and does not require any of them to be set.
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

        private int? m_nOperID;
        [DataMember]
        public int? nOperID
        {
            get
            {
                return this.m_nOperID;
            }
            set
            {
                this.m_nOperID = value;
            }
        }


        /// <summary>
        /// strDeptStayed is separate from strDeptStayedName further down; setting one does not
        /// update the other.
        /// </summary>
        private string m_strDeptStayed;
        [DataMember]
        public string strDeptStayed
        {
            get
            {
                return this.m_strDeptStayed;
            }
            set
            {
                this.m_strDeptStayed = value;
            }
        }


        /// <summary>
        /// One of seven DateTime? values: request, schedule, arrival, anaesthesia start, start, end
        /// and return. None is checked against another, so an end earlier than the start is stored
        /// as given. A difference such as dtEndDateTime - dtStartDateTime uses C#'s lifted operator
        /// and is null whenever either side is null.
        /// </summary>
        private DateTime? m_dtScheduleDateTime;
        [DataMember]
        public DateTime? dtScheduleDateTime
        {
            get
            {
                return this.m_dtScheduleDateTime;
            }
            set
            {
                this.m_dtScheduleDateTime = value;
            }
        }


        /// <summary>
        /// strOperatingRoom, strOperatingRoomNo and strOperationRoomName are three unrelated
        /// strings here; none is computed from another.
        /// </summary>
        private string m_strOperatingRoom;
        [DataMember]
        public string strOperatingRoom
        {
            get
            {
                return this.m_strOperatingRoom;
            }
            set
            {
                this.m_strOperatingRoom = value;
            }
        }


        private string m_strOperatingRoomNo;
        [DataMember]
        public string strOperatingRoomNo
        {
            get
            {
                return this.m_strOperatingRoomNo;
            }
            set
            {
                this.m_strOperatingRoomNo = value;
            }
        }

        /// <summary>
        /// Nullable; nothing here checks that two operations in one room have different nSequence
        /// values.
        /// </summary>
        private int? m_nSequence;
        [DataMember]
        public int? nSequence
        {
            get
            {
                return this.m_nSequence;
            }
            set
            {
                this.m_nSequence = value;
            }
        }


        /// <summary>
        /// strDiagBeforeOperation and strDiagAfterOperation are free text with no link between
        /// them; either may be null while the other is set.
        /// </summary>
        private string m_strDiagBeforeOperation;
        [DataMember]
        public string strDiagBeforeOperation
        {
            get
            {
                return this.m_strDiagBeforeOperation;
            }
            set
            {
                this.m_strDiagBeforeOperation = value;
            }
        }


        private string m_strPatientCondition;
        [DataMember]
        public string strPatientCondition
        {
            get
            {
                return this.m_strPatientCondition;
            }
            set
            {
                this.m_strPatientCondition = value;
            }
        }


        private string m_strOperationScale;
        [DataMember]
        public string strOperationScale
        {
            get
            {
                return this.m_strOperationScale;
            }
            set
            {
                this.m_strOperationScale = value;
            }
        }


        private string m_strDiagAfterOperation;
        [DataMember]
        public string strDiagAfterOperation
        {
            get
            {
                return this.m_strDiagAfterOperation;
            }
            set
            {
                this.m_strDiagAfterOperation = value;
            }
        }

        /// <summary>
        /// Like the other nullable enums in this class, null means not set. A value is written by
        /// its member name, and an undefined numeric value makes DataContractSerializer throw when
        /// the object is serialized.
        /// </summary>
        private IHDEnumEmergencyIndicator? m_eEmergencyIndicator;
        [DataMember]
        public IHDEnumEmergencyIndicator? eEmergencyIndicator
        {
            get
            {
                return this.m_eEmergencyIndicator;
            }
            set
            {
                this.m_eEmergencyIndicator = value;
            }
        }

        private IHDEnumIsolationIndicator? m_eIsolationIndicator;
        [DataMember]
        public IHDEnumIsolationIndicator? eIsolationIndicator
        {
            get
            {
                return this.m_eIsolationIndicator;
            }
            set
            {
                this.m_eIsolationIndicator = value;
            }
        }

        private IHDEnumOperationClass? m_eOperationClass;
        [DataMember]
        public IHDEnumOperationClass? eOperationClass
        {
            get
            {
                return this.m_eOperationClass;
            }
            set
            {
                this.m_eOperationClass = value;
            }
        }




        /// <summary>
        /// strOperatingDept is independent of strOperationDeptName; changing the department leaves
        /// the name as it was.
        /// </summary>
        private string m_strOperatingDept;
        [DataMember]
        public string strOperatingDept
        {
            get
            {
                return this.m_strOperatingDept;
            }
            set
            {
                this.m_strOperatingDept = value;
            }
        }


        /// <summary>
        /// Staff are held in fixed single-string slots, with four numbered assistants and two of
        /// each nurse kind. A fifth assistant has no property to go in, and an empty slot is simply
        /// null.
        /// </summary>
        private string m_strSurgeon;
        [DataMember]
        public string strSurgeon
        {
            get
            {
                return this.m_strSurgeon;
            }
            set
            {
                this.m_strSurgeon = value;
            }
        }


        private string m_strFirstAssistant;
        [DataMember]
        public string strFirstAssistant
        {
            get
            {
                return this.m_strFirstAssistant;
            }
            set
            {
                this.m_strFirstAssistant = value;
            }
        }


        private string m_strSecondAssistant;
        [DataMember]
        public string strSecondAssistant
        {
            get
            {
                return this.m_strSecondAssistant;
            }
            set
            {
                this.m_strSecondAssistant = value;
            }
        }


        private string m_strThirdAssistant;
        [DataMember]
        public string strThirdAssistant
        {
            get
            {
                return this.m_strThirdAssistant;
            }
            set
            {
                this.m_strThirdAssistant = value;
            }
        }


        private string m_strFourthAssistant;
        [DataMember]
        public string strFourthAssistant
        {
            get
            {
                return this.m_strFourthAssistant;
            }
            set
            {
                this.m_strFourthAssistant = value;
            }
        }


        /// <summary>
        /// strAnesthesiaMethod is free text placed among the staff slots. It is not validated
        /// against any list of methods.
        /// </summary>
        private string m_strAnesthesiaMethod;
        [DataMember]
        public string strAnesthesiaMethod
        {
            get
            {
                return this.m_strAnesthesiaMethod;
            }
            set
            {
                this.m_strAnesthesiaMethod = value;
            }
        }


        private string m_strAnesthesiaDoctor;
        [DataMember]
        public string strAnesthesiaDoctor
        {
            get
            {
                return this.m_strAnesthesiaDoctor;
            }
            set
            {
                this.m_strAnesthesiaDoctor = value;
            }
        }


        private string m_strAnesthesiaAssistant;
        [DataMember]
        public string strAnesthesiaAssistant
        {
            get
            {
                return this.m_strAnesthesiaAssistant;
            }
            set
            {
                this.m_strAnesthesiaAssistant = value;
            }
        }


        private string m_strBloodTranDoctor;
        [DataMember]
        public string strBloodTranDoctor
        {
            get
            {
                return this.m_strBloodTranDoctor;
            }
            set
            {
                this.m_strBloodTranDoctor = value;
            }
        }


        private string m_strFirstOperationNurse;
        [DataMember]
        public string strFirstOperationNurse
        {
            get
            {
                return this.m_strFirstOperationNurse;
            }
            set
            {
                this.m_strFirstOperationNurse = value;
            }
        }


        private string m_strSecondOperationNurse;
        [DataMember]
        public string strSecondOperationNurse
        {
            get
            {
                return this.m_strSecondOperationNurse;
            }
            set
            {
                this.m_strSecondOperationNurse = value;
            }
        }


        private string m_strFirstSupplyNurse;
        [DataMember]
        public string strFirstSupplyNurse
        {
            get
            {
                return this.m_strFirstSupplyNurse;
            }
            set
            {
                this.m_strFirstSupplyNurse = value;
            }
        }


        private string m_strSecondSupplyNurse;
        [DataMember]
        public string strSecondSupplyNurse
        {
            get
            {
                return this.m_strSecondSupplyNurse;
            }
            set
            {
                this.m_strSecondSupplyNurse = value;
            }
        }


        private string m_strNotesOnOperation;
        [DataMember]
        public string strNotesOnOperation
        {
            get
            {
                return this.m_strNotesOnOperation;
            }
            set
            {
                this.m_strNotesOnOperation = value;
            }
        }


        /// <summary>
        /// dtReqDateTime and strReqBy are set independently; a request time without a requester, or
        /// the reverse, is stored as given.
        /// </summary>
        private DateTime? m_dtReqDateTime;
        [DataMember]
        public DateTime? dtReqDateTime
        {
            get
            {
                return this.m_dtReqDateTime;
            }
            set
            {
                this.m_dtReqDateTime = value;
            }
        }


        private string m_strReqBy;
        [DataMember]
        public string strReqBy
        {
            get
            {
                return this.m_strReqBy;
            }
            set
            {
                this.m_strReqBy = value;
            }
        }

        /// <summary>
        /// eOperResultStatus and strErrorComment are not tied together. A comment can be present
        /// with any status or with none.
        /// </summary>
        private IHDEnumOperationResultStatus? m_eOperResultStatus;
        [DataMember]
        public IHDEnumOperationResultStatus? eOperResultStatus
        {
            get
            {
                return this.m_eOperResultStatus;
            }
            set
            {
                this.m_eOperResultStatus = value;
            }
        }


        private string m_strErrorComment;
        [DataMember]
        public string strErrorComment
        {
            get
            {
                return this.m_strErrorComment;
            }
            set
            {
                this.m_strErrorComment = value;
            }
        }

        /// <summary>
        /// Nullable enum with the same serialization rules as eEmergencyIndicator.
        /// </summary>
        private IHDEnumNurseShiftIndicator? m_eNurseShiftIndicator;
        [DataMember]
        public IHDEnumNurseShiftIndicator? eNurseShiftIndicator
        {
            get
            {
                return this.m_eNurseShiftIndicator;
            }
            set
            {
                this.m_eNurseShiftIndicator = value;
            }
        }


        private DateTime? m_dtArriveDateTime;
        [DataMember]
        public DateTime? dtArriveDateTime
        {
            get
            {
                return this.m_dtArriveDateTime;
            }
            set
            {
                this.m_dtArriveDateTime = value;
            }
        }

        private DateTime? m_dtStartDateTime;
        [DataMember]
        public DateTime? dtStartDateTime
        {
            get
            {
                return this.m_dtStartDateTime;
            }
            set
            {
                this.m_dtStartDateTime = value;
            }
        }

        private DateTime? m_dtEndDateTime;
        [DataMember]
        public DateTime? dtEndDateTime
        {
            get
            {
                return this.m_dtEndDateTime;
            }
            set
            {
                this.m_dtEndDateTime = value;
            }
        }

        /// <summary>
        /// dtAnesStartDateTime is not compared with dtStartDateTime or dtArriveDateTime, so any
        /// order among them is accepted.
        /// </summary>
        private DateTime? m_dtAnesStartDateTime;
        [DataMember]
        public DateTime? dtAnesStartDateTime
        {
            get
            {
                return this.m_dtAnesStartDateTime;
            }
            set
            {
                this.m_dtAnesStartDateTime = value;
            }
        }


        private DateTime? m_dtReturnDateTime;
        [DataMember]
        public DateTime? dtReturnDateTime
        {
            get
            {
                return this.m_dtReturnDateTime;
            }
            set
            {
                this.m_dtReturnDateTime = value;
            }
        }

        /// <summary>
        /// eSatisfactionDegree and eSmoothIndicator are nullable enums, so an unset value stays
        /// distinct from the enum's zero member.
        /// </summary>
        private IHDEnumSatisfactionDegree? m_eSatisfactionDegree;
        [DataMember]
        public IHDEnumSatisfactionDegree? eSatisfactionDegree
        {
            get
            {
                return this.m_eSatisfactionDegree;
            }
            set
            {
                this.m_eSatisfactionDegree = value;
            }
        }

        private IHDEnumSmoothIndicator? m_eSmoothIndicator;
        [DataMember]
        public IHDEnumSmoothIndicator? eSmoothIndicator
        {
            get
            {
                return this.m_eSmoothIndicator;
            }
            set
            {
                this.m_eSmoothIndicator = value;
            }
        }

        /// <summary>
        /// The amount fields nInFluidsAmount, nOutFluidsAmount, nBloodLossed and nBloodTransfered
        /// are nullable ints. Null means not recorded and is distinct from 0. No sign or range
        /// check is made, so a negative value is kept, and no unit is fixed by this class.
        /// </summary>
        private int? m_nInFluidsAmount;
        [DataMember]
        public int? nInFluidsAmount
        {
            get
            {
                return this.m_nInFluidsAmount;
            }
            set
            {
                this.m_nInFluidsAmount = value;
            }
        }


        private int? m_nOutFluidsAmount;
        [DataMember]
        public int? nOutFluidsAmount
        {
            get
            {
                return this.m_nOutFluidsAmount;
            }
            set
            {
                this.m_nOutFluidsAmount = value;
            }
        }


        private int? m_nBloodLossed;
        [DataMember]
        public int? nBloodLossed
        {
            get
            {
                return this.m_nBloodLossed;
            }
            set
            {
                this.m_nBloodLossed = value;
            }
        }


        private int? m_nBloodTransfered;
        [DataMember]
        public int? nBloodTransfered
        {
            get
            {
                return this.m_nBloodTransfered;
            }
            set
            {
                this.m_nBloodTransfered = value;
            }
        }

        /// <summary>
        /// Name fields are stored beside the matching code fields, and nothing keeps the pairs in
        /// step. strDeptStayed and strDeptStayedName are one such pair; changing a code leaves its
        /// name unchanged.
        /// </summary>
        private string m_strDeptStayedName;
        [DataMember]
        public string strDeptStayedName
        {
            get
            {
                return this.m_strDeptStayedName;
            }
            set
            {
                this.m_strDeptStayedName = value;
            }
        }
        /// <summary>
        /// Named strOperationRoomName while the room fields above are strOperatingRoom and
        /// strOperatingRoomNo. The element names differ accordingly, and none of the three is
        /// derived from another.
        /// </summary>
        private string m_strOperationRoomName;
        [DataMember]
        public string strOperationRoomName
        {
            get
            {
                return this.m_strOperationRoomName;
            }
            set
            {
                this.m_strOperationRoomName = value;
            }
        }
        private string m_strOperationDeptName;
        [DataMember]
        public string strOperationDeptName
        {
            get
            {
                return this.m_strOperationDeptName;
            }
            set
            {
                this.m_strOperationDeptName = value;
            }
        }

        /// <summary>
        /// A constructed instance starts with an empty list, so callers can add names without a
        /// null check. DataContractSerializer does not run constructors or field initializers when
        /// it deserializes. After deserialization this field is therefore null unless the incoming
        /// data carries the member.
        /// </summary>
        private IHDOperationNameList m_clsListOperationName = new IHDOperationNameList();
        [DataMember]
        public IHDOperationNameList clsListOperationName
        {
            get
            {
                return this.m_clsListOperationName;
            }
            // Accepts null and replaces the list reference, so code that held the old list no
            // longer sees changes made through this property.
            set
            {
                this.m_clsListOperationName = value;
            }
        }

        /// <summary>
        /// Stored as a number, so only integer bed numbers fit; null means none is set.
        /// </summary>
        private int? m_nBedNo;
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
    }

    /// <summary>
    /// Collection contract for IHDOperation; each element is written under the contract name
    /// IHDOperation.
    /// </summary>
    [CollectionDataContract]
    public class IHDOperationList : IHDList<IHDOperation>
    {

    }

}
