namespace DataDeal.IHDCareTreat
{
    public partial class CareReportDAO
    {
        /// <summary>
        /// 病人一次住院的最大费用项目序号（无明细为 0）
        /// </summary>
        public int GetMaxItemNo(string strPatientId, int nVisitId, ref int nNo)
        {
            nNo = System.Convert.ToInt32(Scalar(Sql("SELECT COALESCE(MAX(item_no), 0) FROM inp_bill_detail WHERE patient_id = :patient_id AND visit_id = :visit_id")
                .SetParam("patient_id", strPatientId).SetParam("visit_id", nVisitId)));
            return 1;
        }
    }
}
