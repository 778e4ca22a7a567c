/*
 * Totals inp_bill_detail per ordering department over an inclusive billing time range. It gives
 * costs and charges for item classes A and B next to the totals for all classes.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// QuDeptDrugDAO：数据访问
    /// </summary>
    public class QuDeptDrugDAO : DAOBase
    {
        public QuDeptDrugDAO(ISession session) : base(session) { }

        /// <summary>
        /// 各开单科室在计价时间内的药品费用（西药、中药）与全部费用，以及对应的实收
        /// </summary>
        public int SearchDeptDrugProportion(IHDDeptDrugProportionQry clsDeptDrugProportionQry, ref IHDDeptDrugProportionList clsList)
        {
            // FILTER limits a SUM to A and B rows. A department with A 10, B 5 and C 20 gets
            // drug_cost 15 and cost 35, and a department with no A or B rows gets a null drug sum.
            // Departments with no bills in the range give no row.
            return Fill(clsList, Sql("SELECT ordered_by, SUM(costs) FILTER (WHERE item_class IN ('A', 'B')) AS drug_cost, SUM(costs) AS cost,"
                + " SUM(charges) FILTER (WHERE item_class IN ('A', 'B')) AS drug_charges, SUM(charges) AS charges FROM inp_bill_detail"
                + " WHERE ordered_by IN (:depts) AND billing_date_time >= :date_from AND billing_date_time <= :date_to GROUP BY ordered_by ORDER BY ordered_by")
                .SetParam("date_from", clsDeptDrugProportionQry.dtFrom).SetParam("date_to", clsDeptDrugProportionQry.dtTo).SetParameterList("depts", clsDeptDrugProportionQry.strDepts), clsRow => new IHDDeptDrugProportion
                {
                    strDeptCode = ReadString(clsRow, "ordered_by"), dDrugCost = ReadDouble(clsRow, "drug_cost"), dCost = ReadDouble(clsRow, "cost"), dDrugCostJM = ReadDouble(clsRow, "drug_charges"), dCostJM = ReadDouble(clsRow, "charges")
                });
        }
    }
}
