/*
 * Two lookups on bzdm_vs_ybdm, both limited to one charge_type. One keeps only rows whose dm
 * appears in inp_bill_detail for a given patient and visit; the other matches a single dm passed
 * as the drug code. Both bind their values as named parameters and fill a caller-supplied list
 * through Fill.
 */
using System;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// BzdmVsYbdmDAO：数据访问
    /// </summary>
    public class BzdmVsYbdmDAO : DAOBase
    {
        public BzdmVsYbdmDAO(ISession session) : base(session) { }

        /// <summary>
        /// 病人一次住院所计费项目在该费别下的院内代码与医保代码对照
        /// </summary>
        public int GetHospToMIList(string strPatientID, int nVisitID, string strChargeType, ref IHDBZDM_VS_YBDMList clsList)
        {
            // The IN subquery keeps mapping rows whose dm appears on any bill detail line of this
            // patient and visit, so a code billed ten times still yields each of its mapping rows
            // once. Because of SELECT *, every column read below must exist under that name. A
            // null opdate becomes DateTime.MinValue.
            return Fill(clsList, Sql("SELECT * FROM bzdm_vs_ybdm z WHERE z.charge_type = :charge_type AND z.dm IN (SELECT b.item_code FROM inp_bill_detail b"
                + " WHERE b.patient_id = :patient_id AND b.visit_id = :visit_id) ORDER BY z.dm, z.gg")
                .SetParam("charge_type", strChargeType).SetParam("patient_id", strPatientID).SetParam("visit_id", nVisitID), clsRow => new IHDBZDM_VS_YBDM
                {
                    StrChargeType = ReadString(clsRow, "charge_type"), StrDM = ReadString(clsRow, "dm"), StrMC = ReadString(clsRow, "mc"), StrGG = ReadString(clsRow, "gg"), StrDW = ReadString(clsRow, "dw"),
                    StrYBDM = ReadString(clsRow, "ybdm"), StrYBMC = ReadString(clsRow, "ybmc"), StrYBDW = ReadString(clsRow, "ybdw"), StrMZFL = ReadString(clsRow, "mzfl"), StrZYFL = ReadString(clsRow, "zyfl"),
                    StrSFYB = ReadString(clsRow, "sfyb"), StrZFBL = ReadString(clsRow, "zfbl"), dYBDJ = ReadDecimal(clsRow, "ybdj"), StrPYT = ReadString(clsRow, "pyt"), StrOPER = ReadString(clsRow, "oper"),
                    DtOpdate = ReadDateTime(clsRow, "opdate") ?? DateTime.MinValue, StrMemo = ReadString(clsRow, "memo")
                });
        }

        /// <summary>
        /// 某费别下院内药品编码对应的医保项目
        /// </summary>
        public int GetBZDMList(string strChargeType, string strDrugCode, ref IHDBZDMVSYBDMList clsBZDMVSYBDMList)
        {
            // Requires an exact match on both charge_type and dm. Results are ordered by ybmc, and
            // only six columns are selected and mapped.
            return Fill(clsBZDMVSYBDMList, Sql("SELECT ybmc, zfbl, mc, gg, dw, memo FROM bzdm_vs_ybdm WHERE charge_type = :charge_type AND dm = :dm ORDER BY ybmc")
                .SetParam("charge_type", strChargeType).SetParam("dm", strDrugCode), clsRow =>
            {
                IHDBZDMVSYBDM cls = new IHDBZDMVSYBDM();
                cls.strYBMC = ReadString(clsRow, "ybmc");
                cls.strZFBL = ReadString(clsRow, "zfbl");
                cls.strMC = ReadString(clsRow, "mc");
                cls.strGG = ReadString(clsRow, "gg");
                cls.strDW = ReadString(clsRow, "dw");
                cls.strMemo = ReadString(clsRow, "memo");
                return cls;
            });
        }
    }
}
