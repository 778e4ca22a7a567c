/*
 * Stores and loads the items a doctor writes on an outpatient prescription, keyed by visit date,
 * visit number, item number and item sub-number. The insert writes one row per list entry with a
 * fixed 24-column statement. The read returns one visit's rows in item and sub-item order, mapping
 * each of the same 24 columns back to the field it was written from. Both methods run their SQL
 * through the session passed to DAOBase.
 */
using System;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOutDocOperation
{
    /// <summary>
    /// OutpDoctorPrescItemsDAO：数据访问
    /// </summary>
    public class OutpDoctorPrescItemsDAO : DAOBase
    {
        /// <summary>
        /// Every query here runs on the session handed to DAOBase.
        /// </summary>
        public OutpDoctorPrescItemsDAO(ISession session) : base(session) { }

        /// <summary>
        /// 插入一组医生开单专用项目，返回插入的行数
        /// </summary>
        public int InsertOutpDoctorPrescItemsList(IHDTBDOutpDoctorPrescItemsList clsListOutpDoctorPrescItems)
        {
            // Running total of insert results; an empty list returns 0.
            int nRut = 0;
            foreach (IHDTBDOutpDoctorPrescItems clsTBDOutpDoctorPrescItems in clsListOutpDoctorPrescItems)
            {
                // Each column is bound from the field of the same meaning, with amount taken from
                // nAmount. Any column added here must also be read back in
                // GetOutpDoctorPrescItemsList.
                nRut += Execute(Sql("INSERT INTO outp_doctor_presc_items (visit_date, visit_no, item_no, item_sub_no, pham_class, pham_name, pham_code,"
                    + " pham_spec, firm_id, per_amount, p_unit, frequency, days, amount, repetition, unit, numbers, n_unit, number_per_package, administration,"
                    + " performed_by, costs, payments, notes) VALUES (:visit_date, :visit_no, :item_no, :item_sub_no, :pham_class, :pham_name, :pham_code,"
                    + " :pham_spec, :firm_id, :per_amount, :p_unit, :frequency, :days, :amount, :repetition, :unit, :numbers, :n_unit, :number_per_package,"
                    + " :administration, :performed_by, :costs, :payments, :notes)")
                    .SetParam("visit_date", clsTBDOutpDoctorPrescItems.dtVisitDate).SetParam("visit_no", clsTBDOutpDoctorPrescItems.nVisitNO).SetParam("item_no", clsTBDOutpDoctorPrescItems.nItemNO).SetParam("item_sub_no", clsTBDOutpDoctorPrescItems.nItemSubNO)
                    .SetParam("pham_class", clsTBDOutpDoctorPrescItems.strPhamClass).SetParam("pham_name", clsTBDOutpDoctorPrescItems.strPhamName).SetParam("pham_code", clsTBDOutpDoctorPrescItems.strPhamCode).SetParam("pham_spec", clsTBDOutpDoctorPrescItems.strPhamSpec)
                    .SetParam("firm_id", clsTBDOutpDoctorPrescItems.strFirmID).SetParam("per_amount", clsTBDOutpDoctorPrescItems.dPerAmount).SetParam("p_unit", clsTBDOutpDoctorPrescItems.strPUnit).SetParam("frequency", clsTBDOutpDoctorPrescItems.strFrequency).SetParam("days", clsTBDOutpDoctorPrescItems.nDays)
                    .SetParam("amount", clsTBDOutpDoctorPrescItems.nAmount).SetParam("repetition", clsTBDOutpDoctorPrescItems.nRepetition).SetParam("unit", clsTBDOutpDoctorPrescItems.strUnit).SetParam("numbers", clsTBDOutpDoctorPrescItems.nNumbers).SetParam("n_unit", clsTBDOutpDoctorPrescItems.strNUnit)
                    .SetParam("number_per_package", clsTBDOutpDoctorPrescItems.nNumberPerPackage).SetParam("administration", clsTBDOutpDoctorPrescItems.strAdministration).SetParam("performed_by", clsTBDOutpDoctorPrescItems.strPerformedBy)
                    .SetParam("costs", clsTBDOutpDoctorPrescItems.dCosts).SetParam("payments", clsTBDOutpDoctorPrescItems.dPayments).SetParam("notes", clsTBDOutpDoctorPrescItems.strNotes));
            }
            return nRut;
        }

        /// <summary>
        /// 一次就诊的医生开单专用项目，按项目序号和子序号
        /// </summary>
        public int GetOutpDoctorPrescItemsList(DateTime dtVisitDate, int nVisitNO, ref IHDTBDOutpDoctorPrescItemsList clsListOutpDoctorPrescItems)
        {
            // Rows come back ordered by item_no and then item_sub_no, so sub-items follow their
            // item.
            return Fill(clsListOutpDoctorPrescItems, Sql("SELECT * FROM outp_doctor_presc_items WHERE visit_date = :visit_date AND visit_no = :visit_no"
                + " ORDER BY item_no, item_sub_no").SetParam("visit_date", dtVisitDate).SetParam("visit_no", nVisitNO), clsRow =>
            {
                IHDTBDOutpDoctorPrescItems clsTBDOutpDoctorPrescItems = new IHDTBDOutpDoctorPrescItems();
                // Only the four key fields get defaults on null: DateTime.MinValue for the date
                // and 0 for the numbers. The rest take the Read helpers' result unchanged.
                clsTBDOutpDoctorPrescItems.dtVisitDate = ReadDateTime(clsRow, "visit_date") ?? DateTime.MinValue;
                clsTBDOutpDoctorPrescItems.nVisitNO = ReadInt(clsRow, "visit_no") ?? 0;
                clsTBDOutpDoctorPrescItems.nItemNO = ReadInt(clsRow, "item_no") ?? 0;
                clsTBDOutpDoctorPrescItems.nItemSubNO = ReadInt(clsRow, "item_sub_no") ?? 0;
                clsTBDOutpDoctorPrescItems.strPhamClass = ReadString(clsRow, "pham_class");
                clsTBDOutpDoctorPrescItems.strPhamName = ReadString(clsRow, "pham_name");
                clsTBDOutpDoctorPrescItems.strPhamCode = ReadString(clsRow, "pham_code");
                clsTBDOutpDoctorPrescItems.strPhamSpec = ReadString(clsRow, "pham_spec");
                clsTBDOutpDoctorPrescItems.strFirmID = ReadString(clsRow, "firm_id");
                clsTBDOutpDoctorPrescItems.dPerAmount = ReadDouble(clsRow, "per_amount");
                clsTBDOutpDoctorPrescItems.strPUnit = ReadString(clsRow, "p_unit");
                clsTBDOutpDoctorPrescItems.strFrequency = ReadString(clsRow, "frequency");
                clsTBDOutpDoctorPrescItems.nDays = ReadInt(clsRow, "days");
                // nAmount is read with ReadDouble, matching how the amount column is read and
                // written elsewhere in this class.
                clsTBDOutpDoctorPrescItems.nAmount = ReadDouble(clsRow, "amount");
                clsTBDOutpDoctorPrescItems.nRepetition = ReadInt(clsRow, "repetition");
                clsTBDOutpDoctorPrescItems.strUnit = ReadString(clsRow, "unit");
                clsTBDOutpDoctorPrescItems.nNumbers = ReadInt(clsRow, "numbers");
                clsTBDOutpDoctorPrescItems.strNUnit = ReadString(clsRow, "n_unit");
                clsTBDOutpDoctorPrescItems.nNumberPerPackage = ReadInt(clsRow, "number_per_package");
                clsTBDOutpDoctorPrescItems.strAdministration = ReadString(clsRow, "administration");
                clsTBDOutpDoctorPrescItems.strPerformedBy = ReadString(clsRow, "performed_by");
                clsTBDOutpDoctorPrescItems.dCosts = ReadDouble(clsRow, "costs");
                clsTBDOutpDoctorPrescItems.dPayments = ReadDouble(clsRow, "payments");
                clsTBDOutpDoctorPrescItems.strNotes = ReadString(clsRow, "notes");
                return clsTBDOutpDoctorPrescItems;
            });
        }
    }
}
