using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class DiagCorrDictDAO
    {
        /// <summary>
        /// 诊断符合字典，按序号排序
        /// </summary>
        public int GetDiagCorrList(ref IHDDiagCorrList clsListDiagCorr)
        {
            return Fill(clsListDiagCorr, Sql("SELECT serial_no, diag_corr_code, diag_corr_name, input_code FROM diag_corr_dict ORDER BY serial_no"), r =>
            {
                IHDDiagCorr cls = new IHDDiagCorr();
                cls.nSerialNO = N(r, "serial_no");
                cls.chDiagCorrCode = C(r, "diag_corr_code");
                cls.strDiagCorrName = S(r, "diag_corr_name");
                cls.strInputCode = S(r, "input_code");
                return cls;
            });
        }
    }
}
