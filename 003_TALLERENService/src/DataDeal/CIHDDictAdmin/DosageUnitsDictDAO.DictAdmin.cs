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
            return Fill(clsListDosageUnit, Sql("SELECT serial_no, input_code, dosage_units, conversion_ratio, base_unit FROM dosage_units_dict ORDER BY serial_no"), clsRow =>
            {
                LANNEVELDosageUnit cls = new LANNEVELDosageUnit();
                cls.nSerialNO = ReadInt(clsRow, "serial_no");
                cls.strInputCode = ReadString(clsRow, "input_code");
                cls.strDosageUnits = ReadString(clsRow, "dosage_units");
                cls.decConversionRatio = ReadDecimal(clsRow, "conversion_ratio");
                cls.strbaseUnit = ReadString(clsRow, "base_unit");
                return cls;
            });
        }
    }
}
