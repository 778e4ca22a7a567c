/*
 * Sits between callers and OutpBillItemDAO for bill items, their temp copies, order records and
 * doctor assistant records. Each method runs its checks through m_clsValidate, then makes one DAO
 * call and returns what the DAO returns. Checks cover required list or record arguments and, where
 * a patient is named, the patient id. Most delete methods and the visit-keyed read take only dates
 * and numbers, which are passed on without checks.
 */
using System;
using ModelMapping;
using TALLEREN.DataModel;

namespace DataDeal.IHDOutDocOperation
{
    /// <summary>
    /// OutpBillItemRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class OutpBillItemRules : RulesBase<OutpBillItemDAO, OutpBillItemValidate>
    {
        public OutpBillItemRules(OutpBillItemDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 插入一组门诊费用项目
        /// </summary>
        public int InsertOutpBillItemList(IHDTBDOutpBillItemsList clsListOutpBillItem)
        {
            m_clsValidate.CheckRequired(clsListOutpBillItem, "clsListOutpBillItem");
            return m_clsDAO.InsertOutpBillItemList(clsListOutpBillItem);
        }

        /// <summary>
        /// 改门诊费用项目
        /// </summary>
        public int UpdateOutpBillItem(IHDTBDOutpBillItems clsOutpBillItem)
        {
            // Only the object is checked. Its visit date, visit number and item number go to the
            // UPDATE as they are, and a key that matches no row changes nothing.
            m_clsValidate.CheckRequired(clsOutpBillItem, "clsOutpBillItem");
            return m_clsDAO.UpdateOutpBillItem(clsOutpBillItem);
        }

        /// <summary>
        /// 删除一个门诊费用项目
        /// </summary>
        public int DeleteOutpBillItem(DateTime dtVisitDate, int nVisitNo, int nItemNo)
        {
            // No checks: every argument is a value type that is passed straight to the DAO.
            return m_clsDAO.DeleteOutpBillItem(dtVisitDate, nVisitNo, nItemNo);
        }

        /// <summary>
        /// 一次就诊的门诊费用项目
        /// </summary>
        public int GetOutpBillItems(DateTime dtVisitDate, int nVisitNO, ref IHDTBDOutpBillItemsList clsListOutpBillItem)
        {
            m_clsValidate.CheckRequired(clsListOutpBillItem, "clsListOutpBillItem");
            return m_clsDAO.GetOutpBillItems(dtVisitDate, nVisitNO, ref clsListOutpBillItem);
        }

        /// <summary>
        /// 病人某次门诊的费用项目，病人ID必填
        /// </summary>
        public int GetOutpBillItemsByPatId(string strPatientID, int nOutpID, ref IHDTBDOutpBillItemsList clsOutpBillItemList)
        {
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(clsOutpBillItemList, "clsOutpBillItemList");
            return m_clsDAO.GetOutpBillItemsByPatId(strPatientID, nOutpID, ref clsOutpBillItemList);
        }

        /// <summary>
        /// 项目价格，项目代码必填
        /// </summary>
        public int GetItemCosts(string strItemCode, char chItemClass, ref IHDTBDOutpPriceInfoList clsCharge)
        {
            m_clsValidate.CheckRequired(strItemCode, "strItemCode");
            m_clsValidate.CheckRequired(clsCharge, "clsCharge");
            return m_clsDAO.GetItemCosts(strItemCode, chItemClass, ref clsCharge);
        }

        /// <summary>
        /// 最大费用项目序号，病人ID必填
        /// </summary>
        public int GetMaxItemCode(string strPatCode, int nOutpCode, ref int nItemCode)
        {
            m_clsValidate.CheckRequired(strPatCode, "strPatCode");
            // The maximum comes back through nItemCode, 0 when the patient has no items under
            // nOutpCode. The DAO's return is always 1.
            return m_clsDAO.GetMaxItemCode(strPatCode, nOutpCode, ref nItemCode);
        }

        /// <summary>
        /// 处方的就诊号和就诊日期，病人ID必填
        /// </summary>
        public int GetClinicIndexAndTime(string strPatCode, int nOutpCode, int nChargeFlag, string strPerformedBy, ref int nVisitNo, ref DateTime dtVisitDate)
        {
            m_clsValidate.CheckRequired(strPatCode, "strPatCode");
            // strPerformedBy may be null, which drops the performing-department filter. The return
            // is the number of matching prescriptions, and the ref values stay unchanged when it
            // is 0.
            return m_clsDAO.GetClinicIndexAndTime(strPatCode, nOutpCode, nChargeFlag, strPerformedBy, ref nVisitNo, ref dtVisitDate);
        }

        /// <summary>
        /// 删除医嘱主记录
        /// </summary>
        public int DeleteOrderInfo(int nVisitCode, DateTime dtVisitTime)
        {
            return m_clsDAO.DeleteOrderInfo(nVisitCode, dtVisitTime);
        }

        /// <summary>
        /// 删除一次就诊的费用项目
        /// </summary>
        public int DeleteOutpBillItems(int nVisitCode, DateTime dtVisitTime)
        {
            return m_clsDAO.DeleteOutpBillItems(nVisitCode, dtVisitTime);
        }

        /// <summary>
        /// 删除已划价项目，病人ID必填
        /// </summary>
        public int DeleteLocalValuation(int nOutpCode, string strPatCode, int nItemCode)
        {
            m_clsValidate.CheckRequired(strPatCode, "strPatCode");
            // nItemCode is matched across all the patient's visits under nOutpCode, so one call
            // can remove several rows.
            return m_clsDAO.DeleteLocalValuation(nOutpCode, strPatCode, nItemCode);
        }

        /// <summary>
        /// 保存医嘱主记录，每条的病人ID必填
        /// </summary>
        public int SaveClinicOrderInfo(IHDTBDOutpOrderDescList clsClinicOrder)
        {
            m_clsValidate.CheckRequired(clsClinicOrder, "clsClinicOrder");
            // The whole list's patient ids are checked before the DAO inserts anything.
            foreach (IHDTBDOutpOrderDesc clsTBDOutpOrderDesc in clsClinicOrder)
            {
                m_clsValidate.CheckRequired(clsTBDOutpOrderDesc.strPatientID, "clsClinicOrder.strPatientID");
            }
            return m_clsDAO.SaveClinicOrderInfo(clsClinicOrder);
        }

        /// <summary>
        /// 保存医生助手记录
        /// </summary>
        public int SaveOutpDoctorAssistant(OutpDoctorAssistant clsOutpDoctorAssistant)
        {
            // Only the object is checked; its visit, patient, doctor and assistant fields go to
            // the INSERT as given.
            m_clsValidate.CheckRequired(clsOutpDoctorAssistant, "clsOutpDoctorAssistant");
            return m_clsDAO.SaveOutpDoctorAssistant(clsOutpDoctorAssistant);
        }

        /// <summary>
        /// 删除医嘱暂存
        /// </summary>
        public int DeleteOutpOrderDescTemp(int nVisitNo, DateTime dtVisitDate)
        {
            // Plain pass-through; the DAO reorders the arguments for OutpPrescDAO.
            return m_clsDAO.DeleteOutpOrderDescTemp(nVisitNo, dtVisitDate);
        }

        /// <summary>
        /// 删除费用项目暂存
        /// </summary>
        public int DeleteOutpBillItemsTemp(int nVisitNo, DateTime dtVisitDate)
        {
            return m_clsDAO.DeleteOutpBillItemsTemp(nVisitNo, dtVisitDate);
        }

        /// <summary>
        /// 保存医嘱暂存，病人ID必填
        /// </summary>
        public int SaveOutpOrderDescTemp(OutpOrderDesc clsOutpOrderDescTemp)
        {
            m_clsValidate.CheckRequired(clsOutpOrderDescTemp, "clsOutpOrderDescTemp");
            // Of the record's fields, only PatientId is checked; OutpId, visit and doctor fields
            // are not.
            m_clsValidate.CheckRequired(clsOutpOrderDescTemp.PatientId, "clsOutpOrderDescTemp.PatientId");
            return m_clsDAO.SaveOutpOrderDescTemp(clsOutpOrderDescTemp);
        }

        /// <summary>
        /// 保存一组费用项目暂存
        /// </summary>
        public int SaveOutpBillItemsTemp(IHDTBDOutpBillItemsList clsOutpBillItemsTemp)
        {
            // Unlike SaveClinicOrderInfo, the items are not checked one by one; only the list
            // itself is required.
            m_clsValidate.CheckRequired(clsOutpBillItemsTemp, "clsOutpBillItemsTemp");
            return m_clsDAO.SaveOutpBillItemsTemp(clsOutpBillItemsTemp);
        }

        /// <summary>
        /// 病人某次门诊的费用项目暂存，病人ID必填
        /// </summary>
        public int GetOutBillItemsTemp(string strPatientID, int nOutpID, ref IHDTBDOutpBillItemsList clsOutpBillItemList)
        {
            // Reads through outp_order_desc_temp, so it returns only items whose visit has a temp
            // order record.
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(clsOutpBillItemList, "clsOutpBillItemList");
            return m_clsDAO.GetOutBillItemsTemp(strPatientID, nOutpID, ref clsOutpBillItemList);
        }
    }
}
