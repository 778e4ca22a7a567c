/*
 * Checks an incoming dispense record before it is written. The record itself, its patient ID and
 * its drug code are checked in that order, and the record then goes to the DAO unchanged.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// DrugDispenseRecRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class DrugDispenseRecRules : RulesBase<DrugDispenseRecDAO, DrugDispenseRecValidate>
    {
        public DrugDispenseRecRules(DrugDispenseRecDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// Builds its own DrugDispenseRecDAO over the given session, so rules and DAO work through
        /// that one session.
        /// </summary>
        public DrugDispenseRecRules(ISession session) : this(new DrugDispenseRecDAO(session)) { }

        /// <summary>
        /// 写入发药记录：病人ID、药品代码必填
        /// </summary>
        public int InsertDrugDispenseRec(IHDDrugDispenseRec clsDrugDispenseRec)
        {
            // The record is checked before the next two lines read its fields.
            m_clsValidate.CheckRequired(clsDrugDispenseRec, "clsDrugDispenseRec");
            m_clsValidate.CheckRequired(clsDrugDispenseRec.strPatientId, "clsDrugDispenseRec.strPatientId");
            m_clsValidate.CheckRequired(clsDrugDispenseRec.strDrugCode, "clsDrugDispenseRec.strDrugCode");
            return m_clsDAO.InsertDrugDispenseRec(clsDrugDispenseRec);
        }
    }
}
