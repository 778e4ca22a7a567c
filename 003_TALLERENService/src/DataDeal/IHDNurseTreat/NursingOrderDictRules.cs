/*
 * Thin rule layer over NursingOrderDictDAO. Saves and list reads are checked first by the
 * inherited validator, while delete and key fetch go straight through. Each method returns the
 * DAO's count unchanged.
 */
using System;
using System.Collections.Generic;
using TALLEREN.DataModel;

namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// NursingOrderDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class NursingOrderDictRules : RulesBase<NursingOrderDictDAO, NursingOrderDictValidate>
    {
        public NursingOrderDictRules(NursingOrderDictDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 按序号删护理医嘱
        /// </summary>
        public int DeleteNurseOrder(long lSeiralNo)
        {
            // No check runs here; the key goes to the DAO's delete as given.
            return m_clsDAO.DeleteNurseOrder(lSeiralNo);
        }

        /// <summary>
        /// 取护理医嘱的新序号
        /// </summary>
        public int FetchNursingOrderSerialNo(ref long lSerialNo)
        {
            return m_clsDAO.FetchNursingOrderSerialNo(ref lSerialNo);
        }

        /// <summary>
        /// 保存护理医嘱（同序号的旧行换掉），lSeiralNo必填
        /// </summary>
        public int InsertNursingOrder(IHDNursingOrder clsNursingOrder)
        {
            m_clsValidate.CheckRequired(clsNursingOrder, "clsNursingOrder");
            // This is checked because the DAO deletes by this key before inserting, so the key
            // decides which existing row gets replaced.
            m_clsValidate.CheckRequired(clsNursingOrder.lSeiralNo, "clsNursingOrder.lSeiralNo");
            return m_clsDAO.InsertNursingOrder(clsNursingOrder);
        }

        /// <summary>
        /// 全部护理医嘱
        /// </summary>
        public int GetNursingOrderList(ref IHDNursingOrderList clsList)
        {
            m_clsValidate.CheckRequired(clsList, "clsList");
            return m_clsDAO.GetNursingOrderList(ref clsList);
        }
    }
}
