/*
 * Guards HuanyaoRecDAO calls: each public method runs required-field checks through the inherited
 * validator, then hands the same arguments to a single DAO call and returns that call's int as is.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDOrdersTreat
{
    /// <summary>
    /// HuanyaoRecRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class HuanyaoRecRules : RulesBase<HuanyaoRecDAO, HuanyaoRecValidate>
    {
        public HuanyaoRecRules(HuanyaoRecDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// Shared precondition for the delete and both lookups: the query object and its patient id
        /// go through CheckRequired before the DAO sees them; the query's visit id is not checked
        /// here.
        /// </summary>
        private void CheckQry(IHDHuanyaoRecQry clsHuanyaoRecQry)
        {
            m_clsValidate.CheckRequired(clsHuanyaoRecQry, "clsHuanyaoRecQry");
            m_clsValidate.CheckRequired(clsHuanyaoRecQry.strPatientId, "strPatientId");
        }

        /// <summary>
        /// 删除换药记录（病人ID必填）
        /// </summary>
        public int DeleteHuanyaoRec(IHDHuanyaoRecQry clsHuanyaoRecQry)
        {
            CheckQry(clsHuanyaoRecQry);
            return m_clsDAO.DeleteHuanyaoRec(clsHuanyaoRecQry);
        }

        /// <summary>
        /// 查换药记录（病人ID必填），返回查到的条数
        /// </summary>
        public int GetHuanyaoRecCount(IHDHuanyaoRecQry clsHuanyaoRecQry, ref IHDHuanyaoRecList list)
        {
            CheckQry(clsHuanyaoRecQry);
            m_clsValidate.CheckRequired(list, "list");
            // This overload fills the caller's list through the DAO's GetHuanyaoRec, while the int
            // overload below goes to GetHuanyaoRecCount.
            return m_clsDAO.GetHuanyaoRec(clsHuanyaoRecQry, ref list);
        }

        /// <summary>
        /// 换药记录条数（病人ID必填）
        /// </summary>
        public int GetHuanyaoRecCount(IHDHuanyaoRecQry clsHuanyaoRecQry, ref int nCount)
        {
            CheckQry(clsHuanyaoRecQry);
            return m_clsDAO.GetHuanyaoRecCount(clsHuanyaoRecQry, ref nCount);
        }

        /// <summary>
        /// 保存（插入）换药记录（病人ID、就诊次必填）
        /// </summary>
        public int Save(IHDHuanyaoRec clsHuanyaoRec)
        {
            // Insert checks the record itself, not a query object, and requires the visit id as
            // well as the patient id.
            m_clsValidate.CheckRequired(clsHuanyaoRec, "clsHuanyaoRec");
            m_clsValidate.CheckRequired(clsHuanyaoRec.strPatientId, "strPatientId");
            m_clsValidate.CheckRequired(clsHuanyaoRec.nVisitId, "nVisitId");
            return m_clsDAO.InsertHuanyaoRec(clsHuanyaoRec);
        }
    }
}
