/*
 * Checks the arguments of each charge query and passes them unchanged to the IHDChargeInfoDAO,
 * returning whatever count the DAO returns. Where a method has inputs to check, it calls
 * m_clsValidate.CheckRequired on them before its single DAO call. The ref results are filled only
 * by the DAO. Inputs left out of the checks, such as strChargeType, item class enums and visit
 * numbers, reach the DAO as given.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDChargeInfo
{
    /// <summary>
    /// IHDChargeInfoRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class IHDChargeInfoRules : RulesBase<IHDChargeInfoDAO, IHDChargeInfoValidate>
    {
        /// <summary>
        /// The DAO is handed to RulesBase, and every method below forwards to it through m_clsDAO;
        /// the rules keep no state of their own.
        /// </summary>
        public IHDChargeInfoRules(IHDChargeInfoDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 收费项目的当前价格，项目代码、规格、单位必填
        /// </summary>
        public int CalcChargePrice(string strChargeType, IHDEnumChargeItemClass eItemClass, string strItemCode, string strItemSpec,
            string strUnits, ref double dPriceBase, ref double dPriceOut, ref int nItemType)
        {
            // Only the code, spec and units are checked. strChargeType and eItemClass go on
            // unchecked, and the two ref prices and the item type come back as the DAO sets them.
            m_clsValidate.CheckRequired(strItemCode, "strItemCode");
            m_clsValidate.CheckRequired(strItemSpec, "strItemSpec");
            m_clsValidate.CheckRequired(strUnits, "strUnits");
            return m_clsDAO.CalcChargePrice(strChargeType, eItemClass, strItemCode, strItemSpec, strUnits, ref dPriceBase, ref dPriceOut, ref nItemType);
        }

        /// <summary>
        /// 病人费用明细，病人ID必填
        /// </summary>
        public int GetChargeDetailList(string strPatientID, int nVisitID, ref IHDChargeDetailList clsListPatChargeInfo)
        {
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            // The ref list is checked along with the ID, so the caller supplies the list instance
            // that the DAO fills.
            m_clsValidate.CheckRequired(clsListPatChargeInfo, "clsListPatChargeInfo");
            return m_clsDAO.GetChargeDetailList(strPatientID, nVisitID, ref clsListPatChargeInfo);
        }

        /// <summary>
        /// 病人的计算用费用列表，病人ID必填
        /// </summary>
        public int GetPatChargeInfoForCalculateList(string strPatientId, int nVisitId, ref IHDPatChargeInfoForCalculateList clsList)
        {
            // nVisitId is not checked, so any visit number given goes to the DAO.
            m_clsValidate.CheckRequired(strPatientId, "strPatientId");
            m_clsValidate.CheckRequired(clsList, "clsListIHDPatChargeInfoForCalculate");
            return m_clsDAO.GetPatChargeInfoForCalculateList(strPatientId, nVisitId, ref clsList);
        }

        /// <summary>
        /// 按条件取计算用费用列表，条件必填
        /// </summary>
        public int GetCalculateList(IHDPatChargeInfoForCalculateQry clsQry, ref IHDPatChargeInfoForCalculateList clsList)
        {
            // The query object is checked as a whole; its own fields are not checked here.
            m_clsValidate.CheckRequired(clsQry, "GetCalculateQry");
            m_clsValidate.CheckRequired(clsList, "clsListIHDPatChargeInfoForCalculate");
            return m_clsDAO.GetCalculateList(clsQry, ref clsList);
        }

        /// <summary>
        /// 住院费用明细，病人ID必填
        /// </summary>
        public int GetInpBillDetailList(string strPatientId, int nVisitId, ref IHDInpBillDetailList clsList)
        {
            m_clsValidate.CheckRequired(strPatientId, "strPatientId");
            m_clsValidate.CheckRequired(clsList, "clsListInpBillDetail");
            return m_clsDAO.GetInpBillDetailList(strPatientId, nVisitId, ref clsList);
        }

        /// <summary>
        /// 项目当前价格，项目代码必填
        /// </summary>
        public int GetCurrentPriceList(IHDEnumChargeItemClass eItemClass, string strItemCode, ref IHDCurPriceList clsList)
        {
            // eItemClass is an enum and is not checked; only the code and the list to fill are.
            m_clsValidate.CheckRequired(strItemCode, "strItemCode");
            m_clsValidate.CheckRequired(clsList, "clsListCurrentPrice");
            return m_clsDAO.GetCurrentPriceList(eItemClass, strItemCode, ref clsList);
        }

        /// <summary>
        /// 按名称取价格，列表必填
        /// </summary>
        public int GetPriceByName(ref IHDCurPriceList clsListCurPrice)
        {
            // The list is the only argument, and it is checked before the DAO receives it by ref.
            m_clsValidate.CheckRequired(clsListCurPrice, "clsListCurPrice");
            return m_clsDAO.GetPriceByName(ref clsListCurPrice);
        }

        /// <summary>
        /// 住院划价临时表的新流水号
        /// </summary>
        public int FetchInpChargeItemTempSeriesNo(ref long lSeriesNo)
        {
            // There is nothing to check here; the new number comes back through lSeriesNo.
            return m_clsDAO.FetchInpChargeItemTempSeriesNo(ref lSeriesNo);
        }

        /// <summary>
        /// 新模板单号
        /// </summary>
        public int FetchNewTemplateId(ref string strTemplateBillID)
        {
            // There are no checks here either; the new ID comes back through strTemplateBillID.
            return m_clsDAO.FetchNewTemplateId(ref strTemplateBillID);
        }

        /// <summary>
        /// 科室出院费用合计，条件必填
        /// </summary>
        public int GetDeptDischargeCosts(IHDDeptDischargeCostsQry clsQry, ref IHDDeptDischargeCosts clsCosts)
        {
            m_clsValidate.CheckRequired(clsQry, "clsDeptDischargeCostsQry");
            m_clsValidate.CheckRequired(clsCosts, "clsDeptDischargeCosts");
            return m_clsDAO.GetDeptDischargeCosts(clsQry, ref clsCosts);
        }

        /// <summary>
        /// 科室出院费用按费用类别的明细，条件必填
        /// </summary>
        public int GetDeptDischargeCostsDetail(IHDDeptDischargeCostsQry clsQry, ref IHDDeptDischargeCostsDetailList clsList)
        {
            m_clsValidate.CheckRequired(clsQry, "clsDeptDischargeCostsQry");
            // Only the query is checked here; clsList goes to the DAO as given.
            return m_clsDAO.GetDeptDischargeCostsDetail(clsQry, ref clsList);
        }

        /// <summary>
        /// 科室各年费用，科室代码必填
        /// </summary>
        public int GetDeptYearCosts(string strDeptCode, ref IHDDeptYearCostsList clsList)
        {
            // The department code is the only key, so it and the list to fill are checked.
            m_clsValidate.CheckRequired(strDeptCode, "strDeptCode");
            m_clsValidate.CheckRequired(clsList, "clsListDeptYearCosts");
            return m_clsDAO.GetDeptYearCosts(strDeptCode, ref clsList);
        }

        /// <summary>
        /// 科室的模板单，科室代码必填
        /// </summary>
        public int GetTemplateBillInfoList(string strDeptCode, ref IHDTemplateBillMasterList clsList)
        {
            m_clsValidate.CheckRequired(strDeptCode, "strDeptCode");
            m_clsValidate.CheckRequired(clsList, "clsListTemplateBillInfo");
            return m_clsDAO.GetTemplateBillInfoList(strDeptCode, ref clsList);
        }

        /// <summary>
        /// 项目的自付比例，项目代码必填
        /// </summary>
        public int GetInpBillZFBL(IHDInpBillZfblQuyL clsItem, string strChargeType, ref IHDInpBillZFBLLList clsList)
        {
            // clsItem is checked before the next line because that line reads clsItem.strItemCode.
            // strChargeType goes on unchecked.
            m_clsValidate.CheckRequired(clsItem, "clsInpBillZfblQuyL");
            m_clsValidate.CheckRequired(clsItem.strItemCode, "clsInpBillZfblQuyL.strItemCode");
            return m_clsDAO.GetInpBillZFBL(clsItem, strChargeType, ref clsList);
        }

        /// <summary>
        /// 欠费信息，病人ID必填
        /// </summary>
        public int GetPostageDue(string strPatientID, int? nVisitID, string strChargeType, ref double? dPrepay, ref double? dTotalCharges,
            ref double? dSelfCharges, ref int? nContinueOperationFlag)
        {
            // Only the patient ID is checked. nVisitID may be null and is passed as is, and the
            // four nullable ref results come back as the DAO sets them.
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            return m_clsDAO.GetPostageDue(strPatientID, nVisitID, strChargeType, ref dPrepay, ref dTotalCharges, ref dSelfCharges, ref nContinueOperationFlag);
        }
    }
}
