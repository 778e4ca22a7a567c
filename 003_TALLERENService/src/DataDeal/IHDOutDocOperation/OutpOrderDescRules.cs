/*
 * Business rules for a visit's order header. The insert validates the object and its patient id
 * before it calls the DAO. The lookup passes straight through to OutpOrderDescDAO without any
 * checks.
 */
using System;
using TALLEREN.DataModel;

namespace DataDeal.IHDOutDocOperation
{
    /// <summary>
    /// OutpOrderDescRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class OutpOrderDescRules : RulesBase<OutpOrderDescDAO, OutpOrderDescValidate>
    {
        public OutpOrderDescRules(OutpOrderDescDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 插入门诊医嘱主记录，病人ID必填
        /// </summary>
        public int InsertOutpOrderDesc(IHDTBDOutpOrderDesc clsOutpOrderDesc)
        {
            m_clsValidate.CheckRequired(clsOutpOrderDesc, "clsOutpOrderDesc");
            // Order matters here: the object itself is checked on the line above before its
            // strPatientID is read.
            m_clsValidate.CheckRequired(clsOutpOrderDesc.strPatientID, "clsOutpOrderDesc.strPatientID");
            return m_clsDAO.InsertOutpOrderDesc(clsOutpOrderDesc);
        }
    
        /// <summary>
        /// 一次就诊的门诊医嘱主记录
        /// </summary>
        public int GetOutpOrderDesc(DateTime dtVisitDate, int nVisitNO, ref IHDTBDOutpOrderDesc clsOutpOrderDesc)
        {
            // There is no validation on this path. When no row matches, the DAO returns 0 and
            // leaves clsOutpOrderDesc as the caller passed it.
            return m_clsDAO.GetOutpOrderDesc(dtVisitDate, nVisitNO, ref clsOutpOrderDesc);
        }
    }
}
