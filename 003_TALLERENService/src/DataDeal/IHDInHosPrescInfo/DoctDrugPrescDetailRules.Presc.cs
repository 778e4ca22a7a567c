using TALLEREN.DataModel;

namespace DataDeal.IHDInHosPrescInfo
{
    public partial class DoctDrugPrescDetailRules
    {
        /// <summary>
        /// 写入处方明细：列表必填，每项处方号、药品代码必填
        /// </summary>
        public int InsertInHosPrescItemList(IHDInHosPrescItemList clsList)
        {
            m_clsValidate.CheckRequired(clsList, "clsListPrescItem");
            foreach (IHDInHosPrescItem clsInHosPrescItem in clsList)
            {
                m_clsValidate.CheckRequired(clsInHosPrescItem.strPrescNo, "clsInHosPrescItem.strPrescNo");
                m_clsValidate.CheckRequired(clsInHosPrescItem.strDrugCode, "clsInHosPrescItem.strDrugCode");
            }
            return m_clsDAO.InsertInHosPrescItemList(clsList);
        }
    }
}
