/*
 * Sums one department's inpatient bill lines per doctor over a billing period, giving drug and
 * total charges and costs side by side.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// IHDDoctorDrugProportionListDAO：数据访问
    /// </summary>
    public class IHDDoctorDrugProportionListDAO : DAOBase
    {
        public IHDDoctorDrugProportionListDAO(ISession session) : base(session) { }

        /// <summary>
        /// 科室各医生在计价时间内的药品（西药、中药）与全部实收、费用
        /// </summary>
        public int SearchDoctorDrugProportion(IHDDoctorDrugProportionQry clsDoctorDrugProportionQry, ref IHDDoctorDrugProportionList clsList)
        {
            // FILTER limits the drug sums to item classes 'A' and 'B' while the totals take every
            // row. A doctor with no such lines therefore gets null drug sums rather than 0. Both
            // date bounds are inclusive, and department is matched on ordered_by.
            return Fill(clsList, Sql("SELECT doctor, SUM(charges) FILTER (WHERE item_class IN ('A', 'B')) AS drug_charges, SUM(charges) AS charges,"
                + " SUM(costs) FILTER (WHERE item_class IN ('A', 'B')) AS drug_costs, SUM(costs) AS costs FROM inp_bill_detail WHERE ordered_by = :dept"
                + " AND billing_date_time >= :date_from AND billing_date_time <= :date_to GROUP BY doctor ORDER BY doctor")
                .SetParam("dept", clsDoctorDrugProportionQry.strDeptCode).SetParam("date_from", clsDoctorDrugProportionQry.dtFrom).SetParam("date_to", clsDoctorDrugProportionQry.dtTo), clsRow => new IHDDoctorDrugProportion
                {
                    strDoctorName = ReadString(clsRow, "doctor"), dDrugCharges = ReadDouble(clsRow, "drug_charges"), dCharges = ReadDouble(clsRow, "charges"), dDrugCosts = ReadDouble(clsRow, "drug_costs"), dCosts = ReadDouble(clsRow, "costs")
                });
        }
    }
}
