/*
 * Lists outpatient wait-queue entries, each enriched with its clinic name and with the patient's
 * sex, age, charge type, identity and insurance type from the visit record. The filter text and
 * its parameter values come from OutpWaitQueueDAO.Where and Bind. The listing therefore applies
 * exactly the conditions the queue count uses, and it depends on the alias q those helpers assume.
 */
using System.Collections;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDWaitQueueAdmin
{
    /// <summary>
    /// IHDWaitQueueInfoDAO：数据访问
    /// </summary>
    public class IHDWaitQueueInfoDAO : DAOBase
    {
        public IHDWaitQueueInfoDAO(ISession session) : base(session) { }

        /// <summary>
        /// 候诊队列及就诊记录中的病人信息，按队列序号
        /// </summary>
        public int GetWaitQueueInfo(IHDWaitQueueQry clsWaitQueueQry, ref IHDWaitQueueInfoList clsListWaitQueueInfo)
        {
            // The LEFT JOINs keep every queue row even when no clinic_index or clinic_master row
            // matches; the joined columns are then null in that row. The where clause names the
            // queue table q, so the alias q here must not change, and the clause must sit after
            // the joins and before ORDER BY.
            string strSql = "SELECT q.*, ci.clinic_name, m.sex, m.age, m.charge_type, m.identity, m.insurance_type FROM outp_wait_queue q"
                + " LEFT JOIN clinic_index ci ON ci.clinic_label = q.clinic_label"
                + " LEFT JOIN clinic_master m ON m.visit_date = q.visit_date AND m.visit_no = q.visit_no"
                + OutpWaitQueueDAO.Where(clsWaitQueueQry) + " ORDER BY q.queue_sequence, q.visit_no";
            // Bind is applied to the same query object whose text Where produced, so each :name in
            // the clause receives its value; using Where without Bind would leave those parameters
            // unset.
            return Fill(clsListWaitQueueInfo, OutpWaitQueueDAO.Bind(Sql(strSql), clsWaitQueueQry), clsRow =>
            {
                IHDWaitQueueInfo cls = new IHDWaitQueueInfo();
                cls.strQueueName = ReadString(clsRow, "queue_name");
                cls.strName = ReadString(clsRow, "name");
                cls.nVisitNO = ReadInt(clsRow, "visit_no");
                cls.strPatientID = ReadString(clsRow, "patient_id");
                cls.strClinicType = ReadString(clsRow, "clinic_type");
                cls.nSerialNO = ReadInt(clsRow, "serial_no");
                cls.strClinicLabel = ReadString(clsRow, "clinic_label");
                cls.dtVisitDate = ReadDateTime(clsRow, "visit_date");
                cls.strRegisterDept = ReadString(clsRow, "register_dept");
                cls.strDoctor = ReadString(clsRow, "doctor");
                // clinic_name is the only column taken from clinic_index, matched on clinic_label.
                cls.strClinicName = ReadString(clsRow, "clinic_name");
                cls.nQueueSequence = ReadInt(clsRow, "queue_sequence");
                cls.strCounselNO = ReadString(clsRow, "counsel_no");
                cls.dtRegisterDate = ReadDateTime(clsRow, "register_date");
                cls.eWorkedIndicator = ReadEnum<IHDEnumWorkedIndicator>(clsRow, "worked_indicator");
                cls.eState = ReadEnum<IHDEnumWaitQueueState>(clsRow, "state");
                // These five fields come from clinic_master and are null in the row when no visit
                // record matched.
                cls.strSex = ReadString(clsRow, "sex");
                cls.nAge = ReadInt(clsRow, "age");
                cls.strChargeType = ReadString(clsRow, "charge_type");
                cls.strIdentity = ReadString(clsRow, "identity");
                cls.strInsuranceType = ReadString(clsRow, "insurance_type");
                return cls;
            });
        }
    }
}
