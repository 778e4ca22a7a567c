using TALLEREN.DataModel;

namespace DataDeal.IHDADT
{
    public partial class IHDWaitBedPatsListRules
    {
        /// <summary>
        /// 查等床病人
        /// </summary>
        public int SearchWaitBedPatList(IHDWaitBedPatsQry clsWaitBedPatsQry, ref IHDWaitBedPatsList clsListWaitBedPat)
        {
            m_clsValidate.CheckRequired(clsWaitBedPatsQry, "clsWaitBedPatsQry");
            m_clsValidate.CheckRequired(clsListWaitBedPat, "clsListWaitBedPat");
            return m_clsDAO.SearchWaitBedPatList(clsWaitBedPatsQry, ref clsListWaitBedPat);
        }
    }
}
