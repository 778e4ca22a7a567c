/*
 * Runs CheckRequired on the query object and the result list, then passes both unchanged to
 * DocOrderPatInfoDAO and returns its int.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDOrdersTreat
{
    /// <summary>
    /// DocOrderPatInfoRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class DocOrderPatInfoRules : RulesBase<DocOrderPatInfoDAO, DocOrderPatInfoValidate>
    {
        public DocOrderPatInfoRules(DocOrderPatInfoDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 在院病人的医师医嘱
        /// </summary>
        public int SearchInHospitalDoctorOrderList(IHDInHospitalDocOrderQry clsInHospitalDocOrderQry, ref IHDDocOrderPatInfoList list)
        {
            // The labels given to CheckRequired ("clsDocOrderQry", "clsListDocOrderPatInfo")
            // differ from this method's parameter names. Messages built from them use the labels.
            m_clsValidate.CheckRequired(clsInHospitalDocOrderQry, "clsDocOrderQry");
            m_clsValidate.CheckRequired(list, "clsListDocOrderPatInfo");
            return m_clsDAO.SearchInHospitalDoctorOrderList(clsInHospitalDocOrderQry, ref list);
        }
    }
}
