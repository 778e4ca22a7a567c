/*
 * Validates arguments before forwarding to InpPrescDAO. Reads and deletes take patient id, visit
 * id and item number directly, while Save and Update take a whole item and require its key fields
 * through CheckKey.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDOrdersTreat
{
    /// <summary>
    /// InpPrescRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class InpPrescRules : RulesBase<InpPrescDAO, InpPrescValidate>
    {
        public InpPrescRules(InpPrescDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// Checks the three fields UpdateInpPresc matches on (patient id, visit id, item number),
        /// plus the item itself. Save applies the same check before inserting.
        /// </summary>
        private void CheckKey(IHDInpPresc clsInpPresc)
        {
            m_clsValidate.CheckRequired(clsInpPresc, "clsInpPresc");
            m_clsValidate.CheckRequired(clsInpPresc.strPatientId, "strPatientId");
            m_clsValidate.CheckRequired(clsInpPresc.nVisitId, "nVisitId");
            m_clsValidate.CheckRequired(clsInpPresc.nItemNo, "nItemNo");
        }

        /// <summary>
        /// 病人本次住院的处方（病人ID必填）
        /// </summary>
        public int GetInpPresc(string strPatientId, int nVisitId, ref IHDInpPrescList list)
        {
            // The visit id is a plain int here, so only the patient id and the list are checked.
            m_clsValidate.CheckRequired(strPatientId, "strPatientId");
            m_clsValidate.CheckRequired(list, "clsListInpPresc");
            return m_clsDAO.GetInpPresc(strPatientId, nVisitId, ref list);
        }

        /// <summary>
        /// 删除处方项目（病人ID必填）
        /// </summary>
        public int DeleteInpPresc(string strPatientId, int nVisitId, int nItemNo)
        {
            // Only the patient id is checked; the visit id and item number are used as passed.
            m_clsValidate.CheckRequired(strPatientId, "strPatientId");
            return m_clsDAO.DeleteInpPresc(strPatientId, nVisitId, nItemNo);
        }

        /// <summary>
        /// 保存（插入）处方项目（病人ID、就诊次、项目号必填）
        /// </summary>
        public int Save(IHDInpPresc clsInpPresc)
        {
            CheckKey(clsInpPresc);
            return m_clsDAO.InsertInpPresc(clsInpPresc);
        }

        /// <summary>
        /// 改写处方项目（病人ID、就诊次、项目号必填）
        /// </summary>
        public int Update(IHDInpPresc clsInpPresc)
        {
            CheckKey(clsInpPresc);
            return m_clsDAO.UpdateInpPresc(clsInpPresc);
        }
    }
}
