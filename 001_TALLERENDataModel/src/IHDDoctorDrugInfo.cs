/*
 * Holds one drug's charge and packaging details: charge type, unit, retail price, specification
 * and amount per package. Each property passes its backing field straight through.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [DataContract]
    public class IHDDoctorDrugInfo : IHDBaseInfo
    {
        private string m_ChargeType;
        /// <summary>
        /// 收费类型
        /// </summary>
        [DataMember]
        public string strChargeType
        {
            get { return m_ChargeType; }
            set { m_ChargeType = value; }
        }

        private string m_Units;
        /// <summary>
        /// 药品单位
        /// </summary>
        [DataMember]
        public string strUnits
        {
            get { return m_Units; }
            set { m_Units = value; }
        }

        /// <summary>
        /// Nullable, so an unknown price stays null and is not read as a price of 0.
        /// </summary>
        private double? m_RetailPrice;
        /// <summary>
        /// 药品单价
        /// </summary>
        [DataMember]
        public double? dRetailPrice
        {
            get { return m_RetailPrice; }
            set { m_RetailPrice = value; }
        }

        private string m_DrugSpec;
        /// <summary>
        /// 药品规格
        /// </summary>
        [DataMember]
        public string strDrugSpec
        {
            get { return m_DrugSpec; }
            set { m_DrugSpec = value; }
        }

        /// <summary>
        /// Nullable count of units in one package, read with strUnits. It is stored as given, with
        /// no range check.
        /// </summary>
        private int? m_AmountPerPackage;
        /// <summary>
        /// 药品每包装含有数量
        /// </summary>
        [DataMember]
        public int? nAmountPerPackage
        {
            get { return m_AmountPerPackage; }
            set { m_AmountPerPackage = value; }
        }
    }
}
