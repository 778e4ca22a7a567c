/*
 * Reads blood_component in sort_num order into the caller's IHDBloodComponentList, turning each
 * row into an IHDBloodComponent. Besides the plain text and number columns, it converts the match
 * flag to a bool and keeps the stop date as ReadDateTime gives it.
 */
using System;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// BloodComponentDAO：数据访问
    /// </summary>
    public class BloodComponentDAO : DAOBase
    {
        public BloodComponentDAO(ISession session) : base(session) { }

        /// <summary>
        /// 血液成分字典，按序号排序
        /// </summary>
        public int GetBloodComponentList(ref IHDBloodComponentList clsListBloodComponent)
        {
            return Fill(clsListBloodComponent, Sql("SELECT blood_type, blood_type_name, blood_match, unit, stop_date, temperature, useful_life, sort_num FROM blood_component ORDER BY sort_num"), clsRow =>
            {
                IHDBloodComponent cls = new IHDBloodComponent();
                cls.strBloodType = ReadString(clsRow, "blood_type");
                cls.strBloodTypeName = ReadString(clsRow, "blood_type_name");
                // A null blood_match becomes false through the ?? fallback before
                // Convert.ToBoolean runs. A numeric value of 1 gives true and 0 gives false.
                cls.bBloodMatch = Convert.ToBoolean(ReadValue(clsRow, "blood_match") ?? false);
                cls.strUnit = ReadString(clsRow, "unit");
                cls.dtStopDate = ReadDateTime(clsRow, "stop_date");
                cls.strTemperature = ReadString(clsRow, "temperature");
                cls.nUsefulLife = ReadInt(clsRow, "useful_life");
                cls.nSortNum = ReadInt(clsRow, "sort_num");
                return cls;
            });
        }
    }
}
