/*
 * Checks the required fields of exam item detail calls, passes each call to ExamMasterItemsDAO and
 * returns its result unchanged. Each check matches the key the DAO's SQL needs: both serial number
 * and exam number for inserts, the serial number for updates, and the exam number for deletes.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// ExamMasterItemsRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class ExamMasterItemsRules : RulesBase<ExamMasterItemsDAO, ExamMasterItemsValidate>
    {
        public ExamMasterItemsRules(ExamMasterItemsDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 新增检查项目明细，序列号与检查号必填
        /// </summary>
        public int InsertPatExamMasterItems(IHDExamMasterItems clsItem)
        {
            m_clsValidate.CheckRequired(clsItem, "clsItem");
            m_clsValidate.CheckRequired(clsItem.lSerialNo, "clsItem.lSerialNo");
            m_clsValidate.CheckRequired(clsItem.strExamNo, "clsItem.strExamNo");
            return m_clsDAO.InsertPatExamMasterItems(clsItem);
        }

        /// <summary>
        /// 改写检查项目明细，序列号必填
        /// </summary>
        public int UpdatePatExamMasterItems(IHDExamMasterItems clsItem)
        {
            m_clsValidate.CheckRequired(clsItem, "clsItem");
            // Only the serial number is required, because the UPDATE finds the row by serial_no
            // alone; exam_no and the other fields are written as they are.
            m_clsValidate.CheckRequired(clsItem.lSerialNo, "clsItem.lSerialNo");
            return m_clsDAO.UpdatePatExamMasterItems(clsItem);
        }

        /// <summary>
        /// 删除检查项目明细，检查号必填
        /// </summary>
        public int DeletePatExamMasterItems(IHDExamMasterItemQry clsItemQry)
        {
            m_clsValidate.CheckRequired(clsItemQry, "clsItemQry");
            // exam_no is the one condition the DAO's DELETE always uses, so it must be present;
            // the item ID and patient ID stay optional.
            m_clsValidate.CheckRequired(clsItemQry.strExamNo, "clsItemQry.strExamNo");
            return m_clsDAO.DeletePatExamMasterItems(clsItemQry);
        }
    }
}
