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
