/*
 * Searches clinic_vs_charge for the charge items linked to clinic items. The WHERE clause is built
 * from whichever filters are given, and each row is mapped to an IHDRISClinicVSCharge.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// ClinicVsChargeDAO：数据访问
    /// </summary>
    public class ClinicVsChargeDAO : DAOBase
    {
        public ClinicVsChargeDAO(ISession session) : base(session) { }

        /// <summary>
        /// 诊疗项目与收费项目对照（类别存为字符码）
        /// </summary>
        public int SearchClinicCharge(char? chClinicClass, string strItemCode, IHDRISClinicVSChargeList clsListClinicCharge)
        {
            // Both class columns are stored as character codes. chr() turns them back into
            // characters for ReadChar, and the filter below applies ascii() to the given char, so
            // 'A' is compared as 65. WHERE 1 = 1 lets each optional condition start with AND.
            string strSql = "SELECT chr(clinic_item_class) AS clinic_item_class, clinic_item_code, chr(charge_item_class) AS charge_item_class, charge_item_no,"
                + " charge_item_code, charge_item_spec, units, amount FROM clinic_vs_charge WHERE 1 = 1";
            if (chClinicClass != null)
            {
                strSql += " AND clinic_item_class = ascii(:clinic_item_class)";
            }
            if (!string.IsNullOrEmpty(strItemCode))
            {
                strSql += " AND clinic_item_code = :clinic_item_code";
            }
            NHibernate.ISQLQuery clsQuery = Sql(strSql + " ORDER BY clinic_item_class, clinic_item_code, charge_item_no");
            // These checks must mirror the ones that built the SQL, so a parameter is bound only
            // when its placeholder is in the text.
            if (chClinicClass != null)
            {
                clsQuery.SetParam("clinic_item_class", chClinicClass);
            }
            if (!string.IsNullOrEmpty(strItemCode))
            {
                clsQuery.SetParam("clinic_item_code", strItemCode);
            }
            return Fill(clsListClinicCharge, clsQuery, clsRow => new IHDRISClinicVSCharge
            {
                chClinicClass = ReadChar(clsRow, "clinic_item_class"),
                strClinicItemCode = ReadString(clsRow, "clinic_item_code"),
                chChargeItemClass = ReadChar(clsRow, "charge_item_class"),
                nChargeItemNo = ReadInt(clsRow, "charge_item_no"),
                strChargeItemCode = ReadString(clsRow, "charge_item_code"),
                strChargeItemSpec = ReadString(clsRow, "charge_item_spec"),
                strUnits = ReadString(clsRow, "units"),
                nAmount = ReadInt(clsRow, "amount")
            });
        }
    }
}
