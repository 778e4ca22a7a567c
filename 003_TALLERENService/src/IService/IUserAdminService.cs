/*
 * Declares the WCF contract for users and their rights. It checks a login against computer info,
 * changes a password, and reads app grants, the user's roles and rights, and computer and user
 * info. It also verifies signed data and lists users by department.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Channels;
using TALLEREN.DataModel;
using TALLEREN.DataModel.Exception;
using TALLEREN.DataModel.WCF;

namespace TALLEREN.IService
{
    /// <summary>
    /// UserAdminService 的服务契约
    /// </summary>
    [ServiceContract]
    public interface IUserAdminService
    {
        /// <summary>
        /// One call returns three values by ref: the computer info, the user id and bPass. The int
        /// result is separate from bPass.
        /// </summary>
        [OperationContract]
        int IsUserValid(string strDBUser , string strPwd , IHDComputerInfoQry clsComputerInfoQry , ref IHDComputerInfo clsComputerInfo , ref string strUserID , ref bool bPass);

        [OperationContract]
        int ChangePwd(string strDBUser, string strPwd);

        [OperationContract]
        int IsUserGrantByApp(string strUserID, string strAppName, ref IHDEnumAppGranted eAppGranted);

        [OperationContract]
        int GetUserInfo(string strDBUser, ref IHDUserInfo clsUserInfo);

        [OperationContract]
        int GetUserAppGrants(string strUserID, ref IHDGrantsList clsListGrants);

        /// <summary>
        /// This operation and GetAllRightOfUser, GetRightOfUser, GetCurrentComputerInfo and
        /// GetCurrentUserInfo take no user id. The host builds a new service instance for each
        /// call, so nothing from an earlier call, such as IsUserValid, is held in that instance.
        /// </summary>
        [OperationContract]
        int GetRolesOfUser(ref IHDRoleOfUserInfoList clsListRoleOfUser);

        [OperationContract]
        int GetAllRightOfUser(ref IHDRightOfUserInfoList clsListRight);

        [OperationContract]
        int GetRightOfUser(IHDEnumRightItem eRightID, ref bool bEnabled);

        [OperationContract]
        int GetCurrentComputerInfo(ref IHDComputerInfo clsComputerInfo);

        [OperationContract]
        int VerifySignedData(string strSignedData, ref string strVerifyData, ref long lSessionNo);

        /// <summary>
        /// The session number passed in is the same type that VerifySignedData hands out by ref; no
        /// other operation in this contract supplies one.
        /// </summary>
        [OperationContract]
        int VerifyCode(long lSessionNo, string strVerifyCode, bool bCAValid);

        [OperationContract]
        int VerifySignedDataForEMR(string strSignedData, string strData, int nLenData, string strCert, ref string strErr);

        [OperationContract]
        int GetCurrentUserInfo(ref IHDCurrentUserInfo clsCurrentUserInfo);

        [OperationContract]
        int GetUserByDept(string strDeptCode, ref List<string> ListstrName);
    }
}
