using TALLEREN.DataModel;

namespace DataDeal.IHDPatInfo
{
    public partial class PatAllergicRecDAO
    {
        /// <summary>
        /// 删病人的全部过敏记录
        /// </summary>
        public int DeletePatAllergicRec(string strPatientID)
        {
            return Execute(Sql("DELETE FROM pat_allergic_rec WHERE patient_id = :patient_id").P("patient_id", strPatientID));
        }

        /// <summary>
        /// 插入过敏记录
        /// </summary>
        public int SavePatAllergicRec(IHDPatAllergicRecList clsList)
        {
            int nRows = 0;
            foreach (IHDPatAllergicRec c in clsList)
            {
                nRows += Execute(Sql("INSERT INTO pat_allergic_rec (patient_id, item_no, outp_or_inp, results, rec_date, name, visit_id, outp_id,"
                    + " item_name, item_code, doctor, order_by, order_by_name, operator, performed_by, performed_by_name, context)"
                    + " VALUES (:patient_id, :item_no, :outp_or_inp, :results, :rec_date, :name, :visit_id, :outp_id, :item_name,"
                    + " :item_code, :doctor, :order_by, :order_by_name, :operator, :performed_by, :performed_by_name, :context)")
                    .P("patient_id", c.strPatientID).P("item_no", c.nItemNo).P("outp_or_inp", c.strOutpOrInp)
                    .P("results", c.strResults).P("rec_date", c.dtRecDate).P("name", c.strName)
                    .P("visit_id", c.nVisitId).P("outp_id", c.nOutpID).P("item_name", c.strItemName)
                    .P("item_code", c.strItemCode).P("doctor", c.strDoctor).P("order_by", c.strOrderBy)
                    .P("order_by_name", c.strOrderByName).P("operator", c.strOperator).P("performed_by", c.strPerformedBy)
                    .P("performed_by_name", c.strPerformedByName).P("context", c.strContext));
            }
            return nRows;
        }

        /// <summary>
        /// 病人的过敏记录（按项目序号）
        /// </summary>
        public int GetPatAllergicRec(string strPatientID, ref IHDPatAllergicRecList clsList)
        {
            return Fill(clsList, Sql("SELECT * FROM pat_allergic_rec WHERE patient_id = :patient_id ORDER BY item_no").P("patient_id", strPatientID), r =>
            {
                IHDPatAllergicRec c = new IHDPatAllergicRec();
                c.strPatientID = S(r, "patient_id");
                c.nItemNo = N(r, "item_no");
                c.strOutpOrInp = S(r, "outp_or_inp");
                c.strResults = S(r, "results");
                c.dtRecDate = DT(r, "rec_date");
                c.strName = S(r, "name");
                c.nVisitId = N(r, "visit_id");
                c.nOutpID = N(r, "outp_id");
                c.strItemName = S(r, "item_name");
                c.strItemCode = S(r, "item_code");
                c.strDoctor = S(r, "doctor");
                c.strOrderBy = S(r, "order_by");
                c.strOrderByName = S(r, "order_by_name");
                c.strOperator = S(r, "operator");
                c.strPerformedBy = S(r, "performed_by");
                c.strPerformedByName = S(r, "performed_by_name");
                c.strContext = S(r, "context");
                return c;
            });
        }
    }
}
