using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDPatInfo
{
    public partial class PatsInHospitalDAO
    {
        /// <summary>
        /// 在院病人基本信息（与 PatMasterIndexDAO 同一查询）
        /// </summary>
        public int GetInPatBasicInfo(IHDInPatQry q, ref IHDInPatBasicInfo c)
        {
            return new PatMasterIndexDAO(m_clsSession).GetInPatBasicInfo(q, ref c);
        }

        /// <summary>
        /// 按病人ID、就诊次改写在院记录
        /// </summary>
        public int UpdateInPatBasicInfo(IHDInPatBasicInfo c)
        {
            return Execute(Sql("UPDATE pats_in_hospital SET ward_code = :ward_code, dept_code = :dept_code, bed_no = :bed_no, admission_date_time = :admission_date_time,"
                + " adm_ward_date_time = :adm_ward_date_time, diagnosis = :diagnosis, patient_condition = :patient_condition, nursing_class = :nursing_class,"
                + " doctor_in_charge = :doctor_in_charge, operating_date = :operating_date, billing_date_time = :billing_date_time, prepayments = :prepayments,"
                + " total_costs = :total_costs, total_charges = :total_charges WHERE patient_id = :patient_id AND visit_id = :visit_id")
                .P("ward_code", c.strWardCode).P("dept_code", c.strDeptCode).P("bed_no", c.nBedNo).P("admission_date_time", c.dtAdmissionDateTime)
                .P("adm_ward_date_time", c.dtAdmWardDateTime).P("diagnosis", c.strDiagnosis).P("patient_condition", c.ePatCondition).P("nursing_class", c.eNursingClass)
                .P("doctor_in_charge", c.strDoctorInCharge).P("operating_date", c.dtOperatingDate).P("billing_date_time", c.dtBillingDateTime).P("prepayments", c.dPrepayments)
                .P("total_costs", c.dTotalCosts).P("total_charges", c.dTotalCharges).P("patient_id", c.strPatientID).P("visit_id", c.nVisitID));
        }
    }
}
