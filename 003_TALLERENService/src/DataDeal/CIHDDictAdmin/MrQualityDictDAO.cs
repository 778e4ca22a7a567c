/*
 * Loads the medical record quality dictionary into a caller's list in serial-number order. Each
 * quality code is read as a single char.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// MrQualityDictDAO：数据访问
    /// </summary>
    public class MrQualityDictDAO : DAOBase
    {
        public MrQualityDictDAO(ISession session) : base(session) { }

        /// <summary>
        /// 病案质量字典，按序号排序
        /// </summary>
        public int GetMRQualityList(ref IHDMRQualityList clsListMRQuatity)
        {
            // Each row becomes a new IHDMRQuality. The returned count comes from Fill.
            return Fill(clsListMRQuatity, Sql("SELECT serial_no, quality_code, quality_name, input_code FROM mr_quality_dict ORDER BY serial_no"), clsRow =>
            {
                IHDMRQuality cls = new IHDMRQuality();
                cls.nSerialNO = ReadInt(clsRow, "serial_no");
                // quality_code is read with ReadChar, so the field holds one character rather than
                // a string.
                cls.chQualityCode = ReadChar(clsRow, "quality_code");
                cls.strQualityName = ReadString(clsRow, "quality_name");
                cls.strInputCode = ReadString(clsRow, "input_code");
                return cls;
            });
        }
    }
}
