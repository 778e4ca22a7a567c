using TALLEREN.DataModel;

namespace DataDeal.IHDCheckDeal
{
    public partial class LabTestItemsDAO
    {
        /// <summary>
        /// 插入检验申请项目
        /// </summary>
        public int InsertPatLabTestItems(IHDLabTestItem c)
        {
            return Execute(Sql("INSERT INTO lab_test_items (test_no, item_no, item_name, item_code, abnormal_indicator, result, units, print_context)"
                + " VALUES (:test_no, :item_no, :item_name, :item_code, :abnormal_indicator, :result, :units, :print_context)")
                .P("test_no", c.strTestNo).P("item_no", c.nItemNo).P("item_name", c.strItemName).P("item_code", c.strItemCode)
                .P("abnormal_indicator", c.strAbnormalIndicator).P("result", c.strResult).P("units", c.strUnits).P("print_context", c.strPrintContext));
        }

        /// <summary>
        /// 删除一个检验号的全部项目
        /// </summary>
        public int DeletePatLabTestItems(string strTestNo)
        {
            return Execute(Sql("DELETE FROM lab_test_items WHERE test_no = :test_no").P("test_no", strTestNo));
        }
    }
}
