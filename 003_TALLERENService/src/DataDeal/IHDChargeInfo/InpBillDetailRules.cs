/*
 * Checks the arguments of each inpatient bill-detail request, then hands the request to the
 * matching InpBillDetailDAO method and returns that method's int result unchanged. Every method
 * calls CheckRequired on m_clsValidate, which comes from RulesBase, and makes exactly one DAO call
 * after all its checks. Totals, item numbers and lists come back to the caller through ref
 * parameters. No checks are shared between methods, and the class keeps no fields of its own, so
 * the methods can be called in any order.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDChargeInfo
{
    /// <summary>
    /// InpBillDetailRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class InpBillDetailRules : RulesBase<InpBillDetailDAO, InpBillDetailValidate>
    {
        public InpBillDetailRules(InpBillDetailDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 病人本次住院的费用合计，病人ID必填
        /// </summary>
        public int GetInpBillSum(string strPatientID, int nVisitID, ref double dCosts, ref double dCharges)
        {
            // Only the patient ID is checked. nVisitID goes to the DAO as given, and both totals
            // come back through the ref doubles.
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            return m_clsDAO.GetInpBillSum(strPatientID, nVisitID, ref dCosts, ref dCharges);
        }

        /// <summary>
        /// 写入住院费用明细：病人ID、住院次数、项目序号、项目代码必填
        /// </summary>
        public int InsertInpBillDetail(IHDInpBillDetail clsInpBillDetail)
        {
            // The object is checked before its fields so that the field checks do not read through
            // it first. After that come patient ID, visit ID, item number and item code, in that
            // order. Every other field reaches the insert unchecked.
            m_clsValidate.CheckRequired(clsInpBillDetail, "clsInpBillDetail");
            m_clsValidate.CheckRequired(clsInpBillDetail.strPatientId, "clsInpBillDetail.strPatientId");
            m_clsValidate.CheckRequired(clsInpBillDetail.nVisitId, "clsInpBillDetail.nVisitId");
            m_clsValidate.CheckRequired(clsInpBillDetail.nItemNo, "clsInpBillDetail.nItemNo");
            m_clsValidate.CheckRequired(clsInpBillDetail.strItemCode, "clsInpBillDetail.strItemCode");
            return m_clsDAO.InsertInpBillDetail(clsInpBillDetail);
        }

        /// <summary>
        /// 查住院费用明细，条件必填
        /// </summary>
        public int SearchInpBillDetailList(IHDInpBillDetailQry clsQry, ref IHDInpBillDetailList clsList)
        {
            // Both the query object and the result list are checked. The names given to
            // CheckRequired differ from the parameter names. The list goes to the DAO by ref.
            m_clsValidate.CheckRequired(clsQry, "clsInpBillDetailQry");
            m_clsValidate.CheckRequired(clsList, "clsListInpBillDetail");
            return m_clsDAO.SearchInpBillDetailList(clsQry, ref clsList);
        }

        /// <summary>
        /// 手术起止项目序号，病人ID、手术科室、麻醉科必填
        /// </summary>
        public int GetPatOperationItemNo(string strPatientId, int nVisitId, string strPerformBy, string strDeptCode,
            ref int nPreOperationItemNo, ref int nAfterOperationItemNo)
        {
            // Patient ID, strPerformBy and strDeptCode are checked; nVisitId is not. The two ref
            // outputs have the same names and int type that GetPatPreOperationCosts and
            // GetPatAfterOperationCosts take as their item-number input.
            m_clsValidate.CheckRequired(strPatientId, "strPatientId");
            m_clsValidate.CheckRequired(strPerformBy, "strPerformBy");
            m_clsValidate.CheckRequired(strDeptCode, "strDeptCode");
            return m_clsDAO.GetPatOperationItemNo(strPatientId, nVisitId, strPerformBy, strDeptCode, ref nPreOperationItemNo, ref nAfterOperationItemNo);
        }

        /// <summary>
        /// 手术费用，病人ID必填
        /// </summary>
        public int GetPatOperationCosts(string strPatientId, int nVisitId, string strPerformBy, string strDeptCode, ref double? dCosts)
        {
            // Only the patient ID is checked; strPerformBy and strDeptCode pass through as given.
            // dCosts is a double?, so a caller reading it must allow for null.
            m_clsValidate.CheckRequired(strPatientId, "strPatientId");
            return m_clsDAO.GetPatOperationCosts(strPatientId, nVisitId, strPerformBy, strDeptCode, ref dCosts);
        }

        /// <summary>
        /// 术前费用，病人ID必填
        /// </summary>
        public int GetPatPreOperationCosts(string strPatientId, int nVisitId, int nPreOperationItemNo, ref double? dCosts)
        {
            // nPreOperationItemNo is not range-checked here; zero or a negative value reaches the
            // DAO unchanged.
            m_clsValidate.CheckRequired(strPatientId, "strPatientId");
            return m_clsDAO.GetPatPreOperationCosts(strPatientId, nVisitId, nPreOperationItemNo, ref dCosts);
        }

        /// <summary>
        /// 术后费用，病人ID必填
        /// </summary>
        public int GetPatAfterOperationCosts(string strPatientId, int nVisitId, int nAfterOperationItemNo, ref double? dCosts)
        {
            m_clsValidate.CheckRequired(strPatientId, "strPatientId");
            return m_clsDAO.GetPatAfterOperationCosts(strPatientId, nVisitId, nAfterOperationItemNo, ref dCosts);
        }

        /// <summary>
        /// 无手术病人费用，病人ID必填
        /// </summary>
        public int GetPatNoOperationCosts(string strPatientId, int nVisitId, ref double? dCosts)
        {
            m_clsValidate.CheckRequired(strPatientId, "strPatientId");
            return m_clsDAO.GetPatNoOperationCosts(strPatientId, nVisitId, ref dCosts);
        }

        /// <summary>
        /// 按日费用，病人ID必填
        /// </summary>
        public int GetCostsAndDateList(string strPatientId, int nVisitId, ref IHDCostsAndDateList clsList)
        {
            // The result list is checked as well as the patient ID, under the name
            // clsListCostsAndDate.
            m_clsValidate.CheckRequired(strPatientId, "strPatientId");
            m_clsValidate.CheckRequired(clsList, "clsListCostsAndDate");
            return m_clsDAO.GetCostsAndDateList(strPatientId, nVisitId, ref clsList);
        }

        /// <summary>
        /// 算自付比例用的费用明细，病人ID必填
        /// </summary>
        public int GetInpBillZfblQuyLList(string strPatientId, int nVisitId, ref IHDInpBillZfblQuyLList clsList)
        {
            // Only the patient ID is checked; clsList is handed to the DAO by ref as given.
            m_clsValidate.CheckRequired(strPatientId, "strPatientId");
            return m_clsDAO.GetInpBillZfblQuyLList(strPatientId, nVisitId, ref clsList);
        }
    }
}
