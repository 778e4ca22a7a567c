/*
 * Puts required-argument checks in front of each OutpToRegisterDAO call for registration and
 * reception and returns the DAO's integer unchanged. Checks run first, then the same-named DAO
 * method gets the same arguments, so ref results reach the caller as the DAO leaves them. The DAO
 * and validator come from RulesBase as m_clsDAO and m_clsValidate, and every method here checks at
 * least one argument.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDOutDocOperation
{
    /// <summary>
    /// OutpToRegisterRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class OutpToRegisterRules : RulesBase<OutpToRegisterDAO, OutpToRegisterValidate>
    {
        /// <summary>
        /// Passes the DAO to RulesBase; the methods below reach it through m_clsDAO.
        /// </summary>
        public OutpToRegisterRules(OutpToRegisterDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 卡状态，病人编号必填
        /// </summary>
        public int GetPatCardStatus(string strPatCode, ref string strPatCardStatus, ref string strPatCardRuncode)
        {
            m_clsValidate.CheckRequired(strPatCode, "strPatCode");
            return m_clsDAO.GetPatCardStatus(strPatCode, ref strPatCardStatus, ref strPatCardRuncode);
        }

        /// <summary>
        /// 已收预交金，病人编号必填
        /// </summary>
        public int GetOutpPrepayRcpt(string strPatCode, ref double dTotalPayment)
        {
            // The patient code is the only check; the DAO's COALESCE gives a patient without
            // receipts a total of 0.
            m_clsValidate.CheckRequired(strPatCode, "strPatCode");
            return m_clsDAO.GetOutpPrepayRcpt(strPatCode, ref dTotalPayment);
        }

        /// <summary>
        /// 当日门诊记账，病人编号必填
        /// </summary>
        public int GetOutpBillCharge(string strPatCode, ref double dTotalCharge)
        {
            m_clsValidate.CheckRequired(strPatCode, "strPatCode");
            // The DAO limits the total with the database's current date, so no date argument is
            // taken here.
            return m_clsDAO.GetOutpBillCharge(strPatCode, ref dTotalCharge);
        }

        /// <summary>
        /// 保险账户，病人编号必填
        /// </summary>
        public int GetInsuranceInfoList(string strPatCode, ref IHDInsuranceAccountsList clsInsuranceAccountsList)
        {
            m_clsValidate.CheckRequired(strPatCode, "strPatCode");
            // The list must be supplied because the DAO hands this object to Fill.
            m_clsValidate.CheckRequired(clsInsuranceAccountsList, "clsInsuranceAccountsList");
            return m_clsDAO.GetInsuranceInfoList(strPatCode, ref clsInsuranceAccountsList);
        }

        /// <summary>
        /// 诊金价格，号别必填
        /// </summary>
        public int GetIndagationPrice(string strClinicType, ref double dIndagationPrice)
        {
            m_clsValidate.CheckRequired(strClinicType, "strClinicType");
            return m_clsDAO.GetIndagationPrice(strClinicType, ref dIndagationPrice);
        }

        /// <summary>
        /// 普通门诊价格，费别必填
        /// </summary>
        public int GetOutpatientPrice(string strChargeType, ref double dOutpatientPrice)
        {
            m_clsValidate.CheckRequired(strChargeType, "strChargeType");
            return m_clsDAO.GetOutpatientPrice(strChargeType, ref dOutpatientPrice);
        }

        /// <summary>
        /// 特殊科室门诊价格，科室和费别必填
        /// </summary>
        public int GetSpecialDepthPrice(string strDeptCode, string strChargeType, ref double dSpecialDepthPrice)
        {
            m_clsValidate.CheckRequired(strDeptCode, "strDeptCode");
            // Both keys are required because the DAO matches on department and charge type
            // together; the general price without a department comes from GetOutpatientPrice.
            m_clsValidate.CheckRequired(strChargeType, "strChargeType");
            return m_clsDAO.GetSpecialDepthPrice(strDeptCode, strChargeType, ref dSpecialDepthPrice);
        }

        /// <summary>
        /// 本院医改价格，诊别代码和费别必填
        /// </summary>
        public int GetArmyHealthCareReformPrice(string strClinicCode, string strChargeType, ref double dClinicPrice, ref double dChargePrice)
        {
            m_clsValidate.CheckRequired(strClinicCode, "strClinicCode");
            // The DAO matches on clinic code and charge type together, so both are required.
            m_clsValidate.CheckRequired(strChargeType, "strChargeType");
            return m_clsDAO.GetArmyHealthCareReformPrice(strClinicCode, strChargeType, ref dClinicPrice, ref dChargePrice);
        }

        /// <summary>
        /// 加收标志，号别必填
        /// </summary>
        public int GetExtraCharge(string strClinicType, ref char chExtraCharge)
        {
            m_clsValidate.CheckRequired(strClinicType, "strClinicType");
            // A row with a NULL flag still returns 1 from the DAO with chExtraCharge left as
            // passed, so the return value alone does not prove the flag was set.
            return m_clsDAO.GetExtraCharge(strClinicType, ref chExtraCharge);
        }

        /// <summary>
        /// 挂号收费项目，号别必填
        /// </summary>
        public int GetRegisterInfo(string strClinicType, ref IHDRegisterInfo clsRegisterInfo)
        {
            m_clsValidate.CheckRequired(strClinicType, "strClinicType");
            // clsRegisterInfo may be null on entry; the DAO replaces it only when the clinic type
            // matches.
            return m_clsDAO.GetRegisterInfo(strClinicType, ref clsRegisterInfo);
        }

        /// <summary>
        /// 已有就诊次数，病人编号必填
        /// </summary>
        public int IsFirstSeeDoctor(string strPatCode, ref int nCount)
        {
            m_clsValidate.CheckRequired(strPatCode, "strPatCode");
            // The DAO always returns 1 here, so the answer is in nCount.
            return m_clsDAO.IsFirstSeeDoctor(strPatCode, ref nCount);
        }

        /// <summary>
        /// 最大门诊次数，病人编号必填
        /// </summary>
        public int GetMaxOutPatientCode(string strPatCode, ref int nMaxOutPatientCode)
        {
            m_clsValidate.CheckRequired(strPatCode, "strPatCode");
            return m_clsDAO.GetMaxOutPatientCode(strPatCode, ref nMaxOutPatientCode);
        }

        /// <summary>
        /// 医生更新病人就诊状态：就诊日期、就诊号必填
        /// </summary>
        public int UpdateClinicMasterState(string strDoctor, IHDClinicMaster clsClinicMaster)
        {
            m_clsValidate.CheckRequired(clsClinicMaster, "clsClinicMaster");
            // The object is checked before its fields are read, and date and number are both
            // required because the DAO's UPDATE matches on both; strDoctor is not checked and goes
            // to the DAO as given.
            m_clsValidate.CheckRequired(clsClinicMaster.dtVisitDate, "clsClinicMaster.dtVisitDate");
            m_clsValidate.CheckRequired(clsClinicMaster.nVisitNO, "clsClinicMaster.nVisitNO");
            return m_clsDAO.UpdateClinicMasterState(strDoctor, clsClinicMaster);
        }

        /// <summary>
        /// 号别价格信息，号别必填
        /// </summary>
        public int GetClinicPriceInfo(string strClinicType, ref IHDTBClinicTypeDict clsClinicTypeDict)
        {
            m_clsValidate.CheckRequired(strClinicType, "strClinicType");
            return m_clsDAO.GetClinicPriceInfo(strClinicType, ref clsClinicTypeDict);
        }

        /// <summary>
        /// 就诊记录及病人信息，就诊记录必填
        /// </summary>
        public int GetClinicMasterState(IHDClinicMaster clsClinicMaster, IHDPatMasterIndex clsPatMasterIndex, ref IHDPatAndClinicMaster clsPatAndClinicMaster)
        {
            m_clsValidate.CheckRequired(clsClinicMaster, "clsClinicMaster");
            // Only the visit object is required; clsPatMasterIndex may be null, and the DAO then
            // filters only on the visit fields that are set.
            return m_clsDAO.GetClinicMasterState(clsClinicMaster, clsPatMasterIndex, ref clsPatAndClinicMaster);
        }

        /// <summary>
        /// 科室的就诊记录，科室必填
        /// </summary>
        public int GetClinicMasterInfoList(string strDeptCode, ref IHDClinicMasterList clsClinicMasterList)
        {
            m_clsValidate.CheckRequired(strDeptCode, "strDeptCode");
            // The list is required because the DAO hands it to Fill.
            m_clsValidate.CheckRequired(clsClinicMasterList, "clsClinicMasterList");
            return m_clsDAO.GetClinicMasterInfoList(strDeptCode, ref clsClinicMasterList);
        }

        /// <summary>
        /// 号别字典
        /// </summary>
        public int GetClinicTypeDict(ref IHDTBClinicTypeDictList clsIHDTBClinicTypeDictList)
        {
            // The dictionary takes no filter, so the output list is the only argument to check.
            m_clsValidate.CheckRequired(clsIHDTBClinicTypeDictList, "clsIHDTBClinicTypeDictList");
            return m_clsDAO.GetClinicTypeDict(ref clsIHDTBClinicTypeDictList);
        }
    }
}
