using TALLEREN.DataModel;

namespace DataDeal.IHDExamInfo
{
    public partial class IHDPatExamRules
    {
        /// <summary>
        /// 检查申请单查询
        /// </summary>
        public int QueryExamOrder(LANNEVELExamOrderQry clsExamOrderQry, ref IHDExamOrderList clsListExamOrder)
        {
            m_clsValidate.CheckRequired(clsExamOrderQry, "clsExamOrderQry");
            return m_clsDAO.QueryExamOrder(clsExamOrderQry, clsListExamOrder);
        }

        /// <summary>
        /// 检查预约查询
        /// </summary>
        public int QueryExamAppoint(LANNEVELExamAppointQry clsExamAppointQry, ref IHDExamAppointList clsListExamAppoint)
        {
            m_clsValidate.CheckRequired(clsExamAppointQry, "clsExamAppointQry");
            return m_clsDAO.QueryExamAppoint(clsExamAppointQry, clsListExamAppoint);
        }
    }
}
