/*
 * Checks the ward, and for inserts also the dispensary, before passing each call to
 * DrugDispenseReqDAO with the arguments unchanged.
 */
using System;
using NHibernate;

namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// DrugDispenseReqRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class DrugDispenseReqRules : RulesBase<DrugDispenseReqDAO, DrugDispenseReqValidate>
    {
        public DrugDispenseReqRules(DrugDispenseReqDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// Builds its own DAO over the session.
        /// </summary>
        public DrugDispenseReqRules(ISession session) : this(new DrugDispenseReqDAO(session)) { }

        /// <summary>
        /// 删除病区摆药申请，病区必填
        /// </summary>
        public int DeleteDrugDispense(string strWardCode)
        {
            m_clsValidate.CheckRequired(strWardCode, "strWardCode");
            return m_clsDAO.DeleteDrugDispense(strWardCode);
        }

        /// <summary>
        /// 生成病区摆药申请，病区、药局必填
        /// </summary>
        public int InsertDrugDispense(string strWardCode, DateTime dtReqDateTime, string strDispensary)
        {
            // The ward is checked before the dispensary. Both are written into every inserted row,
            // while the request time is a value type and goes through unchecked.
            m_clsValidate.CheckRequired(strWardCode, "strWardCode");
            m_clsValidate.CheckRequired(strDispensary, "strDispensary");
            return m_clsDAO.InsertDrugDispense(strWardCode, dtReqDateTime, strDispensary);
        }
    }
}
