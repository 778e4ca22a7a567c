using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDMateriaTreat
{
    public partial class IHDDrugMixedInfoListRules
    {
        public IHDDrugMixedInfoListRules(ISession session) : this(new IHDDrugMixedInfoListDAO(session)) { }

        /// <summary>
        /// 药品综合信息，药品代码与列表必填
        /// </summary>
        public int GetDrugMixedInfo(IHDDrugInfoQry clsQry, ref IHDDrugMixedInfoList clsList)
        {
            m_clsValidate.CheckRequired(clsQry, "clsDrugInfoQry");
            m_clsValidate.CheckRequired(clsQry.strDrugCode, "clsDrugInfoQry.strDrugCode");
            m_clsValidate.CheckRequired(clsList, "clsListDrugMixedInfo");
            return m_clsDAO.GetDrugMixedInfo(clsQry, ref clsList);
        }
    }
}
