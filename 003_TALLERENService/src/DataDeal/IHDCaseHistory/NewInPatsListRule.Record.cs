using TALLEREN.DataModel;

namespace DataDeal.IHDCaseHistory
{
    /// <summary>
    /// 当天新入院病人规则接口
    /// </summary>
    public partial interface INewInPatsListRule
    {
        int GetNewInPats(IHDNewInPatsQry clsNewInPatsQry, ref IHDInPatBasicInfoList clsListInPatBasicInfo);
    }

    public partial class NewInPatsListRule : INewInPatsListRule
    {
        /// <summary>
        /// 当天入院的在院病人（按科室列表、病人ID），返回条数
        /// </summary>
        public int GetNewInPats(IHDNewInPatsQry clsNewInPatsQry, ref IHDInPatBasicInfoList clsListInPatBasicInfo)
        {
            m_clsValidate.CheckRequired(clsNewInPatsQry, "clsNewInPatsQry");
            m_clsValidate.CheckRequired(clsListInPatBasicInfo, "clsListInPatBasicInfo");
            return m_clsDAO.GetNewInPats(clsNewInPatsQry, ref clsListInPatBasicInfo);
        }
    }
}
