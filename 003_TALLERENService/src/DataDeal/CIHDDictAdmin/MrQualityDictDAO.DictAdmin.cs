using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class MrQualityDictDAO
    {
        /// <summary>
        /// 病案质量字典，按序号排序
        /// </summary>
        public int GetMRQualityList(ref IHDMRQualityList clsListMRQuatity)
        {
            return Fill(clsListMRQuatity, Sql("SELECT serial_no, quality_code, quality_name, input_code FROM mr_quality_dict ORDER BY serial_no"), r =>
            {
                IHDMRQuality cls = new IHDMRQuality();
                cls.nSerialNO = N(r, "serial_no");
                cls.chQualityCode = C(r, "quality_code");
                cls.strQualityName = S(r, "quality_name");
                cls.strInputCode = S(r, "input_code");
                return cls;
            });
        }
    }
}
