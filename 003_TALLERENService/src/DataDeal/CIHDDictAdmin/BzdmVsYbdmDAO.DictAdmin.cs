using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class BzdmVsYbdmDAO
    {
        /// <summary>
        /// 某费别下院内药品编码对应的医保项目
        /// </summary>
        public int GetBZDMList(string strChargeType, string strDrugCode, ref IHDBZDMVSYBDMList clsBZDMVSYBDMList)
        {
            return Fill(clsBZDMVSYBDMList, Sql("SELECT ybmc, zfbl, mc, gg, dw, memo FROM bzdm_vs_ybdm WHERE charge_type = :charge_type AND dm = :dm ORDER BY ybmc")
                .P("charge_type", strChargeType).P("dm", strDrugCode), r =>
            {
                IHDBZDMVSYBDM cls = new IHDBZDMVSYBDM();
                cls.strYBMC = S(r, "ybmc");
                cls.strZFBL = S(r, "zfbl");
                cls.strMC = S(r, "mc");
                cls.strGG = S(r, "gg");
                cls.strDW = S(r, "dw");
                cls.strMemo = S(r, "memo");
                return cls;
            });
        }
    }
}
