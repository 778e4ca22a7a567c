/*
 * Holds clinic-item criteria: a class list, name, code and input code strings, and an optional
 * standard indicator. The class list is created when the object is constructed, so on a new
 * instance eListClinicItemClass reads non-null until something assigns null.
 */
using System.Runtime.Serialization;


namespace TALLEREN.DataModel
{
    // ************************************************************
    // **** 1. 门诊计费项查询实体类 
    // ************************************************************
    [DataContract]
    public class LANNEVELClinicItemQry
    {
        [DataMember]
        public LANNEVELClinicItemClassList eListClinicItemClass { get { return m_eListClinicItemClass; } set { m_eListClinicItemClass = value; } }
        /// <summary>
        /// This initializer runs only on construction. DataContractSerializer does not run
        /// constructors or field initializers, so a deserialized instance holds whatever the
        /// message carried for this member.
        /// </summary>
        private LANNEVELClinicItemClassList m_eListClinicItemClass = new LANNEVELClinicItemClassList();

        private string m_strItemName;
        [DataMember]
        public string strItemName { get { return m_strItemName; } set { m_strItemName = value; } }
        private string m_strItemCode;
        [DataMember]
        public string strItemCode { get { return m_strItemCode; } set { m_strItemCode = value; } }
        private string m_strInputCode;
        [DataMember]
        public string strInputCode { get { return m_strInputCode; } set { m_strInputCode = value; } }
        /// <summary>
        /// Nullable, so "no indicator" can be sent as null, distinct from every defined
        /// LANNEVELEnumStdIndicator value.
        /// </summary>
        private LANNEVELEnumStdIndicator? m_eStdIndicator;
        [DataMember]
        public LANNEVELEnumStdIndicator? eStdIndicator { get { return m_eStdIndicator; } set { m_eStdIndicator = value; } }
    }
}
