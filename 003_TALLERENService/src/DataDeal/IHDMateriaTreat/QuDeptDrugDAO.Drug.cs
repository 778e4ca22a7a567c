using TALLEREN.DataModel;

namespace DataDeal.IHDMateriaTreat
{
    public partial class QuDeptDrugDAO
    {
        /// <summary>
        /// 各开单科室在计价时间内的药品费用（西药、中药）与全部费用，以及对应的实收
        /// </summary>
        public int SearchDeptDrugProportion(IHDDeptDrugProportionQry q, ref IHDDeptDrugProportionList clsList)
        {
            return Fill(clsList, Sql("SELECT ordered_by, SUM(costs) FILTER (WHERE item_class IN ('A', 'B')) AS drug_cost, SUM(costs) AS cost,"
                + " SUM(charges) FILTER (WHERE item_class IN ('A', 'B')) AS drug_charges, SUM(charges) AS charges FROM inp_bill_detail"
                + " WHERE ordered_by IN (:depts) AND billing_date_time >= :date_from AND billing_date_time <= :date_to GROUP BY ordered_by ORDER BY ordered_by")
                .P("date_from", q.dtFrom).P("date_to", q.dtTo).SetParameterList("depts", q.strDepts), r => new IHDDeptDrugProportion
                {
                    strDeptCode = S(r, "ordered_by"), dDrugCost = D(r, "drug_cost"), dCost = D(r, "cost"), dDrugCostJM = D(r, "drug_charges"), dCostJM = D(r, "charges")
                });
        }
    }
}
