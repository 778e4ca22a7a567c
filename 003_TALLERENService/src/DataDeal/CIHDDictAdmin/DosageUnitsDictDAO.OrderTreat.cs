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
            return Fill(list, Sql("SELECT * FROM dosage_units_dict ORDER BY serial_no"), r => new IHDDosageUnit
            {
                nSerialNO = N(r, "serial_no"), strInputCode = S(r, "input_code"), strDosageUnits = S(r, "dosage_units"),
                decConversionRatio = M(r, "conversion_ratio"), strbaseUnit = S(r, "base_unit")
            });
        }
    }
}
