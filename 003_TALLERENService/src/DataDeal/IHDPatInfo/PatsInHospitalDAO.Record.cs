using System;

namespace DataDeal.IHDPatInfo
{
    public partial class PatsInHospitalDAO
    {
        /// <summary>
        /// 病人该次住院的在院记录数
        /// </summary>
        public int GetPatCount(string strPatientID, int nVisitID, ref int nPatCount)
        {
            nPatCount = Convert.ToInt32(Scalar(Sql("SELECT count(*) FROM pats_in_hospital WHERE patient_id = :patient_id AND visit_id = :visit_id")
                .SetParam("patient_id", strPatientID).SetParam("visit_id", nVisitID)));
            return nPatCount;
        }
    }
}
