using TALLEREN.DataModel;

namespace DataDeal.IHDUserAdmin
{
    public partial class SearchListRules
    {
        /// <summary>
        /// 转科记录，病人ID必填
        /// </summary>
        public int GetPatTransferInfoList(IHDPatTransferQry clsQry, ref IHDPatTransferInfoList clsList)
        {
            m_clsValidate.CheckRequired(clsQry, "clsPatTransferQry");
            m_clsValidate.CheckRequired(clsQry.strPatientId, "clsPatTransferQry.strPatientId");
            m_clsValidate.CheckRequired(clsList, "clsListPatTransferInfo");
            return m_clsDAO.GetPatTransferInfoList(clsQry, ref clsList);
        }
    }
}
