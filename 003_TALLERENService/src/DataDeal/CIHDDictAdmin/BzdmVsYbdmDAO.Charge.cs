using System;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class BzdmVsYbdmDAO
    {
        /// <summary>
        /// 病人一次住院所计费项目在该费别下的院内代码与医保代码对照
        /// </summary>
        public int GetHospToMIList(string strPatientID, int nVisitID, string strChargeType, ref IHDBZDM_VS_YBDMList clsList)
        {
            return Fill(clsList, Sql("SELECT * FROM bzdm_vs_ybdm z WHERE z.charge_type = :charge_type AND z.dm IN (SELECT b.item_code FROM inp_bill_detail b"
                + " WHERE b.patient_id = :patient_id AND b.visit_id = :visit_id) ORDER BY z.dm, z.gg")
                .P("charge_type", strChargeType).P("patient_id", strPatientID).P("visit_id", nVisitID), r => new IHDBZDM_VS_YBDM
                {
                    StrChargeType = S(r, "charge_type"), StrDM = S(r, "dm"), StrMC = S(r, "mc"), StrGG = S(r, "gg"), StrDW = S(r, "dw"),
                    StrYBDM = S(r, "ybdm"), StrYBMC = S(r, "ybmc"), StrYBDW = S(r, "ybdw"), StrMZFL = S(r, "mzfl"), StrZYFL = S(r, "zyfl"),
                    StrSFYB = S(r, "sfyb"), StrZFBL = S(r, "zfbl"), dYBDJ = M(r, "ybdj"), StrPYT = S(r, "pyt"), StrOPER = S(r, "oper"),
                    DtOpdate = DT(r, "opdate") ?? DateTime.MinValue, StrMemo = S(r, "memo")
                });
        }
    }
}
