/*
 * Lists the charge items mapped to one clinic item in clinic_vs_charge, sorted by charge_item_no,
 * each with a display name taken from price_list.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// IHDClinicVSChargeDAO：数据访问
    /// </summary>
    public class IHDClinicVSChargeDAO : DAOBase
    {
        public IHDClinicVSChargeDAO(ISession session) : base(session) { }

        /// <summary>
        /// 诊疗项目对应的收费项目，名称取价表，按收费项目序号
        /// </summary>
        public int GetClinicVSCharge(IHDEnumClinicItemClass eClinicItemClass, string strClinicItemCode, ref IHDClinicVSChargeList clsListClinicVSCharge)
        {
            // clinic_vs_charge holds the charge class as a number while price_list holds a
            // character, so chr() converts it before the comparison. MAX picks one name when
            // several price rows share the class and code, which keeps the subquery to a single
            // value, and it yields NULL when there are none. No validity window is applied here,
            // so stopped price rows count.
            return Fill(clsListClinicVSCharge, Sql("SELECT c.clinic_item_class, c.clinic_item_code, c.charge_item_no, c.charge_item_class, c.charge_item_code, c.charge_item_spec, c.amount, c.units,"
                + " (SELECT MAX(p.item_name) FROM price_list p WHERE p.item_class = chr(c.charge_item_class) AND p.item_code = c.charge_item_code) AS item_name"
                + " FROM clinic_vs_charge c WHERE c.clinic_item_class = :clinic_item_class AND c.clinic_item_code = :clinic_item_code ORDER BY c.charge_item_no")
                .SetParam("clinic_item_class", eClinicItemClass).SetParam("clinic_item_code", strClinicItemCode), clsRow =>
            {
                LANNEVELClinicVSCharge cls = new LANNEVELClinicVSCharge();
                cls.eClinicItemClass = ReadEnum<IHDEnumClinicItemClass>(clsRow, "clinic_item_class");
                cls.strClinicItemCode = ReadString(clsRow, "clinic_item_code");
                cls.nChargeItemNo = ReadInt(clsRow, "charge_item_no");
                cls.eChargeItemClass = ReadEnum<IHDEnumChargeItemClass>(clsRow, "charge_item_class");
                cls.strChargeItemCode = ReadString(clsRow, "charge_item_code");
                cls.strChargeItemSpec = ReadString(clsRow, "charge_item_spec");
                cls.nAmount = ReadInt(clsRow, "amount");
                cls.strUnits = ReadString(clsRow, "units");
                cls.strItemName = ReadString(clsRow, "item_name");
                return cls;
            });
        }
    }
}
