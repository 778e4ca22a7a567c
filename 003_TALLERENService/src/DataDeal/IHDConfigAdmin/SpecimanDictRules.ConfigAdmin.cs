using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    public partial class SpecimanDictRules
    {
        /// <summary>
        /// 标本
        /// </summary>
        public int GetSpecimanList(IHDSpecimanQry clsSpecimanQry, ref IHDSpecimanList clsListSpeciman)
        {
            m_clsValidate.CheckRequired(clsSpecimanQry, "clsSpecimanQry");
            m_clsValidate.CheckRequired(clsListSpeciman, "clsListSpeciman");
            return m_clsDAO.GetSpecimanList(clsSpecimanQry, ref clsListSpeciman);
        }
    }
}
