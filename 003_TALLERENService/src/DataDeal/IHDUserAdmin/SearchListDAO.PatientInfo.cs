using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDUserAdmin
{
    public partial class SearchListDAO
    {
        /// <summary>
        /// 转科记录（病人ID、住院次数、入科时间），带科室名
        /// </summary>
        public int GetPatTransferInfoList(IHDPatTransferQry clsPatTransferQry, ref IHDPatTransferInfoList clsList)
        {
            StringBuilder sb = new StringBuilder("SELECT t.*, s.dept_name AS dept_name_stayed, o.dept_name AS dept_name_transfered_to FROM transfer t"
                + " LEFT JOIN dept_dict s ON s.dept_code = t.dept_stayed LEFT JOIN dept_dict o ON o.dept_code = t.dept_transfered_to WHERE 1 = 1");
            if (clsPatTransferQry.strPatientId != null)
            {
                sb.Append(" AND t.patient_id = :patient_id");
            }
            if (clsPatTransferQry.nVisitId != null)
            {
                sb.Append(" AND t.visit_id = :visit_id");
            }
            if (clsPatTransferQry.dtAdmissionDatetime != null)
            {
                sb.Append(" AND t.admission_date_time = :admission_date_time");
            }
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY t.admission_date_time").ToString());
            if (clsPatTransferQry.strPatientId != null)
            {
                clsQuery.SetParam("patient_id", clsPatTransferQry.strPatientId);
            }
            if (clsPatTransferQry.nVisitId != null)
            {
                clsQuery.SetParam("visit_id", clsPatTransferQry.nVisitId);
            }
            if (clsPatTransferQry.dtAdmissionDatetime != null)
            {
                clsQuery.SetParam("admission_date_time", clsPatTransferQry.dtAdmissionDatetime);
            }
            return Fill(clsList, clsQuery, clsRow =>
            {
                IHDPatTransferInfo clsPatTransferInfo = new IHDPatTransferInfo();
                clsPatTransferInfo.strPatientID = ReadString(clsRow, "patient_id");
                clsPatTransferInfo.nVisitID = ReadInt(clsRow, "visit_id");
                clsPatTransferInfo.strDeptStayed = ReadString(clsRow, "dept_stayed");
                clsPatTransferInfo.dtAdmissionDateTime = ReadDateTime(clsRow, "admission_date_time");
                clsPatTransferInfo.dtDischargeDateTime = ReadDateTime(clsRow, "discharge_date_time");
                clsPatTransferInfo.strDeptTransferedTo = ReadString(clsRow, "dept_transfered_to");
                clsPatTransferInfo.strDoctorInCharge = ReadString(clsRow, "doctor_in_charge");
                clsPatTransferInfo.strDeptNameStayed = ReadString(clsRow, "dept_name_stayed");
                clsPatTransferInfo.strDeptNameTransferedTo = ReadString(clsRow, "dept_name_transfered_to");
                return clsPatTransferInfo;
            });
        }
    }
}
