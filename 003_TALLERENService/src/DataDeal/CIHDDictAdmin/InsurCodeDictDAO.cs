/*
 * Finds the insurance catalogue entries that match what one patient was billed during one visit.
 * Billed item codes are mapped through bzdm_vs_ybdm to insurance codes, and the catalogue rows
 * with those codes and the given charge type come back as IHDINSUR_CODE_DICT objects.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// InsurCodeDictDAO：数据访问
    /// </summary>
    public class InsurCodeDictDAO : DAOBase
    {
        public InsurCodeDictDAO(ISession session) : base(session) { }

        /// <summary>
        /// 病人一次住院所计费项目对照到的该费别医保目录
        /// </summary>
        public int GetMIQueryList(string strPatientID, int nVisitID, string strChargeType, ref IHDINSUR_CODE_DICTLIST clsList)
        {
            // Both the mapping and the catalogue are filtered by the same charge type, and IN
            // removes repeats. An item billed three times that maps to code Y still yields each
            // catalogue row for Y only once. Results are sorted by insurance code.
            return Fill(clsList, Sql("SELECT * FROM insur_code_dict i WHERE i.charge_type = :charge_type AND i.ybdm IN (SELECT z.ybdm FROM bzdm_vs_ybdm z"
                + " JOIN inp_bill_detail b ON b.item_code = z.dm WHERE z.charge_type = :charge_type AND b.patient_id = :patient_id AND b.visit_id = :visit_id)"
                + " ORDER BY i.ybdm").SetParam("charge_type", strChargeType).SetParam("patient_id", strPatientID).SetParam("visit_id", nVisitID), clsRow => new IHDINSUR_CODE_DICT
                {
                    StrInsu = ReadString(clsRow, "insu"), StrMZFL = ReadString(clsRow, "mzfl"), StrZYFL = ReadString(clsRow, "zyfl"), StrYBDM = ReadString(clsRow, "ybdm"), StrYBMC = ReadString(clsRow, "ybmc"),
                    StrYBDW = ReadString(clsRow, "ybdw"), dYBDJ = ReadDecimal(clsRow, "ybdj"), StrYBJX = ReadString(clsRow, "ybjx"), StrPYT = ReadString(clsRow, "pyt"), StrZFBL = ReadString(clsRow, "zfbl"),
                    StrSFYB = ReadString(clsRow, "sfyb"), StrChargeType = ReadString(clsRow, "charge_type"), StrYBFL = ReadString(clsRow, "ybfl"), StrMemo = ReadString(clsRow, "memo")
                });
        }
    }
}
