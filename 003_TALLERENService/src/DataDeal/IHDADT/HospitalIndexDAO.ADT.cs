using TALLEREN.DataModel;

namespace DataDeal.IHDADT
{
    public partial class HospitalIndexDAO
    {
        /// <summary>
        /// 医院索引：给了医院代码只查该院，否则查全部
        /// </summary>
        public int GetHospitalIndex(string strHospitalCode, ref IHDHospitalIndexList clsListHospitalIndex)
        {
            bool bAll = string.IsNullOrEmpty(strHospitalCode);
            NHibernate.ISQLQuery s = Sql("SELECT * FROM hospital_index" + (bAll ? "" : " WHERE hospital_code = :hospital_code") + " ORDER BY hospital_code");
            if (!bAll) s.P("hospital_code", strHospitalCode);
            return Fill(clsListHospitalIndex, s, r => new IHDHospitalIndex
            {
                strHospital_Code = S(r, "hospital_code"),
                strHospital = S(r, "hospital"),
                strHospital_Alias = S(r, "hospital_alias")
            });
        }
    }
}
