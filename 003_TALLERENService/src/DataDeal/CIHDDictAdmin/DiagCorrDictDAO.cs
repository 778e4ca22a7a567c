/*
 * Loads diag_corr_dict in serial_no order into the caller's IHDDiagCorrList, turning each row into
 * an IHDDiagCorr inside the lambda that Fill calls.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// DiagCorrDictDAO：数据访问
    /// </summary>
    public class DiagCorrDictDAO : DAOBase
    {
        public DiagCorrDictDAO(ISession session) : base(session) { }

        /// <summary>
        /// 诊断符合字典，按序号排序
        /// </summary>
        public int GetDiagCorrList(ref IHDDiagCorrList clsListDiagCorr)
        {
            return Fill(clsListDiagCorr, Sql("SELECT serial_no, diag_corr_code, diag_corr_name, input_code FROM diag_corr_dict ORDER BY serial_no"), clsRow =>
            {
                IHDDiagCorr cls = new IHDDiagCorr();
                cls.nSerialNO = ReadInt(clsRow, "serial_no");
                // diag_corr_code is read with ReadChar, so the field holds one character value
                // rather than a string.
                cls.chDiagCorrCode = ReadChar(clsRow, "diag_corr_code");
                cls.strDiagCorrName = ReadString(clsRow, "diag_corr_name");
                cls.strInputCode = ReadString(clsRow, "input_code");
                return cls;
            });
        }
    }
}
