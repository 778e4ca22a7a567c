using TALLEREN.DataModel;

namespace DataDeal.IHDADT
{
    public partial class IHDInPatBasicInfoListRules
    {
        /// <summary>
        /// 病区可撤销入科的病人，病区必填
        /// </summary>
        public int GetCanCancelTransInPats(string strWardCode, ref IHDInPatBasicInfoList clsListCanCancelTransInPats)
        {
            m_clsValidate.CheckRequired(strWardCode, "strWardCode");
            m_clsValidate.CheckRequired(clsListCanCancelTransInPats, "clsListCanCancelTransInPats");
            return m_clsDAO.GetCanCancelTransInPats(strWardCode, ref clsListCanCancelTransInPats);
        }
    }
}
