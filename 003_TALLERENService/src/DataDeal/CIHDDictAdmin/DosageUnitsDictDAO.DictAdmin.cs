using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class DosageUnitsDictDAO
    {
        /// <summary>
        /// 剂量单位字典，按序号排序
        /// </summary>
        public int GetDosageUnitList(ref IHDDosageUnitList clsListDosageUnit)
        {
            return Fill(clsListDosageUnit, Sql("SELECT serial_no, input_code, dosage_units, conversion_ratio, base_unit FROM dosage_units_dict ORDER BY serial_no"), r =>
            {
                LANNEVELDosageUnit cls = new LANNEVELDosageUnit();
                cls.nSerialNO = N(r, "serial_no");
                cls.strInputCode = S(r, "input_code");
                cls.strDosageUnits = S(r, "dosage_units");
                cls.decConversionRatio = M(r, "conversion_ratio");
                cls.strbaseUnit = S(r, "base_unit");
                return cls;
            });
        }
    }
}
