/*
 * Describes one inpatient prescription line, with patient and visit ids, prescription and item
 * numbers, the drug and its dosage and route, a provision flag, cost, charge and dispensary;
 * IHDInpPrescList carries many such lines. Each property passes straight through to its field with
 * no checks, so any mix of nulls can be stored and sent. Fields with no access modifier are
 * private, so only the DataMember properties reach the wire.
 */
using System.Runtime.Serialization;
namespace TALLEREN.DataModel
{
    /// <summary>
    /// 住院处方信息类
    /// </summary>
    [DataContract]
    public class IHDInpPresc : IHDBaseInfo
    {
        /// <summary>
        /// Contract names come from the property names, so this type sends strPatientId and
        /// nVisitId while IHDOrder and the operation types send strPatientID and nVisitID. Code
        /// that maps between these types must match each spelling exactly.
        /// </summary>
        string m_strPatientId;
        int? m_nVisitId;
        int? m_nPrescNo;
        string m_strPrescId;
        int? m_nItemNo;
        IHDEnumChargeItemClass? m_eChargeItemClass;
        string m_strDrugCode;
        /// <summary>
        /// The field and property both use the spelling strDrugNmae, and this is also the
        /// serialized member name, so both ends of a message must use it.
        /// </summary>
        string m_strDrugNmae;
        string m_strDrugSpec;
        string m_strFirmId;
        string m_strUnits;
        /// <summary>
        /// The int? and double? fields let a missing repetition, amount, dosage, cost or charge
        /// deserialize as null rather than 0. A consumer that sums dAmount or dCharges across
        /// IHDInpPrescList must decide how to treat null.
        /// </summary>
        int? m_nRepetition;
        double? m_dAmount;
        double? m_dDosage;
        string m_strDosageUnits;
        string m_strAdministration;
        string m_strFrequency;
        /// <summary>
        /// A plain nullable int with no enum behind it, so any integer value is accepted.
        /// </summary>
        int? m_nProvidedIndicator;
        double? m_dCosts;
        double? m_dCharges;
        IHDEnumChargeIndicator? m_eChargeIndicator;
        /// <summary>
        /// strDispensary and strDispensaryName are stored independently, and nothing here keeps the
        /// name in step with the code.
        /// </summary>
        string m_strDispensary;
        string m_strPrescClass;
        string m_strMemo;
        string m_strDispensaryName;
        [DataMember]
        public string strPatientId 
        {
            // The accessors do no validation or conversion. DataContractSerializer reads and
            // writes through them, so any logic added here runs for every item during
            // serialization and deserialization.
            get { return this.m_strPatientId; }
            set { this.m_strPatientId = value; }
        }
        [DataMember]
        public int? nVisitId 
        {
            get { return this.m_nVisitId; }
            set { this.m_nVisitId = value; }
        }
        [DataMember]
        public int? nPrescNo 
        {
            get { return this.m_nPrescNo; }
            set { this.m_nPrescNo = value; }
        }
        [DataMember]
        public string strPrescId 
        {
            get { return this.m_strPrescId; }
            set { this.m_strPrescId = value; }
        }

        [DataMember]
        public int? nItemNo
        {
            get { return this.m_nItemNo; }
            set { this.m_nItemNo = value; }
        }
        [DataMember]
        public IHDEnumChargeItemClass? eChargeItemClass 
        {
            get { return this.m_eChargeItemClass; }
            set { this.m_eChargeItemClass = value; }
        }
        [DataMember]
        public string strDrugCode 
        {
            get { return this.m_strDrugCode; }
            set { this.m_strDrugCode = value; }
        }
        [DataMember]
        public string strDrugNmae 
        {
            get { return this.m_strDrugNmae; }
            set { this.m_strDrugNmae = value; }
        }
        [DataMember]
        public string strDrugSpec 
        {
            get { return this.m_strDrugSpec; }
            set { this.m_strDrugSpec = value; }
        }
        [DataMember]
        public string strFirmId 
        {
            get { return this.m_strFirmId; }
            set { this.m_strFirmId = value; }
        }
        [DataMember]
        public string strUnits 
        {
            get { return this.m_strUnits; }
            set { this.m_strUnits = value; }
        }
        [DataMember]
        public int? nRepetition 
        {
            get { return this.m_nRepetition; }
            set { this.m_nRepetition = value; }
        }
        [DataMember]
        public double? dAmount 
        {
            get { return this.m_dAmount; }
            set { this.m_dAmount = value; }
        }
        [DataMember]
        public double? dDosage 
        {
            get { return this.m_dDosage; }
            set { this.m_dDosage = value; }
        }
        [DataMember]
        public string strDosageUnits 
        {
            get { return this.m_strDosageUnits; }
            set { this.m_strDosageUnits = value; }
        }
        [DataMember]
        public string strAdministration 
        {
            get { return this.m_strAdministration; }
            set { this.m_strAdministration = value; }
        }
        [DataMember]
        public string strFrequency 
        {
            get { return this.m_strFrequency; }
            set { this.m_strFrequency = value; }
        }
        [DataMember]
        public int? nProvidedIndicator
        {
            get { return this.m_nProvidedIndicator; }
            set { this.m_nProvidedIndicator = value; }
        }
        [DataMember]
        public double? dCosts 
        {
            get { return this.m_dCosts; }
            set { this.m_dCosts = value; }
        }
        [DataMember]
        public double? dCharges 
        {
            get { return this.m_dCharges; }
            set { this.m_dCharges = value; }
        }
        [DataMember]
        public IHDEnumChargeIndicator? eChargeIndicator 
        {
            get { return this.m_eChargeIndicator; }
            set { this.m_eChargeIndicator = value; }
        }
        [DataMember]
        public string strDispensary 
        {
            get { return this.m_strDispensary; }
            set { this.m_strDispensary = value; }
        }
        [DataMember]
        public string strPrescClass 
        {
            get { return this.m_strPrescClass; }
            set { this.m_strPrescClass = value; }
        }
        [DataMember]
        public string strMemo 
        {
            get { return this.m_strMemo; }
            set { this.m_strMemo = value; }
        }
        [DataMember]
        public string strDispensaryName
        {
            get { return this.m_strDispensaryName; }
            set { this.m_strDispensaryName = value; }
        }
    }
    /// <summary>
    /// 住院处方信息集合
    /// </summary>
    [CollectionDataContract]
    public class IHDInpPrescList : IHDList<IHDInpPresc>
    {
    }
}
