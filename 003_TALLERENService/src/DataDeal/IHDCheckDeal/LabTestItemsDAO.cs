/*
 * Writes lab_test_items rows. One method inserts a single request item, binding it field by field;
 * the other deletes every item under a test number. Each returns the result of Execute.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// LabTestItemsDAO：数据访问
    /// </summary>
    public class LabTestItemsDAO : DAOBase
    {
        public LabTestItemsDAO(ISession session) : base(session) { }

        /// <summary>
        /// 插入检验申请项目
        /// </summary>
        public int InsertPatLabTestItems(IHDLabTestItem clsLabTestItem)
        {
            // Every column comes from the item, and null fields bind as given. LabTestItemsRules
            // checks the test number and item number before this is called.
            return Execute(Sql("INSERT INTO lab_test_items (test_no, item_no, item_name, item_code, abnormal_indicator, result, units, print_context)"
                + " VALUES (:test_no, :item_no, :item_name, :item_code, :abnormal_indicator, :result, :units, :print_context)")
                .SetParam("test_no", clsLabTestItem.strTestNo).SetParam("item_no", clsLabTestItem.nItemNo).SetParam("item_name", clsLabTestItem.strItemName).SetParam("item_code", clsLabTestItem.strItemCode)
                .SetParam("abnormal_indicator", clsLabTestItem.strAbnormalIndicator).SetParam("result", clsLabTestItem.strResult).SetParam("units", clsLabTestItem.strUnits).SetParam("print_context", clsLabTestItem.strPrintContext));
        }

        /// <summary>
        /// 删除一个检验号的全部项目
        /// </summary>
        public int DeletePatLabTestItems(string strTestNo)
        {
            // Removes all items of the test number in one statement; no match raises no error
            // here.
            return Execute(Sql("DELETE FROM lab_test_items WHERE test_no = :test_no").SetParam("test_no", strTestNo));
        }
    }
}
