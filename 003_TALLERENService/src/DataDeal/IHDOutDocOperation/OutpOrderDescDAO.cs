/*
 * Writes and reads the outp_order_desc row for one visit, identified by visit date and visit
 * number. The insert binds all 11 columns from the model's matching properties. The read maps the
 * first matching row into a new model object, which then replaces the caller's ref argument. Both
 * methods build their SQL with DAOBase's Sql and run it with Execute or Select on the session
 * passed to the constructor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOutDocOperation
{
    /// <summary>
    /// OutpOrderDescDAO：数据访问
    /// </summary>
    public class OutpOrderDescDAO : DAOBase
    {
        public OutpOrderDescDAO(ISession session) : base(session) { }

        /// <summary>
        /// 插入门诊医嘱主记录
        /// </summary>
        public int InsertOutpOrderDesc(IHDTBDOutpOrderDesc clsTBDOutpOrderDesc)
        {
            // Each named parameter matches its column name, so a column added to the list needs a
            // SetParam with the same name in the chain below.
            return Execute(Sql("INSERT INTO outp_order_desc (visit_date, visit_no, patient_id, presc_indicator, ordered_by_dept, ordered_by_doctor, rcpt_no,"
                + " outp_id, operator_no, w_flag, visit_id) VALUES (:visit_date, :visit_no, :patient_id, :presc_indicator, :ordered_by_dept,"
                + " :ordered_by_doctor, :rcpt_no, :outp_id, :operator_no, :w_flag, :visit_id)")
                .SetParam("visit_date", clsTBDOutpOrderDesc.dtVisitDate).SetParam("visit_no", clsTBDOutpOrderDesc.nVisitNO).SetParam("patient_id", clsTBDOutpOrderDesc.strPatientID).SetParam("presc_indicator", clsTBDOutpOrderDesc.nPrescIndicator)
                .SetParam("ordered_by_dept", clsTBDOutpOrderDesc.strOrderedByDept).SetParam("ordered_by_doctor", clsTBDOutpOrderDesc.strOrderedByDoctor).SetParam("rcpt_no", clsTBDOutpOrderDesc.strRcptNo).SetParam("outp_id", clsTBDOutpOrderDesc.nOutpID)
                .SetParam("operator_no", clsTBDOutpOrderDesc.strOperatorNo).SetParam("w_flag", clsTBDOutpOrderDesc.strWFlag).SetParam("visit_id", clsTBDOutpOrderDesc.nVisitID));
        }
    
        /// <summary>
        /// 一次就诊的门诊医嘱主记录
        /// </summary>
        public int GetOutpOrderDesc(DateTime dtVisitDate, int nVisitNO, ref IHDTBDOutpOrderDesc clsOutpOrderDesc)
        {
            // Select returns a list with one dictionary per row.
            IList<IDictionary> list = Select(Sql("SELECT * FROM outp_order_desc WHERE visit_date = :visit_date AND visit_no = :visit_no")
                .SetParam("visit_date", dtVisitDate).SetParam("visit_no", nVisitNO));
            // When no row matches, clsOutpOrderDesc keeps whatever the caller passed and 0 is
            // returned. When several rows match, only list[0] is mapped, but the full count is
            // still returned, for example 2.
            if (list.Count > 0)
            {
                IDictionary clsRow = list[0];
                IHDTBDOutpOrderDesc clsTBDOutpOrderDesc = new IHDTBDOutpOrderDesc();
                // Only the two key columns get defaults: DateTime.MinValue for visit_date and 0
                // for visit_no. The other columns are assigned exactly as the Read helpers return
                // them.
                clsTBDOutpOrderDesc.dtVisitDate = ReadDateTime(clsRow, "visit_date") ?? DateTime.MinValue;
                clsTBDOutpOrderDesc.nVisitNO = ReadInt(clsRow, "visit_no") ?? 0;
                clsTBDOutpOrderDesc.strPatientID = ReadString(clsRow, "patient_id");
                clsTBDOutpOrderDesc.nPrescIndicator = ReadInt(clsRow, "presc_indicator");
                clsTBDOutpOrderDesc.strOrderedByDept = ReadString(clsRow, "ordered_by_dept");
                clsTBDOutpOrderDesc.strOrderedByDoctor = ReadString(clsRow, "ordered_by_doctor");
                clsTBDOutpOrderDesc.strRcptNo = ReadString(clsRow, "rcpt_no");
                clsTBDOutpOrderDesc.nOutpID = ReadInt(clsRow, "outp_id");
                clsTBDOutpOrderDesc.strOperatorNo = ReadString(clsRow, "operator_no");
                clsTBDOutpOrderDesc.strWFlag = ReadString(clsRow, "w_flag");
                clsTBDOutpOrderDesc.nVisitID = ReadInt(clsRow, "visit_id");
                // The caller's reference is swapped for the new object, not filled in place, so
                // other references to the old object do not see the data.
                clsOutpOrderDesc = clsTBDOutpOrderDesc;
            }
            return list.Count;
        }
    }
}
