/*
 * Reads hospital index rows into the caller's list, either for one hospital code or for all of
 * them, sorted by code, and returns what Fill returns.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDADT
{
    /// <summary>
    /// HospitalIndexDAO：数据访问
    /// </summary>
    public class HospitalIndexDAO : DAOBase
    {
        public HospitalIndexDAO(ISession session) : base(session) { }

        /// <summary>
        /// 医院索引：给了医院代码只查该院，否则查全部
        /// </summary>
        public int GetHospitalIndex(string strHospitalCode, ref IHDHospitalIndexList clsListHospitalIndex)
        {
            // Null and empty both mean no filter: "" reads every row, while "H01" adds the WHERE
            // clause and binds its one parameter, so the placeholder and its value are always
            // added together.
            bool bAll = string.IsNullOrEmpty(strHospitalCode);
            NHibernate.ISQLQuery clsQuery = Sql("SELECT * FROM hospital_index" + (bAll ? "" : " WHERE hospital_code = :hospital_code") + " ORDER BY hospital_code");
            if (!bAll)
            {
                clsQuery.SetParam("hospital_code", strHospitalCode);
            }
            return Fill(clsListHospitalIndex, clsQuery, clsRow => new IHDHospitalIndex
            {
                strHospital_Code = ReadString(clsRow, "hospital_code"),
                strHospital = ReadString(clsRow, "hospital"),
                strHospital_Alias = ReadString(clsRow, "hospital_alias")
            });
        }
    }
}
