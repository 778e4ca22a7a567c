using System.Collections;
using TALLEREN.DataModel;

namespace DataDeal.IHDWaitQueueAdmin
{
    public partial class IHDWaitQueueInfoDAO
    {
        /// <summary>
        /// 候诊队列及就诊记录中的病人信息，按队列序号
        /// </summary>
        public int GetWaitQueueInfo(IHDWaitQueueQry clsWaitQueueQry, ref IHDWaitQueueInfoList clsListWaitQueueInfo)
        {
            string strSql = "SELECT q.*, ci.clinic_name, m.sex, m.age, m.charge_type, m.identity, m.insurance_type FROM outp_wait_queue q"
                + " LEFT JOIN clinic_index ci ON ci.clinic_label = q.clinic_label"
                + " LEFT JOIN clinic_master m ON m.visit_date = q.visit_date AND m.visit_no = q.visit_no"
                + OutpWaitQueueDAO.Where(clsWaitQueueQry) + " ORDER BY q.queue_sequence, q.visit_no";
            return Fill(clsListWaitQueueInfo, OutpWaitQueueDAO.Bind(Sql(strSql), clsWaitQueueQry), r =>
            {
                IHDWaitQueueInfo cls = new IHDWaitQueueInfo();
                cls.strQueueName = S(r, "queue_name");
                cls.strName = S(r, "name");
                cls.nVisitNO = N(r, "visit_no");
                cls.strPatientID = S(r, "patient_id");
                cls.strClinicType = S(r, "clinic_type");
                cls.nSerialNO = N(r, "serial_no");
                cls.strClinicLabel = S(r, "clinic_label");
                cls.dtVisitDate = DT(r, "visit_date");
                cls.strRegisterDept = S(r, "register_dept");
                cls.strDoctor = S(r, "doctor");
                cls.strClinicName = S(r, "clinic_name");
                cls.nQueueSequence = N(r, "queue_sequence");
                cls.strCounselNO = S(r, "counsel_no");
                cls.dtRegisterDate = DT(r, "register_date");
                cls.eWorkedIndicator = E<IHDEnumWorkedIndicator>(r, "worked_indicator");
                cls.eState = E<IHDEnumWaitQueueState>(r, "state");
                cls.strSex = S(r, "sex");
                cls.nAge = N(r, "age");
                cls.strChargeType = S(r, "charge_type");
                cls.strIdentity = S(r, "identity");
                cls.strInsuranceType = S(r, "insurance_type");
                return cls;
            });
        }
    }
}
