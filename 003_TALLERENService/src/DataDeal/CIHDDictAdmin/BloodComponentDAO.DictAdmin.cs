using System;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class BloodComponentDAO
    {
        /// <summary>
        /// 血液成分字典，按序号排序
        /// </summary>
        public int GetBloodComponentList(ref IHDBloodComponentList clsListBloodComponent)
        {
            return Fill(clsListBloodComponent, Sql("SELECT blood_type, blood_type_name, blood_match, unit, stop_date, temperature, useful_life, sort_num FROM blood_component ORDER BY sort_num"), r =>
            {
                IHDBloodComponent cls = new IHDBloodComponent();
                cls.strBloodType = S(r, "blood_type");
                cls.strBloodTypeName = S(r, "blood_type_name");
                cls.bBloodMatch = Convert.ToBoolean(V(r, "blood_match") ?? false);
                cls.strUnit = S(r, "unit");
                cls.dtStopDate = DT(r, "stop_date");
                cls.strTemperature = S(r, "temperature");
                cls.nUsefulLife = N(r, "useful_life");
                cls.nSortNum = N(r, "sort_num");
                return cls;
            });
        }
    }
}
