using TALLEREN.DataModel;

namespace DataDeal.IHDOrdersTreat
{
    public partial class OrderSheetImageRules
    {
        /// <summary>
        /// 删除医嘱单行（病人ID必填）
        /// </summary>
        public int DeleteOrdersSheetImage(IHDOrderSheetImageQry q)
        {
            m_clsValidate.CheckRequired(q, "clsOrderSheetImageQry");
            m_clsValidate.CheckRequired(q.strPatientId, "strPatientId");
            return m_clsDAO.DeleteOrdersSheetImage(q);
        }

        /// <summary>
        /// 插入医嘱单行（病人ID、就诊次必填）
        /// </summary>
        public int InsertOrderSheetImage(IHDOrderSheetImage c)
        {
            m_clsValidate.CheckRequired(c, "clsOrderSheetImage");
            m_clsValidate.CheckRequired(c.strPatientId, "strPatientId");
            m_clsValidate.CheckRequired(c.nVisitID, "nVisitID");
            return m_clsDAO.InsertOrderSheetImage(c);
        }

        /// <summary>
        /// 查医嘱单行（病人ID必填）
        /// </summary>
        public int SearchOrderSheetImage(IHDOrderSheetImageQry q, ref IHDOrderSheetImageList list)
        {
            m_clsValidate.CheckRequired(q, "clsOrderSheetImageQry");
            m_clsValidate.CheckRequired(q.strPatientId, "strPatientId");
            m_clsValidate.CheckRequired(list, "clsListOrderSheetImage");
            return m_clsDAO.SearchOrderSheetImage(q, ref list);
        }

        /// <summary>
        /// 查医嘱单行及医嘱（病人ID必填）
        /// </summary>
        public int SearchOrderSheetImageData(IHDOrderSheetImageDataQry q, ref IHDOrderSheetImageDataList list)
        {
            m_clsValidate.CheckRequired(q, "clsOrderSheetImageDataQry");
            m_clsValidate.CheckRequired(q.strPatientId, "strPatientId");
            m_clsValidate.CheckRequired(list, "clsListOrderSheetImageData");
            return m_clsDAO.SearchOrderSheetImageData(q, ref list);
        }
    }
}
