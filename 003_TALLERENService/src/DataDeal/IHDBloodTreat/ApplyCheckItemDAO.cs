/*
 * Reads and writes per-application test results in apply_check_item, one row per application
 * number and check name, alongside the check-item dictionary. The list read starts from the
 * dictionary, so every check item appears, with a result where one exists. Merge tries the update
 * first and inserts only when no row was changed. BindBloodTest binds all four columns for both
 * statements.
 */
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDBloodTreat
{
    /// <summary>
    /// ApplyCheckItemDAO：数据访问
    /// </summary>
    public class ApplyCheckItemDAO : DAOBase
    {
        public ApplyCheckItemDAO(ISession session) : base(session) { }

        /// <summary>
        /// 检查项目字典的全部项目（按序号），各带查询所给申请单/病人的检查结果
        /// </summary>
        public int GetPatBloodTestAllList(IHDBloodTestQry clsBloodTestQry, ref IHDPatBloodTestList clsList)
        {
            // The application and patient filters are appended to the LEFT JOIN's ON clause, not
            // to a WHERE, so they limit which results join and never drop dictionary items.
            // Example: 3 items with results for only one give 3 rows, two of them with a null
            // result.
            StringBuilder sb = new StringBuilder("SELECT d.check_name, t.apply_num, t.patient_id, t.check_result FROM apply_check_item_dict d"
                + " LEFT JOIN apply_check_item t ON t.check_name = d.check_name");
            if (clsBloodTestQry.strApplyNum != null)
            {
                sb.Append(" AND t.apply_num = :apply_num");
            }
            if (clsBloodTestQry.strPatientID != null)
            {
                sb.Append(" AND t.patient_id = :patient_id");
            }
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY d.serial_no, d.check_name").ToString());
            if (clsBloodTestQry.strApplyNum != null)
            {
                clsQuery.SetParam("apply_num", clsBloodTestQry.strApplyNum);
            }
            if (clsBloodTestQry.strPatientID != null)
            {
                clsQuery.SetParam("patient_id", clsBloodTestQry.strPatientID);
            }
            return Fill(clsList, clsQuery, clsRow =>
            {
                IHDPatBloodTest clsPatBloodTest = new IHDPatBloodTest();
                // Where no result joined, the apply number and patient ID come back null, so the
                // query's own values fill them in.
                clsPatBloodTest.strApplyNum = ReadString(clsRow, "apply_num") ?? clsBloodTestQry.strApplyNum;
                clsPatBloodTest.strPatientID = ReadString(clsRow, "patient_id") ?? clsBloodTestQry.strPatientID;
                clsPatBloodTest.strCheckName = ReadString(clsRow, "check_name");
                clsPatBloodTest.strCheckResult = ReadString(clsRow, "check_result");
                return clsPatBloodTest;
            });
        }

        /// <summary>
        /// 插入一条用血验单结果
        /// </summary>
        public int InsertPatBloodTest(IHDPatBloodTest clsPatBloodTest)
        {
            return Execute(BindBloodTest(Sql("INSERT INTO apply_check_item (apply_num, patient_id, check_name, check_result)"
                + " VALUES (:apply_num, :patient_id, :check_name, :check_result)"), clsPatBloodTest));
        }

        /// <summary>
        /// 按申请单编号、检查项目改写病人ID与结果
        /// </summary>
        public int UpdatePatBloodTest(IHDPatBloodTest clsPatBloodTest)
        {
            return Execute(BindBloodTest(Sql("UPDATE apply_check_item SET patient_id = :patient_id, check_result = :check_result"
                + " WHERE apply_num = :apply_num AND check_name = :check_name"), clsPatBloodTest));
        }

        /// <summary>
        /// 合并一条用血验单结果：有则改写，没有则插入
        /// </summary>
        public int MergePatBloodTest(IHDPatBloodTest clsPatBloodTest)
        {
            int nCount = UpdatePatBloodTest(clsPatBloodTest);
            // Example: no existing row for this application and item makes the update return 0, so
            // the insert runs and its count is returned.
            return nCount > 0 ? nCount : InsertPatBloodTest(clsPatBloodTest);
        }

        /// <summary>
        /// 删除申请单的全部用血验单结果
        /// </summary>
        public int DeletePatBloodTest(string strApplyNum)
        {
            // Removes the results of every check item for the application, with no check-name
            // filter.
            return Execute(Sql("DELETE FROM apply_check_item WHERE apply_num = :apply_num").SetParam("apply_num", strApplyNum));
        }

        private static ISQLQuery BindBloodTest(ISQLQuery clsQuery, IHDPatBloodTest clsPatBloodTest)
        {
            return clsQuery.SetParam("apply_num", clsPatBloodTest.strApplyNum).SetParam("patient_id", clsPatBloodTest.strPatientID).SetParam("check_name", clsPatBloodTest.strCheckName).SetParam("check_result", clsPatBloodTest.strCheckResult);
        }
    }
}
