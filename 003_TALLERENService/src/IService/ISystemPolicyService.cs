/*
 * Declares the WCF contract that reads system policy: on-off switches, save-mark and validation
 * modes, and interval and sleep-time values. Each operation returns its value through a single ref
 * parameter and returns an int status.
 */
using System;
using System.ServiceModel;
using TALLEREN.DataModel;
using TALLEREN.IHDASAccess;

namespace TALLEREN.IService
{
    /// <summary>
    /// SystemPolicyService 的服务契约
    /// </summary>
    [ServiceContract]
    public interface ISystemPolicyService
    {
        /// <summary>
        /// The bool goes both ways, so the caller's starting value is also sent; the value in the
        /// reply is the one the caller receives.
        /// </summary>
        [OperationContract]
        int GetDoctorAcrossDeptSwitch(ref bool bEnabled);

        [OperationContract]
        int GetNurseAcrossWardSwitch(ref bool bEnabled);

        [OperationContract]
        int GetRemoteMedicalOperationSwitch(ref bool bEnabled);

        [OperationContract]
        int GetSaveMarkSwitch(ref IHDEnumSaveMarkModeList clsListSaveMarkMode);

        [OperationContract]
        int GetComputerValidateMode(ref IHDEnumComputerValidList clsValidateMode);

        [OperationContract]
        int GetComputerPositionRestrictSwitch(ref bool bEnabled);

        [OperationContract]
        int GetUserValidateMode(ref IHDEnumUserValidMode clsValidateMode);

        /// <summary>
        /// The two intervals and the thread sleep time come back as plain ints, and the contract
        /// states no unit for them.
        /// </summary>
        [OperationContract]
        int GetActTempInterval(ref int nActTempInterval);

        [OperationContract]
        int GetActBackupInterval(ref int nActBackupInterval);

        [OperationContract]
        int GetThreadSleepTime(ref int nThreadSleepTime);
    }
}
