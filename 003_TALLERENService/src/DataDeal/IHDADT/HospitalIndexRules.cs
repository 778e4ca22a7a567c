/*
 * Checks that the output list is supplied, then passes the request to HospitalIndexDAO and returns
 * its result.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDADT
{
    /// <summary>
    /// HospitalIndexRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class HospitalIndexRules : RulesBase<HospitalIndexDAO, HospitalIndexValidate>
    {
        public HospitalIndexRules(HospitalIndexDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 医院索引（医院代码为空时全部）
        /// </summary>
        public int GetHospitalIndex(string strHospitalCode, ref IHDHospitalIndexList clsListHospitalIndex)
        {
            // The hospital code itself is not checked, because a null or empty code is how callers
            // ask for every hospital.
            m_clsValidate.CheckRequired(clsListHospitalIndex, "clsListHospitalIndex");
            return m_clsDAO.GetHospitalIndex(strHospitalCode, ref clsListHospitalIndex);
        }
    }
}
