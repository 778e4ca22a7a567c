using TALLEREN.DataModel;

namespace DataDeal.IHDADT
{
    public partial class AdtLogDAO
    {
        /// <summary>
        /// 插入出入转日志
        /// </summary>
        public int InsertPatAdtLog(IHDPatAdtLog c)
        {
            return Execute(Sql("INSERT INTO adt_log (ward_code, dept_code, log_date_time, patient_id, visit_id, action) VALUES (:ward_code,"
                + " :dept_code, :log_date_time, :patient_id, :visit_id, :action)")
                .P("ward_code", c.strWardCode).P("dept_code", c.strDeptCode).P("log_date_time", c.dtLogDateTime)
                .P("patient_id", c.strPatientID).P("visit_id", c.nVisitID).P("action", c.eAction));
        }
    }
}
