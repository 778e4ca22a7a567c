/*
 * Declares the WCF contract for outpatient registration. It covers card status, prepayment totals,
 * visit codes, charge-type and insurance data, the prices a registration uses, first-visit checks,
 * and writing, updating and reading clinic master rows. ServiceHosts serves it at the base address
 * plus the implementing class name plus .svc. Every operation returns an int, and values come back
 * through ref parameters.
 */
using System;
using System.ServiceModel;
using TALLEREN.DataModel;
using TALLEREN.DataModel.CommonObject;

namespace TALLEREN.IService
{
    /// <summary>
    /// ToRegisterService 的服务契约
    /// </summary>
    [ServiceContract]
    public interface IToRegisterService
    {
        [OperationContract]
        int GetPatCardStatus(string strPatCode, ref string strPatCardStatus, ref string strPatCardRuncode);

        /// <summary>
        /// Payment and charge totals come back as two doubles, so amounts use binary floating point
        /// rather than decimal.
        /// </summary>
        [OperationContract]
        int GetPrePay(string strPatCode, ref double dTotalPayment, ref double dTotalCharge);

        [OperationContract]
        int GetVisitCode(ref int nVisitCode);

        [OperationContract]
        int GetChargeTypeInfo(string strPatCode, ref IHDPatBasicInfo clsPatBasicInfo);

        [OperationContract]
        int GetInsuranceInfoList(string strPatCode, ref IHDInsuranceAccountsList clsInsuranceAccountsList);

        [OperationContract]
        int GetIndagationPrice(string strClinicType, ref double dIndagationPrice);

        [OperationContract]
        int GetOutpatientPrice(string strChargeType, ref double dOutpatientPrice);

        [OperationContract]
        int GetSpecialDepthPrice(string strDeptCode, string strChargeType, ref double dSpecialDepthPrice);

        /// <summary>
        /// Returns two prices for one clinic code and charge type, a clinic price and a charge
        /// price. The other price lookups each return a single double.
        /// </summary>
        [OperationContract]
        int GetArmyHealthCareReformPrice(string strClinicCode, string strChargeType, ref double dClinicPrice, ref double dChargePrice);

        /// <summary>
        /// The extra charge comes back as one char, not as a number.
        /// </summary>
        [OperationContract]
        int GetExtraCharge(string strClinicType, ref char chExtraCharge);

        [OperationContract]
        int GetRegisterInfo(string strClinicType, ref IHDRegisterInfo clsRegisterInfo);

        [OperationContract]
        int IsFirstSeeDoctor(string strPatCode, ref int nCount);

        [OperationContract]
        int GetMaxOutPatientCode(string strPatCode, ref int nMaxOutPatientCode);

        [OperationContract]
        int InsertRegister(IHDClinicMaster clsClinicMaster);

        [OperationContract]
        int UpdateClinicMasterState(string strDoctor, IHDClinicMaster clsClinicMaster);

        /// <summary>
        /// Takes the same TBD order-desc type that SaveOutpPrescEnoughAmount takes in the
        /// outpatient prescription contract.
        /// </summary>
        [OperationContract]
        int SaveOrderDesc(IHDTBDOutpOrderDesc clsOutpOrderDesc);

        [OperationContract]
        int GetClinicPriceInfo(string strClinicType, ref TALLEREN.DataModel.IHDTBClinicTypeDict clsClinicTypeDict);

        /// <summary>
        /// Sends a clinic master and a patient master index together, and returns one object of the
        /// combined type by ref.
        /// </summary>
        [OperationContract]
        int GetClinicMasterState(TALLEREN.DataModel.IHDClinicMaster clsClinicMaster, TALLEREN.DataModel.IHDPatMasterIndex clsPatMasterIndex, ref TALLEREN.DataModel.IHDPatAndClinicMaster clsPatAndClinicMaster);

        [OperationContract]
        int GetClinicMasterInfoList(string strDeptCode, ref TALLEREN.DataModel.IHDClinicMasterList clsClinicMasterList);

        [OperationContract]
        int GetChargeTypeByName(string strChargeTypeName, ref int nChargeType);

        [OperationContract]
        int GetClinicTypeDict(ref IHDTBClinicTypeDictList clsIHDTBClinicTypeDictList);
    }
}
