/*
 * Keeps a patient's allergy records in pat_allergic_rec. DeletePatAllergicRec removes all of a
 * patient's rows at once. SavePatAllergicRec inserts each record of a list as a new row.
 * GetPatAllergicRec reads a patient's rows back ordered by item_no. The class has no update
 * statement, and its write methods return summed affected-row counts.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDPatInfo
{
    /// <summary>
    /// PatAllergicRecDAO：数据访问
    /// </summary>
    public class PatAllergicRecDAO : DAOBase
    {
        public PatAllergicRecDAO(ISession session) : base(session) { }

        /// <summary>
        /// 删病人的全部过敏记录
        /// </summary>
        public int DeletePatAllergicRec(string strPatientID)
        {
            // Removes every record of the patient, whatever its item_no or visit. The result is
            // the number of rows deleted, or 0 when the patient had none.
            return Execute(Sql("DELETE FROM pat_allergic_rec WHERE patient_id = :patient_id").SetParam("patient_id", strPatientID));
        }

        /// <summary>
        /// 插入过敏记录
        /// </summary>
        public int SavePatAllergicRec(IHDPatAllergicRecList clsList)
        {
            int nRows = 0;
            // One INSERT runs per record and the counts are summed, so an empty list runs no SQL
            // and returns 0. Each record is inserted as given, item_no included, and is not
            // compared with stored rows, so a record already in the table is inserted again rather
            // than replaced.
            foreach (IHDPatAllergicRec clsPatAllergicRec in clsList)
            {
                nRows += Execute(Sql("INSERT INTO pat_allergic_rec (patient_id, item_no, outp_or_inp, results, rec_date, name, visit_id, outp_id,"
                    + " item_name, item_code, doctor, order_by, order_by_name, operator, performed_by, performed_by_name, context)"
                    + " VALUES (:patient_id, :item_no, :outp_or_inp, :results, :rec_date, :name, :visit_id, :outp_id, :item_name,"
                    + " :item_code, :doctor, :order_by, :order_by_name, :operator, :performed_by, :performed_by_name, :context)")
                    .SetParam("patient_id", clsPatAllergicRec.strPatientID).SetParam("item_no", clsPatAllergicRec.nItemNo).SetParam("outp_or_inp", clsPatAllergicRec.strOutpOrInp)
                    .SetParam("results", clsPatAllergicRec.strResults).SetParam("rec_date", clsPatAllergicRec.dtRecDate).SetParam("name", clsPatAllergicRec.strName)
                    .SetParam("visit_id", clsPatAllergicRec.nVisitId).SetParam("outp_id", clsPatAllergicRec.nOutpID).SetParam("item_name", clsPatAllergicRec.strItemName)
                    .SetParam("item_code", clsPatAllergicRec.strItemCode).SetParam("doctor", clsPatAllergicRec.strDoctor).SetParam("order_by", clsPatAllergicRec.strOrderBy)
                    .SetParam("order_by_name", clsPatAllergicRec.strOrderByName).SetParam("operator", clsPatAllergicRec.strOperator).SetParam("performed_by", clsPatAllergicRec.strPerformedBy)
                    .SetParam("performed_by_name", clsPatAllergicRec.strPerformedByName).SetParam("context", clsPatAllergicRec.strContext));
            }
            return nRows;
        }

        /// <summary>
        /// 病人的过敏记录（按项目序号）
        /// </summary>
        public int GetPatAllergicRec(string strPatientID, ref IHDPatAllergicRecList clsList)
        {
            // Rows come back ordered by item_no. Each column is read by name into a new
            // IHDPatAllergicRec, matching the column list of the insert above.
            return Fill(clsList, Sql("SELECT * FROM pat_allergic_rec WHERE patient_id = :patient_id ORDER BY item_no").SetParam("patient_id", strPatientID), clsRow =>
            {
                IHDPatAllergicRec clsPatAllergicRec = new IHDPatAllergicRec();
                clsPatAllergicRec.strPatientID = ReadString(clsRow, "patient_id");
                clsPatAllergicRec.nItemNo = ReadInt(clsRow, "item_no");
                clsPatAllergicRec.strOutpOrInp = ReadString(clsRow, "outp_or_inp");
                clsPatAllergicRec.strResults = ReadString(clsRow, "results");
                clsPatAllergicRec.dtRecDate = ReadDateTime(clsRow, "rec_date");
                clsPatAllergicRec.strName = ReadString(clsRow, "name");
                clsPatAllergicRec.nVisitId = ReadInt(clsRow, "visit_id");
                clsPatAllergicRec.nOutpID = ReadInt(clsRow, "outp_id");
                clsPatAllergicRec.strItemName = ReadString(clsRow, "item_name");
                clsPatAllergicRec.strItemCode = ReadString(clsRow, "item_code");
                clsPatAllergicRec.strDoctor = ReadString(clsRow, "doctor");
                clsPatAllergicRec.strOrderBy = ReadString(clsRow, "order_by");
                clsPatAllergicRec.strOrderByName = ReadString(clsRow, "order_by_name");
                clsPatAllergicRec.strOperator = ReadString(clsRow, "operator");
                clsPatAllergicRec.strPerformedBy = ReadString(clsRow, "performed_by");
                clsPatAllergicRec.strPerformedByName = ReadString(clsRow, "performed_by_name");
                clsPatAllergicRec.strContext = ReadString(clsRow, "context");
                return clsPatAllergicRec;
            });
        }
    }
}
