using NHibernate;

namespace DataDeal.IHDMateriaTreat
{
    public partial class IHDDosageInfoListRules
    {
        public IHDDosageInfoListRules(ISession session) : this(new IHDDosageInfoListDAO(session)) { }

        /// <summary>
        /// 药品的单位与剂量（药品代码、规格加厂家必填）
        /// </summary>
        public int GetDrugDictByDrugCodeAndFirmID(string strDrugCode, string strSpecAndFirm, ref string strUnits, ref string strDosageUnits, ref double? dDosePerUnit)
        {
            m_clsValidate.CheckRequired(strDrugCode, "strDrugCode");
            m_clsValidate.CheckRequired(strSpecAndFirm, "strSpec");
            return m_clsDAO.GetDrugDictByDrugCodeAndFirmID(strDrugCode, strSpecAndFirm, ref strUnits, ref strDosageUnits, ref dDosePerUnit);
        }
    }
}
