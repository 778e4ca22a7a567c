using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class InsurCodeDictDAO
    {
        /// <summary>
        /// 病人一次住院所计费项目对照到的该费别医保目录
        /// </summary>
        public int GetMIQueryList(string strPatientID, int nVisitID, string strChargeType, ref IHDINSUR_CODE_DICTLIST clsList)
        {
            return Fill(clsList, Sql("SELECT * FROM insur_code_dict i WHERE i.charge_type = :charge_type AND i.ybdm IN (SELECT z.ybdm FROM bzdm_vs_ybdm z"
                + " JOIN inp_bill_detail b ON b.item_code = z.dm WHERE z.charge_type = :charge_type AND b.patient_id = :patient_id AND b.visit_id = :visit_id)"
                + " ORDER BY i.ybdm").P("charge_type", strChargeType).P("patient_id", strPatientID).P("visit_id", nVisitID), r => new IHDINSUR_CODE_DICT
                {
                    StrInsu = S(r, "insu"), StrMZFL = S(r, "mzfl"), StrZYFL = S(r, "zyfl"), StrYBDM = S(r, "ybdm"), StrYBMC = S(r, "ybmc"),
                    StrYBDW = S(r, "ybdw"), dYBDJ = M(r, "ybdj"), StrYBJX = S(r, "ybjx"), StrPYT = S(r, "pyt"), StrZFBL = S(r, "zfbl"),
                    StrSFYB = S(r, "sfyb"), StrChargeType = S(r, "charge_type"), StrYBFL = S(r, "ybfl"), StrMemo = S(r, "memo")
                });
        }
    }
}
