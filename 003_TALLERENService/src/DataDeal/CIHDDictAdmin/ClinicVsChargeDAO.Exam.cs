using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class ClinicVsChargeDAO
    {
        /// <summary>
        /// 诊疗项目与收费项目对照（类别存为字符码）
        /// </summary>
        public int SearchClinicCharge(char? chClinicClass, string strItemCode, IHDRISClinicVSChargeList clsListClinicCharge)
        {
            string strSql = "SELECT chr(clinic_item_class) AS clinic_item_class, clinic_item_code, chr(charge_item_class) AS charge_item_class, charge_item_no,"
                + " charge_item_code, charge_item_spec, units, amount FROM clinic_vs_charge WHERE 1 = 1";
            if (chClinicClass != null) strSql += " AND clinic_item_class = ascii(:clinic_item_class)";
            if (!string.IsNullOrEmpty(strItemCode)) strSql += " AND clinic_item_code = :clinic_item_code";
            NHibernate.ISQLQuery q = Sql(strSql + " ORDER BY clinic_item_class, clinic_item_code, charge_item_no");
            if (chClinicClass != null) q.P("clinic_item_class", chClinicClass);
            if (!string.IsNullOrEmpty(strItemCode)) q.P("clinic_item_code", strItemCode);
            return Fill(clsListClinicCharge, q, r => new IHDRISClinicVSCharge
            {
                chClinicClass = C(r, "clinic_item_class"),
                strClinicItemCode = S(r, "clinic_item_code"),
                chChargeItemClass = C(r, "charge_item_class"),
                nChargeItemNo = N(r, "charge_item_no"),
                strChargeItemCode = S(r, "charge_item_code"),
                strChargeItemSpec = S(r, "charge_item_spec"),
                strUnits = S(r, "units"),
                nAmount = N(r, "amount")
            });
        }
    }
}
