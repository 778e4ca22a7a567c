/*
 * Records a patient's condition and nursing class with a log time, and gathers such records in
 * IHDPatConditionNursingClassList for serialization.
 */
using System;
using System.Runtime.Serialization;
namespace TALLEREN.DataModel
{
    /// <summary>
    /// 病情等级
    /// </summary>
    [DataContract]
    public class IHDPatConditionNursingClass:IHDBaseInfo
    {
        /// <summary>
        /// Unlike the order and operation types, this type has no visit id; a record is tied to a
        /// patient only by strPatientID.
        /// </summary>
        private string m_strPatientID;
        /// <summary>
        /// The condition, nursing class and log time are all nullable, so a record can arrive with
        /// any of them absent and still deserialize.
        /// </summary>
        private IHDEnumPatientStatus? m_ePatCondition;
        private IHDEnumNursingClass? m_eNursingClass;
        private DateTime? m_dtLogDateTime;
        [DataMember]
        public string strPatientID { get { return m_strPatientID; } set { m_strPatientID = value; } }
        [DataMember]
        public IHDEnumPatientStatus? ePatCondition { get { return m_ePatCondition; } set { m_ePatCondition = value; } }
        [DataMember]
        public IHDEnumNursingClass? eNursingClass { get { return m_eNursingClass; } set { m_eNursingClass = value; } }
        [DataMember]
        public DateTime? dtLogDateTime { get { return m_dtLogDateTime; } set { m_dtLogDateTime = value; } }
    }
    /// <summary>
    /// 病情等级集合
    /// </summary>
    [CollectionDataContract]
    public class IHDPatConditionNursingClassList : IHDList<IHDPatConditionNursingClass>
    {
    }
}
