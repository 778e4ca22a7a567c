using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDBloodTreat
{
    public partial class ApplyCheckItemDAO
    {
        /// <summary>
        /// 检查项目字典的全部项目（按序号），各带查询所给申请单/病人的检查结果
        /// </summary>
        public int GetPatBloodTestAllList(IHDBloodTestQry q, ref IHDPatBloodTestList clsList)
        {
            StringBuilder sb = new StringBuilder("SELECT d.check_name, t.apply_num, t.patient_id, t.check_result FROM apply_check_item_dict d"
                + " LEFT JOIN apply_check_item t ON t.check_name = d.check_name");
            if (q.strApplyNum != null) sb.Append(" AND t.apply_num = :apply_num");
            if (q.strPatientID != null) sb.Append(" AND t.patient_id = :patient_id");
            ISQLQuery s = Sql(sb.Append(" ORDER BY d.serial_no, d.check_name").ToString());
            if (q.strApplyNum != null) s.P("apply_num", q.strApplyNum);
            if (q.strPatientID != null) s.P("patient_id", q.strPatientID);
            return Fill(clsList, s, r =>
            {
                IHDPatBloodTest c = new IHDPatBloodTest();
                c.strApplyNum = S(r, "apply_num") ?? q.strApplyNum;
                c.strPatientID = S(r, "patient_id") ?? q.strPatientID;
                c.strCheckName = S(r, "check_name");
                c.strCheckResult = S(r, "check_result");
                return c;
            });
        }

        /// <summary>
        /// 插入一条用血验单结果
        /// </summary>
        public int InsertPatBloodTest(IHDPatBloodTest c)
        {
            return Execute(BindBloodTest(Sql("INSERT INTO apply_check_item (apply_num, patient_id, check_name, check_result)"
                + " VALUES (:apply_num, :patient_id, :check_name, :check_result)"), c));
        }

        /// <summary>
        /// 按申请单编号、检查项目改写病人ID与结果
        /// </summary>
        public int UpdatePatBloodTest(IHDPatBloodTest c)
        {
            return Execute(BindBloodTest(Sql("UPDATE apply_check_item SET patient_id = :patient_id, check_result = :check_result"
                + " WHERE apply_num = :apply_num AND check_name = :check_name"), c));
        }

        /// <summary>
        /// 合并一条用血验单结果：有则改写，没有则插入
        /// </summary>
        public int MergePatBloodTest(IHDPatBloodTest c)
        {
            int n = UpdatePatBloodTest(c);
            return n > 0 ? n : InsertPatBloodTest(c);
        }

        /// <summary>
        /// 删除申请单的全部用血验单结果
        /// </summary>
        public int DeletePatBloodTest(string strApplyNum)
        {
            return Execute(Sql("DELETE FROM apply_check_item WHERE apply_num = :apply_num").P("apply_num", strApplyNum));
        }

        private static ISQLQuery BindBloodTest(ISQLQuery q, IHDPatBloodTest c)
        {
            return q.P("apply_num", c.strApplyNum).P("patient_id", c.strPatientID).P("check_name", c.strCheckName).P("check_result", c.strCheckResult);
        }
    }
}
