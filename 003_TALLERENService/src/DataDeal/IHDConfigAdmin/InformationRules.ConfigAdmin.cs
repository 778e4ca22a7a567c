using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    public partial class InformationRules
    {
        /// <summary>
        /// 信息公告
        /// </summary>
        public int GetInformation(IHDInformationQry clsInformationQry, ref IHDInformationList clsListInformation)
        {
            m_clsValidate.CheckRequired(clsInformationQry, "clsInformationQry");
            m_clsValidate.CheckRequired(clsListInformation, "clsListInformation");
            return m_clsDAO.GetInformation(clsInformationQry, ref clsListInformation);
        }
    }
}
