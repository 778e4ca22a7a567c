/*
 * Checks an IHDInpChargeItemTemp before InpChargeItemTempDAO inserts it, and returns the DAO's
 * result unchanged.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDChargeInfo
{
    /// <summary>
    /// InpChargeItemTempRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class InpChargeItemTempRules : RulesBase<InpChargeItemTempDAO, InpChargeItemTempValidate>
    {
        public InpChargeItemTempRules(InpChargeItemTempDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 写入住院划价临时记录：病人ID、流水号、项目代码必填
        /// </summary>
        public int InsertInpChargeItemTemp(IHDInpChargeItemTemp clsInpChargeItem)
        {
            // The object is checked before its fields. Only patient ID, serial number and item
            // code are then checked, so the other 15 bound columns reach the insert as they are.
            m_clsValidate.CheckRequired(clsInpChargeItem, "clsInpChargeItem");
            m_clsValidate.CheckRequired(clsInpChargeItem.strPatientId, "clsInpChargeItem.strPatientId");
            m_clsValidate.CheckRequired(clsInpChargeItem.lSerialNo, "clsInpChargeItem.lSerialNo");
            m_clsValidate.CheckRequired(clsInpChargeItem.strItemCode, "clsInpChargeItem.strItemCode");
            return m_clsDAO.InsertInpChargeItemTemp(clsInpChargeItem);
        }
    }
}
