using TALLEREN.DataModel;

namespace DataDeal.IHDPatInfo
{
    public partial class PatMasterIndexRules
    {
        /// <summary>
        /// 病人住院记录，条件必填
        /// </summary>
        public int GetPatVisitInfo(IHDPatVisitQry clsPatVisitQry, ref IHDPatVisitInfoList clsList)
        {
            m_clsValidate.CheckRequired(clsPatVisitQry, "clsPatVisitQry");
            m_clsValidate.CheckRequired(clsList, "clsListPatVisitInfo");
            return m_clsDAO.GetPatVisitInfo(clsPatVisitQry, ref clsList);
        }
    }
}
