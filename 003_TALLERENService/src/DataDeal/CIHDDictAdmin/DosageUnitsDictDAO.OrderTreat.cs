using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class DosageUnitsDictDAO
    {
        /// <summary>
        /// 全部剂量单位及其换算
        /// </summary>
        public int GetDosageUnit(ref IHDDosageUnitList list)
        {
            return Fill(list, Sql("SELECT * FROM dosage_units_dict ORDER BY serial_no"), clsRow => new IHDDosageUnit
            {
                nSerialNO = ReadInt(clsRow, "serial_no"), strInputCode = ReadString(clsRow, "input_code"), strDosageUnits = ReadString(clsRow, "dosage_units"),
                decConversionRatio = ReadDecimal(clsRow, "conversion_ratio"), strbaseUnit = ReadString(clsRow, "base_unit")
            });
        }
    }
}
