using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDMateriaTreat
{
    public partial class DrugInfoRules
    {
        public DrugInfoRules(ISession session) : this(new DrugInfoDAO(session)) { }

        /// <summary>
        /// 药品说明信息，药品代码与结果对象必填
        /// </summary>
        public int GetDrugInfo(string strDrugCode, ref IHDDrugInfo clsDrugInfo)
        {
            m_clsValidate.CheckRequired(strDrugCode, "strDrugCode");
            m_clsValidate.CheckRequired(clsDrugInfo, "clsDrugInfo");
            return m_clsDAO.GetDrugInfo(strDrugCode, ref clsDrugInfo);
        }
    }
}
