/*
 * Reads dosage_units_dict, sorted by serial_no, into an IHDDosageUnitList in two ways that fill
 * the same five fields: serial number, input code, unit name, conversion ratio and base unit.
 * GetDosageUnitList builds LANNEVELDosageUnit items from an explicit column list. GetDosageUnit
 * builds IHDDosageUnit items from SELECT *.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// DosageUnitsDictDAO：数据访问
    /// </summary>
    public class DosageUnitsDictDAO : DAOBase
    {
        public DosageUnitsDictDAO(ISession session) : base(session) { }

        /// <summary>
        /// 剂量单位字典，按序号排序
        /// </summary>
        public int GetDosageUnitList(ref IHDDosageUnitList clsListDosageUnit)
        {
            // Only the five named columns are fetched, and conversion_ratio is read as a decimal.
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

        /// <summary>
        /// 全部剂量单位及其换算
        /// </summary>
        public int GetDosageUnit(ref IHDDosageUnitList list)
        {
            // SELECT * fetches every column, but only the same five are read into each item, so
            // extra table columns do not change the result.
            return Fill(list, Sql("SELECT * FROM dosage_units_dict ORDER BY serial_no"), clsRow => new IHDDosageUnit
            {
                nSerialNO = ReadInt(clsRow, "serial_no"), strInputCode = ReadString(clsRow, "input_code"), strDosageUnits = ReadString(clsRow, "dosage_units"),
                decConversionRatio = ReadDecimal(clsRow, "conversion_ratio"), strbaseUnit = ReadString(clsRow, "base_unit")
            });
        }
    }
}
