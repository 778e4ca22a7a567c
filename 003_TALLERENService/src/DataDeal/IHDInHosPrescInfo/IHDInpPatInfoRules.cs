/*
 * Checks that a search key and a result object are given, then hands the lookup to
 * IHDInpPatInfoDAO. It returns the DAO's row count: 0 when no in-hospital patient matches and 1
 * otherwise.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDInHosPrescInfo
{
    /// <summary>
    /// IHDInpPatInfoRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class IHDInpPatInfoRules : RulesBase<IHDInpPatInfoDAO, IHDInpPatInfoValidate>
    {
        public IHDInpPatInfoRules(IHDInpPatInfoDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 按病人ID取在院病人信息，病人ID与结果对象必填
        /// </summary>
        public int SearchPatsInfoByPID(string strPatientId, ref IHDInpPatInfo clsInpPatInfo)
        {
            m_clsValidate.CheckRequired(strPatientId, "strPatientId");
            m_clsValidate.CheckRequired(clsInpPatInfo, "clsInpPatInfo");
            return m_clsDAO.SearchPatsInfoByPID(strPatientId, ref clsInpPatInfo);
        }

        /// <summary>
        /// 按住院号取在院病人信息，住院号与结果对象必填
        /// </summary>
        public int SearchPatsInfoByInpNo(int? nInpNo, ref IHDInpPatInfo clsInpPatInfo)
        {
            // nInpNo is an int?, so this check covers a null number; the DAO then binds the number
            // as text.
            m_clsValidate.CheckRequired(nInpNo, "nInpNo");
            m_clsValidate.CheckRequired(clsInpPatInfo, "clsInpPatInfo");
            return m_clsDAO.SearchPatsInfoByInpNo(nInpNo, ref clsInpPatInfo);
        }
    }
}
