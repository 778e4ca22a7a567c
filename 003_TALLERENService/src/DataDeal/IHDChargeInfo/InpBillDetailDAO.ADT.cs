using System;

namespace DataDeal.IHDChargeInfo
{
    public partial class InpBillDetailDAO
    {
        /// <summary>
        /// 病人本次住院的计价金额合计（dCosts）与应收合计（dCharges），返回明细条数
        /// </summary>
        public int GetInpBillSum(string strPatientID, int nVisitID, ref double dCosts, ref double dCharges)
        {
            object[] row = (object[])Scalar(Sql("SELECT COUNT(*) AS n, COALESCE(SUM(costs), 0) AS costs, COALESCE(SUM(charges), 0) AS charges FROM inp_bill_detail"
                + " WHERE patient_id = :patient_id AND visit_id = :visit_id").SetParam("patient_id", strPatientID).SetParam("visit_id", nVisitID));
            dCosts = Convert.ToDouble(row[1]);
            dCharges = Convert.ToDouble(row[2]);
            return Convert.ToInt32(row[0]);
        }
    }
}
