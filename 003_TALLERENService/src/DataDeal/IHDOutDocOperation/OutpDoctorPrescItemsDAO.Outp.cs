using System;
using TALLEREN.DataModel;

namespace DataDeal.IHDOutDocOperation
{
    public partial class OutpDoctorPrescItemsDAO
    {
        /// <summary>
        /// 插入一组医生开单专用项目，返回插入的行数
        /// </summary>
        public int InsertOutpDoctorPrescItemsList(IHDTBDOutpDoctorPrescItemsList clsListOutpDoctorPrescItems)
        {
            int nRut = 0;
            foreach (IHDTBDOutpDoctorPrescItems c in clsListOutpDoctorPrescItems)
            {
                nRut += Execute(Sql("INSERT INTO outp_doctor_presc_items (visit_date, visit_no, item_no, item_sub_no, pham_class, pham_name, pham_code,"
                    + " pham_spec, firm_id, per_amount, p_unit, frequency, days, amount, repetition, unit, numbers, n_unit, number_per_package, administration,"
                    + " performed_by, costs, payments, notes) VALUES (:visit_date, :visit_no, :item_no, :item_sub_no, :pham_class, :pham_name, :pham_code,"
                    + " :pham_spec, :firm_id, :per_amount, :p_unit, :frequency, :days, :amount, :repetition, :unit, :numbers, :n_unit, :number_per_package,"
                    + " :administration, :performed_by, :costs, :payments, :notes)")
                    .P("visit_date", c.dtVisitDate).P("visit_no", c.nVisitNO).P("item_no", c.nItemNO).P("item_sub_no", c.nItemSubNO)
                    .P("pham_class", c.strPhamClass).P("pham_name", c.strPhamName).P("pham_code", c.strPhamCode).P("pham_spec", c.strPhamSpec)
                    .P("firm_id", c.strFirmID).P("per_amount", c.dPerAmount).P("p_unit", c.strPUnit).P("frequency", c.strFrequency).P("days", c.nDays)
                    .P("amount", c.nAmount).P("repetition", c.nRepetition).P("unit", c.strUnit).P("numbers", c.nNumbers).P("n_unit", c.strNUnit)
                    .P("number_per_package", c.nNumberPerPackage).P("administration", c.strAdministration).P("performed_by", c.strPerformedBy)
                    .P("costs", c.dCosts).P("payments", c.dPayments).P("notes", c.strNotes));
            }
            return nRut;
        }

        /// <summary>
        /// 一次就诊的医生开单专用项目，按项目序号和子序号
        /// </summary>
        public int GetOutpDoctorPrescItemsList(DateTime dtVisitDate, int nVisitNO, ref IHDTBDOutpDoctorPrescItemsList clsListOutpDoctorPrescItems)
        {
            return Fill(clsListOutpDoctorPrescItems, Sql("SELECT * FROM outp_doctor_presc_items WHERE visit_date = :visit_date AND visit_no = :visit_no"
                + " ORDER BY item_no, item_sub_no").P("visit_date", dtVisitDate).P("visit_no", nVisitNO), r =>
            {
                IHDTBDOutpDoctorPrescItems c = new IHDTBDOutpDoctorPrescItems();
                c.dtVisitDate = DT(r, "visit_date") ?? DateTime.MinValue;
                c.nVisitNO = N(r, "visit_no") ?? 0;
                c.nItemNO = N(r, "item_no") ?? 0;
                c.nItemSubNO = N(r, "item_sub_no") ?? 0;
                c.strPhamClass = S(r, "pham_class");
                c.strPhamName = S(r, "pham_name");
                c.strPhamCode = S(r, "pham_code");
                c.strPhamSpec = S(r, "pham_spec");
                c.strFirmID = S(r, "firm_id");
                c.dPerAmount = D(r, "per_amount");
                c.strPUnit = S(r, "p_unit");
                c.strFrequency = S(r, "frequency");
                c.nDays = N(r, "days");
                c.nAmount = D(r, "amount");
                c.nRepetition = N(r, "repetition");
                c.strUnit = S(r, "unit");
                c.nNumbers = N(r, "numbers");
                c.strNUnit = S(r, "n_unit");
                c.nNumberPerPackage = N(r, "number_per_package");
                c.strAdministration = S(r, "administration");
                c.strPerformedBy = S(r, "performed_by");
                c.dCosts = D(r, "costs");
                c.dPayments = D(r, "payments");
                c.strNotes = S(r, "notes");
                return c;
            });
        }
    }
}
