using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class InpRcptFeeDictRules
    {
        /// <summary>
        /// 住院收据费用类别字典，列表必填
        /// </summary>
        public int GetInpRcptFeeList(ref IHDInpRcptFeeList clsList)
        {
            m_clsValidate.CheckRequired(clsList, "clsInpRcptFeeList");
            return m_clsDAO.GetInpRcptFeeList(ref clsList);
        }
    }
}
