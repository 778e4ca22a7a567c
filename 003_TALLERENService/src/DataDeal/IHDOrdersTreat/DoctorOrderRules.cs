/*
 * Validates doctor-order arguments with CheckRequired and forwards them to DoctorOrderDAO,
 * returning the DAO's int result; m_clsDAO and m_clsValidate are inherited from RulesBase, since
 * this class declares neither. Single-row writes need the patient ID, visit ID and order number,
 * and Save and the update path also need the sub order number. Save and Update are thin entry
 * points over InsertDoctorOrder and UpdateDoctorOrder. The list methods loop over these per row
 * and sum their results. Lookup methods check only the inputs they name before delegating.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDOrdersTreat
{
    /// <summary>
    /// DoctorOrderRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class DoctorOrderRules : RulesBase<DoctorOrderDAO, DoctorOrderValidate>, IDoctorOrderRules
    {
        /// <summary>
        /// The DAO is passed to RulesBase; every call below reaches the database through the
        /// inherited m_clsDAO.
        /// </summary>
        public DoctorOrderRules(DoctorOrderDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 新增医师医嘱，病人ID、住院次数、医嘱号必填
        /// </summary>
        public int InsertDoctorOrder(IHDDocOrder clsDocOrder)
        {
            // The object is checked before its fields, and all four checks run before the DAO
            // insert; nOrderSubNo is not checked on this path, only in Save and UpdateDoctorOrder.
            m_clsValidate.CheckRequired(clsDocOrder, "clsDocOrder");
            m_clsValidate.CheckRequired(clsDocOrder.strPatientID, "clsDocOrder.strPatientID");
            m_clsValidate.CheckRequired(clsDocOrder.nVisitID, "clsDocOrder.nVisitID");
            m_clsValidate.CheckRequired(clsDocOrder.nOrderNo, "clsDocOrder.nOrderNo");
            return m_clsDAO.InsertDoctorOrder(clsDocOrder);
        }

        /// <summary>
        /// Shared key check for delete, update and the temp-table insert: patient ID, visit ID and
        /// order number. The field names are passed without the clsDocOrder prefix that
        /// InsertDoctorOrder uses.
        /// </summary>
        private void CheckKey(IHDDocOrder clsDocOrder)
        {
            m_clsValidate.CheckRequired(clsDocOrder, "clsDocOrder");
            m_clsValidate.CheckRequired(clsDocOrder.strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(clsDocOrder.nVisitID, "nVisitID");
            m_clsValidate.CheckRequired(clsDocOrder.nOrderNo, "nOrderNo");
        }

        /// <summary>
        /// 删除医师医嘱（病人ID、就诊次、医嘱号必填）
        /// </summary>
        public int DeleteDoctorOrder(IHDDocOrder clsDocOrder)
        {
            CheckKey(clsDocOrder);
            return m_clsDAO.DeleteDoctorOrder(clsDocOrder);
        }

        /// <summary>
        /// 保存（插入）医师医嘱（子医嘱号必填）
        /// </summary>
        public int Save(IHDDocOrder clsDocOrder)
        {
            // Save adds the sub order number check, then InsertDoctorOrder repeats the object
            // check and adds the key checks, so a Save call needs patient ID, visit ID, order
            // number and sub order number.
            m_clsValidate.CheckRequired(clsDocOrder, "clsDocOrder");
            m_clsValidate.CheckRequired(clsDocOrder.nOrderSubNo, "nOrderSubNo");
            return InsertDoctorOrder(clsDocOrder);
        }

        /// <summary>
        /// 按主键改写医师医嘱
        /// </summary>
        public int UpdateDoctorOrder(IHDDocOrder clsDocOrder)
        {
            // The key check runs before the nOrderSubNo check, so an update needs all four key
            // parts before the DAO is reached.
            CheckKey(clsDocOrder);
            m_clsValidate.CheckRequired(clsDocOrder.nOrderSubNo, "nOrderSubNo");
            return m_clsDAO.UpdateDoctorOrder(clsDocOrder);
        }

        /// <summary>
        /// 按主键改写医师医嘱
        /// </summary>
        public int Update(IHDDocOrder clsDocOrder)
        {
            // Update and UpdateDoctorOrder share one path, so a change to the checks in
            // UpdateDoctorOrder applies to both.
            return UpdateDoctorOrder(clsDocOrder);
        }

        /// <summary>
        /// 逐条删除医师医嘱，返回删除的总行数
        /// </summary>
        public int DeleteDoctorOrder1(IHDDocOrderList list)
        {
            // Only the list is checked here; each element is checked by DeleteDoctorOrder inside
            // the loop. The total is the sum of the per-row results: three orders each deleting
            // one row give 3, and an empty list gives 0.
            m_clsValidate.CheckRequired(list, "clsListDocOrder");
            int nCount = 0;
            foreach (IHDDocOrder clsDocOrder in list)
            {
                nCount += DeleteDoctorOrder(clsDocOrder);
            }
            return nCount;
        }

        /// <summary>
        /// 逐条插入医师医嘱，返回插入的总行数
        /// </summary>
        public int InsertDoctorOrder1(IHDDocOrderList list)
        {
            // Each element passes InsertDoctorOrder's four checks one at a time; this method does
            // no rollback of rows inserted before a later element fails its check.
            m_clsValidate.CheckRequired(list, "clsListDocOrder");
            int nCount = 0;
            foreach (IHDDocOrder clsDocOrder in list)
            {
                nCount += InsertDoctorOrder(clsDocOrder);
            }
            return nCount;
        }

        /// <summary>
        /// 逐条改写医师医嘱，返回改动的总行数
        /// </summary>
        public int UpdateDoctorOrder1(IHDDocOrderList list)
        {
            // Each element goes through UpdateDoctorOrder, so each needs the key and the sub order
            // number.
            m_clsValidate.CheckRequired(list, "clsListDocOrder");
            int nCount = 0;
            foreach (IHDDocOrder clsDocOrder in list)
            {
                nCount += UpdateDoctorOrder(clsDocOrder);
            }
            return nCount;
        }

        /// <summary>
        /// 医师医嘱是否存在（病人ID、就诊次、医嘱号必填）
        /// </summary>
        public int ExistDocOrder(IHDExistOrderQry clsExistOrderQry, ref bool bExists)
        {
            // The query needs the same three key fields as CheckKey; bExists is passed by ref so
            // the DAO sets it, and the int return is the DAO's own result.
            m_clsValidate.CheckRequired(clsExistOrderQry, "clsExistOrderQry");
            m_clsValidate.CheckRequired(clsExistOrderQry.strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(clsExistOrderQry.nVisitID, "nVisitID");
            m_clsValidate.CheckRequired(clsExistOrderQry.nOrderNo, "nOrderNo");
            return m_clsDAO.ExistDocOrder(clsExistOrderQry, ref bExists);
        }

        /// <summary>
        /// 新的医师医嘱序号
        /// </summary>
        public int FetchNewDocOrderSerialNo(ref long lSerialNo)
        {
            // No arguments are checked; the new serial number comes back through lSerialNo.
            return m_clsDAO.FetchNewDocOrderSerialNo(ref lSerialNo);
        }

        /// <summary>
        /// 病人某药品的医嘱条数（病人ID、医嘱代码必填）
        /// </summary>
        public int GetHuanyaoCount(string strPatientId, int? nVisitId, int? nRepeatIndicator, string strOrderCode, ref int nOrderCount)
        {
            // Only patient ID and order code are required; a null nVisitId or nRepeatIndicator is
            // passed on unchanged, and nOrderCount receives the count from the DAO.
            m_clsValidate.CheckRequired(strPatientId, "strPatientId");
            m_clsValidate.CheckRequired(strOrderCode, "strOrderCode");
            return m_clsDAO.GetHuanyaoCount(strPatientId, nVisitId, nRepeatIndicator, strOrderCode, ref nOrderCount);
        }

        /// <summary>
        /// 病人最大医师医嘱号（病人ID必填）
        /// </summary>
        public int GetPatMaxDocOrderNo(string strPatID, int nVisitID, ref int nOrderNo)
        {
            // nVisitID is a plain int and is not checked; only the patient ID is.
            m_clsValidate.CheckRequired(strPatID, "strPatID");
            return m_clsDAO.GetPatMaxDocOrderNo(strPatID, nVisitID, ref nOrderNo);
        }

        /// <summary>
        /// 记入临时医嘱表
        /// </summary>
        public int InsertDocOrderTemp(IHDDocOrder clsDocOrder)
        {
            // Same key check as delete and update, without the sub order number check that the
            // update path adds.
            CheckKey(clsDocOrder);
            return m_clsDAO.InsertDocOrderTemp(clsDocOrder);
        }

        /// <summary>
        /// 巡视卡
        /// </summary>
        public int SearchPatrolCardList(IHDOrderLabelQry clsOrderLabelQry, ref IHDOrderLabelInfoList list)
        {
            // The result list must be supplied by the caller, unlike SearchInsuranceInfo, which
            // creates its result when it is null.
            m_clsValidate.CheckRequired(clsOrderLabelQry, "clsOrderLabelQry");
            m_clsValidate.CheckRequired(list, "listOrderLabelInfo");
            return m_clsDAO.SearchPatrolCardList(clsOrderLabelQry, ref list);
        }

        /// <summary>
        /// 医保对照信息（项目类别、项目代码必填）
        /// </summary>
        public int SearchInsuranceInfo(IHDInsuranceQuery clsInsuranceQuery, ref IHDInsuranceResult clsInsuranceResult)
        {
            m_clsValidate.CheckRequired(clsInsuranceQuery, "ihdparamIn");
            m_clsValidate.CheckRequired(clsInsuranceQuery.strItemClass, "strItemClass");
            m_clsValidate.CheckRequired(clsInsuranceQuery.strItemCode, "strItemCode");
            // A null result is replaced with a new IHDInsuranceResult before the DAO call, so the
            // DAO always receives an object to fill and the caller gets it back through ref.
            if (clsInsuranceResult == null)
            {
                clsInsuranceResult = new IHDInsuranceResult();
            }
            return m_clsDAO.SearchInsuranceInfo(clsInsuranceQuery, ref clsInsuranceResult);
        }
    }
}
