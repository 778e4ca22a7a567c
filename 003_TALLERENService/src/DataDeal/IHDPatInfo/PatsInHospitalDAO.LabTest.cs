using System.Collections;
using System.Collections.Generic;

namespace DataDeal.IHDPatInfo
{
    public partial class PatsInHospitalDAO
    {
        /// <summary>
        /// 在院病人的预交金与费用总额
        /// </summary>
        public int GetPrepayments(string strPatientId, int nVisitId, ref double? dPrepayments, ref double? dTotalCharge)
        {
            IList<IDictionary> listRow = Select(Sql("SELECT prepayments, total_charges FROM pats_in_hospital WHERE patient_id = :patient_id AND visit_id = :visit_id")
                .SetParam("patient_id", strPatientId).SetParam("visit_id", nVisitId));
            if (listRow.Count > 0)
            {
                dPrepayments = ReadDouble(listRow[0], "prepayments");
                dTotalCharge = ReadDouble(listRow[0], "total_charges");
            }
            return listRow.Count;
        }
    }
}
