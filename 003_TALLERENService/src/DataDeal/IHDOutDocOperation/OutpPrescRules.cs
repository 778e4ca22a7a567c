/*
 * Applies required-argument checks to outpatient prescription operations and forwards each call to
 * OutpPrescDAO, returning the DAO's integer result unchanged. Every method reaches the DAO through
 * m_clsDAO and the validator through m_clsValidate, both inherited from RulesBase. A method runs
 * its checks first and only then calls the DAO method of the same name with the same arguments, so
 * ref outputs flow straight back to the caller. The delete methods and GetOutpOrderDict forward
 * without any check.
 */
using System;
using ModelMapping;
using TALLEREN.DataModel;

namespace DataDeal.IHDOutDocOperation
{
    /// <summary>
    /// OutpPrescRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class OutpPrescRules : RulesBase<OutpPrescDAO, OutpPrescValidate>
    {
        /// <summary>
        /// Passes the DAO to the RulesBase constructor; the methods below reach it through
        /// m_clsDAO.
        /// </summary>
        public OutpPrescRules(OutpPrescDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 处方项目，病人ID必填
        /// </summary>
        public int GetOutBillItemsList(string strPatientID, string strPhamCode, string strPhamSpec, ref IHDOutpDoctorOrderItemsList clsOutpDoctorOrderItemsList)
        {
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            // The output list must be supplied as well, while strPhamCode and strPhamSpec are
            // passed on unchecked and may be null or empty.
            m_clsValidate.CheckRequired(clsOutpDoctorOrderItemsList, "clsOutpDoctorOrderItemsList");
            return m_clsDAO.GetOutBillItemsList(strPatientID, strPhamCode, strPhamSpec, ref clsOutpDoctorOrderItemsList);
        }

        /// <summary>
        /// 药品级别，费别和项目代码必填
        /// </summary>
        public int GetOutBillItemsLevel(string strChargeType, string strItemCode, string strItemSpec, ref int nConstrainedLevel)
        {
            m_clsValidate.CheckRequired(strChargeType, "strChargeType");
            m_clsValidate.CheckRequired(strItemCode, "strItemCode");
            // strItemSpec is forwarded without a check, and nConstrainedLevel keeps the caller's
            // value unless the DAO assigns it.
            return m_clsDAO.GetOutBillItemsLevel(strChargeType, strItemCode, strItemSpec, ref nConstrainedLevel);
        }

        /// <summary>
        /// 插入处方主表，病人ID必填
        /// </summary>
        public int InsertOutpDoctorPrescMaster(IHDOutpDoctorPrescMaster clsOutpDoctorPrescMaster)
        {
            m_clsValidate.CheckRequired(clsOutpDoctorPrescMaster, "clsOutpDoctorPrescMaster");
            // The object is checked before its PatientID is read, because reading a property of a
            // null reference would throw NullReferenceException instead of going through the
            // validator.
            m_clsValidate.CheckRequired(clsOutpDoctorPrescMaster.PatientID, "clsOutpDoctorPrescMaster.PatientID");
            return m_clsDAO.InsertOutpDoctorPrescMaster(clsOutpDoctorPrescMaster);
        }

        /// <summary>
        /// 插入医嘱暂存，病人ID必填
        /// </summary>
        public int InsertOutpOrderDescTemp(IHDOutpOrderDescTemp clsOutpOrderDescTemp)
        {
            m_clsValidate.CheckRequired(clsOutpOrderDescTemp, "clsOutpOrderDescTemp");
            // Same order as the master insert: the temporary order object is checked before its
            // PatientID is read.
            m_clsValidate.CheckRequired(clsOutpOrderDescTemp.PatientID, "clsOutpOrderDescTemp.PatientID");
            return m_clsDAO.InsertOutpOrderDescTemp(clsOutpOrderDescTemp);
        }

        /// <summary>
        /// 插入费用项目暂存，项目代码必填
        /// </summary>
        public int InsertOutpBillItemsTemp(IHDOutpBillItemsTemp clsOutpBillItemsTemp)
        {
            m_clsValidate.CheckRequired(clsOutpBillItemsTemp, "clsOutpBillItemsTemp");
            // Only ItemCode is required on the temporary bill item; its other fields go to the DAO
            // as they are.
            m_clsValidate.CheckRequired(clsOutpBillItemsTemp.ItemCode, "clsOutpBillItemsTemp.ItemCode");
            return m_clsDAO.InsertOutpBillItemsTemp(clsOutpBillItemsTemp);
        }

        /// <summary>
        /// 插入费用项目，项目代码必填
        /// </summary>
        public int InsertOutpBillItems(IHDTBDOutpBillItems clsOutpBillItems)
        {
            m_clsValidate.CheckRequired(clsOutpBillItems, "clsOutpBillItems");
            // The non-temporary bill item keeps its code in strItemCode rather than ItemCode, so
            // this check names that field.
            m_clsValidate.CheckRequired(clsOutpBillItems.strItemCode, "clsOutpBillItems.strItemCode");
            return m_clsDAO.InsertOutpBillItems(clsOutpBillItems);
        }

        /// <summary>
        /// 插入医嘱执行附加表
        /// </summary>
        public int InsertOutpDoctorOrderItems(IHDOutpDoctorOrderItems clsOutpDoctorOrderItems)
        {
            m_clsValidate.CheckRequired(clsOutpDoctorOrderItems, "clsOutpDoctorOrderItems");
            // Only the object itself is required here; none of its fields are checked.
            return m_clsDAO.InsertOutpDoctorOrderItems(clsOutpDoctorOrderItems);
        }

        /// <summary>
        /// 就诊日期范围内的处方主表，病人ID必填
        /// </summary>
        public int GetOrderListByDay(string strPatId, DateTime dtStartVisitDate, DateTime dtEndVisitDate, ref IHDTBDOutpDoctorPrescMasterList clsOutpDoctorPrescMasterList)
        {
            m_clsValidate.CheckRequired(strPatId, "strPatId");
            m_clsValidate.CheckRequired(clsOutpDoctorPrescMasterList, "clsOutpDoctorPrescMasterList");
            // The date range is not checked, so a start date later than the end date reaches the
            // DAO as given.
            return m_clsDAO.GetOrderListByDay(strPatId, dtStartVisitDate, dtEndVisitDate, ref clsOutpDoctorPrescMasterList);
        }

        /// <summary>
        /// 费别的药房存储类型，费别名称必填
        /// </summary>
        public int GetStorageTypeByChargeType(string strChargeTypeName, ref string strStorageType)
        {
            m_clsValidate.CheckRequired(strChargeTypeName, "strChargeTypeName");
            // Only the charge type name is required; strStorageType is an output left to the DAO.
            return m_clsDAO.GetStorageTypeByChargeType(strChargeTypeName, ref strStorageType);
        }

        /// <summary>
        /// 存储类型的药房，存储类型必填
        /// </summary>
        public int GetStorageInfoBystorageType(string strStorageType, ref string strStorageCode, ref string strStorageName)
        {
            m_clsValidate.CheckRequired(strStorageType, "strStorageType");
            return m_clsDAO.GetStorageInfoBystorageType(strStorageType, ref strStorageCode, ref strStorageName);
        }

        /// <summary>
        /// 药品库存标准，药品代码必填
        /// </summary>
        public int GetDrugStandard(int nSupplyIndicator, string strStorageType, string strStorage, string strDrugCode, ref DrugStock clsDrugStock)
        {
            m_clsValidate.CheckRequired(strDrugCode, "strDrugCode");
            // Only the drug code is required; the supply indicator, storage type and storage are
            // forwarded as given, including null strings.
            return m_clsDAO.GetDrugStandard(nSupplyIndicator, strStorageType, strStorage, strDrugCode, ref clsDrugStock);
        }

        /// <summary>
        /// 药房库存限量天数，药房编码必填
        /// </summary>
        public int GetLimitDayByStorgeCode(string strStorageCode, ref string strStorageName, ref int nLimitDay)
        {
            m_clsValidate.CheckRequired(strStorageCode, "strStorageCode");
            // Both outputs are ref parameters, so the caller sees a storage name and day limit
            // only where the DAO assigns them.
            return m_clsDAO.GetLimitDayByStorgeCode(strStorageCode, ref strStorageName, ref nLimitDay);
        }

        /// <summary>
        /// 特殊病种项目说明，项目代码必填
        /// </summary>
        public int GetSpecialDiseaseEntity(string strItemCode, string strItemSpec, string strUnit, ref string strSm)
        {
            m_clsValidate.CheckRequired(strItemCode, "strItemCode");
            // strItemSpec and strUnit are forwarded unchecked.
            return m_clsDAO.GetSpecialDiseaseEntity(strItemCode, strItemSpec, strUnit, ref strSm);
        }

        /// <summary>
        /// 费别的价格调整，费别必填
        /// </summary>
        public int GetChargePriceSchedule(string strChargeType, ref ChargePriceSchedule clsChargePriceSchedule)
        {
            m_clsValidate.CheckRequired(strChargeType, "strChargeType");
            return m_clsDAO.GetChargePriceSchedule(strChargeType, ref clsChargePriceSchedule);
        }

        /// <summary>
        /// 药品字典项
        /// </summary>
        public int GetOutpOrderDict(string strInputCode, char chUserFlag, string strChargeType, string strDrugCode, char chItemClass, ref DrugNameDict clsDrugNameDict)
        {
            // No argument is required here, so all six values, including the two char flags, go to
            // the DAO as given.
            return m_clsDAO.GetOutpOrderDict(strInputCode, chUserFlag, strChargeType, strDrugCode, chItemClass, ref clsDrugNameDict);
        }

        /// <summary>
        /// 删除处方主表
        /// </summary>
        public int DelOutpDoctorPrescMaster(DateTime dtVisitDate, int nVisitNo)
        {
            // The delete methods take the visit date and visit number with no check, so a default
            // DateTime or a zero visit number is passed on unchanged.
            return m_clsDAO.DelOutpDoctorPrescMaster(dtVisitDate, nVisitNo);
        }

        /// <summary>
        /// 删除医嘱暂存
        /// </summary>
        public int DelOutpOrderDescTemp(DateTime dtVisitDate, int nVisitNo)
        {
            return m_clsDAO.DelOutpOrderDescTemp(dtVisitDate, nVisitNo);
        }

        /// <summary>
        /// 删除费用项目暂存
        /// </summary>
        public int DelOutpBillItemsTemp(DateTime dtVisitDate, int nVisitNo)
        {
            return m_clsDAO.DelOutpBillItemsTemp(dtVisitDate, nVisitNo);
        }

        /// <summary>
        /// 删除医嘱执行附加表
        /// </summary>
        public int DelOutpDoctorOrderItems(DateTime dtVisitDate, int nVisitNo)
        {
            return m_clsDAO.DelOutpDoctorOrderItems(dtVisitDate, nVisitNo);
        }
    }
}
