/*
 * Checks the required fields of an inpatient prescription master record, or of a status change,
 * before calling DoctDrugPrescMasterDAO.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDInHosPrescInfo
{
    /// <summary>
    /// DoctDrugPrescMasterRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class DoctDrugPrescMasterRules : RulesBase<DoctDrugPrescMasterDAO, DoctDrugPrescMasterValidate>
    {
        public DoctDrugPrescMasterRules(DoctDrugPrescMasterDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 写入住院处方：处方号、病人ID必填
        /// </summary>
        public int InsertInHosPresc(IHDInHosPresc clsInHosPresc)
        {
            // The object is checked first, since reading strPrescNo or strPatientId from a null
            // reference throws before CheckRequired runs.
            m_clsValidate.CheckRequired(clsInHosPresc, "clsInHosPresc");
            m_clsValidate.CheckRequired(clsInHosPresc.strPrescNo, "clsInHosPresc.strPrescNo");
            m_clsValidate.CheckRequired(clsInHosPresc.strPatientId, "clsInHosPresc.strPatientId");
            return m_clsDAO.InsertInHosPresc(clsInHosPresc);
        }

        /// <summary>
        /// 改处方执行状态，处方号必填
        /// </summary>
        public int UpdateInHosPrescStatus(string strPrescNo, char chStatus)
        {
            // Only the number is checked; chStatus is a char and cannot be null, so any value
            // passes through to the UPDATE.
            m_clsValidate.CheckRequired(strPrescNo, "strPrescNo");
            return m_clsDAO.UpdateInHosPrescStatus(strPrescNo, chStatus);
        }
    }
}
