/*
 * Carries a storage and a drug code as two plain strings. Each field is read and written only
 * through its [DataMember] property, so the property names become the serialized member names, and
 * renaming one changes the contract.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    // ************************************************************
    // **** 1. 药品库存查询实体类 
    // ************************************************************
    [DataContract]
    public class DrugStockExpQry
    {
        private string m_strStorage;
        [DataMember]
        public string strStorage { get { return m_strStorage; } set { m_strStorage = value; } }

        private string m_strDrugCode;
        [DataMember]
        public string strDrugCode { get { return m_strDrugCode; } set { m_strDrugCode = value; } }
    }
}
