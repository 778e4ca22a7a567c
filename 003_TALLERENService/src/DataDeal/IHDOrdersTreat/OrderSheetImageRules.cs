/*
 * Checks the arguments of each order-sheet-image call with the inherited validator, then passes
 * them to OrderSheetImageDAO and returns whatever count the DAO gives back. Each method checks the
 * query or row object first and its fields after it. The two search methods also check the ref
 * list before the DAO fills it.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDOrdersTreat
{
    /// <summary>
    /// OrderSheetImageRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class OrderSheetImageRules : RulesBase<OrderSheetImageDAO, OrderSheetImageValidate>
    {
        public OrderSheetImageRules(OrderSheetImageDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 删除医嘱单行（病人ID必填）
        /// </summary>
        public int DeleteOrdersSheetImage(IHDOrderSheetImageQry clsOrderSheetImageQry)
        {
            m_clsValidate.CheckRequired(clsOrderSheetImageQry, "clsOrderSheetImageQry");
            // Delete and both searches require only the patient ID beyond the query object. Insert
            // also requires the visit number.
            m_clsValidate.CheckRequired(clsOrderSheetImageQry.strPatientId, "strPatientId");
            return m_clsDAO.DeleteOrdersSheetImage(clsOrderSheetImageQry);
        }

        /// <summary>
        /// 插入医嘱单行（病人ID、就诊次必填）
        /// </summary>
        public int InsertOrderSheetImage(IHDOrderSheetImage clsOrderSheetImage)
        {
            m_clsValidate.CheckRequired(clsOrderSheetImage, "clsOrderSheetImage");
            m_clsValidate.CheckRequired(clsOrderSheetImage.strPatientId, "strPatientId");
            // nVisitID is required only on insert, so a row is never written without a visit
            // number.
            m_clsValidate.CheckRequired(clsOrderSheetImage.nVisitID, "nVisitID");
            return m_clsDAO.InsertOrderSheetImage(clsOrderSheetImage);
        }

        /// <summary>
        /// 查医嘱单行（病人ID必填）
        /// </summary>
        public int SearchOrderSheetImage(IHDOrderSheetImageQry clsOrderSheetImageQry, ref IHDOrderSheetImageList list)
        {
            m_clsValidate.CheckRequired(clsOrderSheetImageQry, "clsOrderSheetImageQry");
            m_clsValidate.CheckRequired(clsOrderSheetImageQry.strPatientId, "strPatientId");
            // The caller must supply the list object, because the DAO fills it through the ref
            // parameter and does not create it.
            m_clsValidate.CheckRequired(list, "clsListOrderSheetImage");
            return m_clsDAO.SearchOrderSheetImage(clsOrderSheetImageQry, ref list);
        }

        /// <summary>
        /// 查医嘱单行及医嘱（病人ID必填）
        /// </summary>
        public int SearchOrderSheetImageData(IHDOrderSheetImageDataQry clsOrderSheetImageDataQry, ref IHDOrderSheetImageDataList list)
        {
            m_clsValidate.CheckRequired(clsOrderSheetImageDataQry, "clsOrderSheetImageDataQry");
            m_clsValidate.CheckRequired(clsOrderSheetImageDataQry.strPatientId, "strPatientId");
            // These are the same checks as SearchOrderSheetImage, applied to the data query and
            // data list types.
            m_clsValidate.CheckRequired(list, "clsListOrderSheetImageData");
            return m_clsDAO.SearchOrderSheetImageData(clsOrderSheetImageDataQry, ref list);
        }
    }
}
