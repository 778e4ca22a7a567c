/*
 * Exposes user, role, right, computer and CA-login operations as a WCF service. Each call opens
 * its own NHibernate session, builds a DAO on it and a rule on that DAO, and passes the lookup to
 * the rule. Results come back through ref parameters. Most methods return 0 when the rule reports
 * a positive count and 1 otherwise, though some return 0 whatever the rule finds. Several methods
 * take the user or computer ID from clsWSSoapHeader instead of a parameter, and three places apply
 * the same ward adjustment to clinical roles. The CA login takes two calls: VerifySignedData
 * stores a login code under a new session number, and VerifyCode checks a code against that row
 * and deletes it.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Diagnostics;

using NHibernate;
using ISession = NHibernate.ISession;
using TALLEREN.DataModel;
using TALLEREN.DataModel.Exception;
using TALLEREN.DataModel.WCF;
using DataDeal;
using IHDUserAdmin = DataDeal.IHDUserAdmin;
using IHDDBUserAgent = DataDeal.IHDDBUserAgent;
using IHDConfigAdmin = DataDeal.IHDConfigAdmin;
using CIHDDictAdmin = DataDeal.CIHDDictAdmin;
using ModelMapping;
using CAServerAdapter;

using TALLEREN.IService;
using TALLEREN.Service;

namespace TALLEREN.Service
{
    /// <summary>
    /// PerCall gives each request a fresh instance, so nothing is kept in fields between calls, and
    /// every method below holds its state in locals and in a session it opens itself.
    /// IncludeExceptionDetailInFaults lets the wrapped exceptions rethrown from the catch blocks
    /// reach the client with their details. Transactions on this service time out after five
    /// minutes.
    /// </summary>
    [ServiceBehavior(IncludeExceptionDetailInFaults = true,
    InstanceContextMode = InstanceContextMode.PerCall,
    ConcurrencyMode = ConcurrencyMode.Multiple, ReleaseServiceInstanceOnTransactionComplete = true, TransactionTimeout = "00:05:00")]
    public class UserAdminService : IHDWSBase, IUserAdminService
    {
        /// <summary>
        /// 验证用户是否有效
        /// </summary>
        /// <param name="strDBUser">DBUser帐号，该账号会在门户系统，体检系统等使用</param>
        ///<param name="strPwd">密码</param>
        ///<param name="clsComputerInfoQry">客户机信息查询条件数据结构, 其中的机器名称，MAC地址及随机数是确定唯一计算机必要的信息，至少要赋其一值，系统会根据相应计算机相应的合法性规则查询该计算机是否已注册，如果没有存在符合规则的计算机，则视该计算机未注册。</param>
        /// <param name="clsComputerInfo">如果客户机对象已注册，则返回客户机对象的信息</param>
        /// <param name="strUserID">用户ID</param>
        /// <param name="bPass">返回True表示客户机已经注册且密码正确；返回False表示客户机没有注册或密码不正确</param>
        public int IsUserValid(
            string strDBUser
            , string strPwd
            , IHDComputerInfoQry clsComputerInfoQry
            , ref IHDComputerInfo clsComputerInfo
            , ref string strUserID
            , ref bool bPass)
        {
            // The session is obtained before the try block so that the finally block can
            // disconnect it. If GetISession itself throws, neither the catch nor the finally runs.
            // Every DAO created below shares this one session.
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                // StartSW here and StopSW before the return bracket only the normal path. StopSW
                // is skipped when an exception is thrown, and it is given a label naming the
                // operation.
                StartSW();

                // The DAO wraps the session and the rule wraps the DAO. This two-step construction
                // is repeated for every data access in the class.
                IHDDBUserAgent.UserAndUsersPasswordDAO UserAndUsersPasswordDAO = new DataDeal.IHDDBUserAgent.UserAndUsersPasswordDAO(session);
                IHDDBUserAgent.UserAndUsersPasswordRule UserAndUsersPasswordRule = new DataDeal.IHDDBUserAgent.UserAndUsersPasswordRule(UserAndUsersPasswordDAO);
                int nReturn;
                // A positive result from the user-and-password rule is taken as a match, with
                // strUserID filled by the rule. Zero or less goes to the else branch, which fails
                // the login without checking the computer.
                nReturn = UserAndUsersPasswordRule.GetUserIdByDBUsers(
                    strDBUser
                    , strPwd
                    , ref strUserID);
                if (nReturn > 0)
                {
                    //是否邀请计算机合法性
                    DataDeal.IHDSystemPolicy.SystemPolicyDAO SystemPolicyDAO = new DataDeal.IHDSystemPolicy.SystemPolicyDAO(session);
                    DataDeal.IHDSystemPolicy.SystemPolicyRule SystemPolicyRule = new DataDeal.IHDSystemPolicy.SystemPolicyRule(SystemPolicyDAO);
                    SystemPolicyRule.SetValidate(new DataDeal.IHDSystemPolicy.SystemPolicyValidater());
                    // The system policy fills the list of computer-validation modes in force. With
                    // an empty list, bIsValidate stays true and the computer lookup below runs
                    // with a query that has no identifier copied into it.
                    IHDEnumComputerValidList clsListComputerValidate = new IHDEnumComputerValidList();
                    SystemPolicyRule.GetComputerValidateMode(ref clsListComputerValidate);
                    IHDComputerInfoQry clsComputerInfoValidateQry = new IHDComputerInfoQry();
                    bool bIsValidate = true;
                    // Builds a fresh query that carries only the identifiers the policy names. For
                    // example, the modes MachineNameValidate and MacAdreesValidate copy
                    // strComputerName and strMacAddress from the client query and leave strHDID
                    // unset, so the registered-computer match uses just those two fields.
                    foreach (IHDEnumComputerValid enumComputerValidate in clsListComputerValidate)
                    {
                        // WebServiceNoValidate switches the computer check off entirely. The loop
                        // stops at once, so any fields already copied by earlier modes go unused,
                        // and bPass is set to true further down.
                        if (enumComputerValidate == IHDEnumComputerValid.WebServiceNoValidate)
                        {
                            bIsValidate = false;
                            break;
                        }
                        if (enumComputerValidate == IHDEnumComputerValid.MachineNameValidate)
                        {
                            clsComputerInfoValidateQry.strComputerName = clsComputerInfoQry.strComputerName;
                        }
                        else if (enumComputerValidate == IHDEnumComputerValid.MachineRandomNOValidate)
                        {
                            // The random-number mode copies nothing into the validation query.
                            continue;
                        }
                        else if (enumComputerValidate == IHDEnumComputerValid.HDSerialNOValidate)
                        {
                            clsComputerInfoValidateQry.strHDID = clsComputerInfoQry.strHDID;
                        }
                        else if (enumComputerValidate == IHDEnumComputerValid.MacAdreesValidate)
                        {
                            clsComputerInfoValidateQry.strMacAddress = clsComputerInfoQry.strMacAddress;
                        }
                    }
                    // Only with validation on is the computer table consulted. On every other
                    // path, clsComputerInfo is returned exactly as the caller passed it.
                    if (bIsValidate)
                    {
                        //Computer是否存在有效记录
                        IHDDBUserAgent.ComputerDAO ComputerDAO = new DataDeal.IHDDBUserAgent.ComputerDAO(session);
                        IHDDBUserAgent.ComputerRule ComputerRule = new DataDeal.IHDDBUserAgent.ComputerRule(ComputerDAO);
                        ComputerRule.SetValidate(new IHDDBUserAgent.ComputerValidater());

                        // GetComputerID searches with the assembled query. A positive result is
                        // taken as a registered computer that matched, with its record written
                        // into clsComputerInfo.
                        nReturn = ComputerRule.GetComputerID(
                            clsComputerInfoValidateQry
                            , ref clsComputerInfo);

                        if (nReturn > 0)
                        {
                            bPass = true;
                        }
                        else
                        {
                            bPass = false;
                            // The warning is written only when the configured level is INFO or
                            // higher in the EnumLogLevel ordering. A failed computer match still
                            // returns normally, with bPass false.
                            if (IHDWSEventLog.m_eLogLevel >= EnumLogLevel.INFO)
                            {
                                IHDWSEventLog.WriteLog("计算机信息注册错误或者未注册", System.Diagnostics.EventLogEntryType.Warning);
                            }
                        }
                    }
                    else
                    {
                        // With computer validation switched off, a matching user and password
                        // alone is enough to pass.
                        bPass = true;
                    }

                }
                else
                {
                    // An unknown DB user or a wrong password ends here: bPass is false, a warning
                    // naming strDBUser may be logged, and no computer check takes place.
                    bPass = false;
                    if (IHDWSEventLog.m_eLogLevel >= EnumLogLevel.INFO)
                    {
                        IHDWSEventLog.WriteLog(strDBUser + "用户不存在", System.Diagnostics.EventLogEntryType.Warning);
                    }
                }

                // The method returns 0 on every path that does not throw. Callers must read bPass,
                // not the return value, to learn whether the login succeeded.
                int nTempReturn = 0;
                StopSW("IHDComm.IHDWSUserAdmin.IsUserValid");
                return nTempReturn;
            }
            catch (System.Exception objException)
            {
                // The exception is logged first, then rethrown wrapped in a new exception. Its
                // message is the failing method from TargetSite and its inner exception is the
                // original, so the original stack trace stays reachable through InnerException.
                AddErrorLog(objException);
                throw new System.Exception(objException.TargetSite.ToString(), objException);
            }
            finally
            {
                // Runs on both success and failure, so the session's connection is released at the
                // end of every call.
                session.Disconnect();
            }

        }

        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="strDBUser">DBUser帐户</param>
        /// <param name="strPwd">新密码</param>
        public int ChangePwd(string strDBUser, string strPwd)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                // Starts at 1, meaning no password was changed, and becomes 0 only when the rule
                // reports a positive count.
                int nReturn = 1;

                IHDDBUserAgent.UsersPasswordDAO UsersPasswordDAO = new DataDeal.IHDDBUserAgent.UsersPasswordDAO(session);
                IHDDBUserAgent.UsersPasswordRule UsersPasswordRule = new DataDeal.IHDDBUserAgent.UsersPasswordRule(UsersPasswordDAO);
                UsersPasswordRule.SetValidate(new DataDeal.IHDDBUserAgent.UsersPasswordValidater());
                int nUpdate;
                // The rule's result is read as a count of changed rows. For example, 1 gives a
                // return of 0, while 0 for an unknown account leaves the return at 1.
                nUpdate = UsersPasswordRule.ChangePwd(strDBUser, strPwd);
                if (nUpdate > 0)
                {
                    nReturn = 0;
                }
                StopSW("IHDComm.IHDWSUserAdmin.ChangePwd");
                return nReturn;
            }
            catch (System.Exception objException)
            {
                AddErrorLog(objException);
                throw new System.Exception(objException.TargetSite.ToString(), objException);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 当前UserID是否被完全授权访问应用模块
        /// </summary>
        /// <param name="strUserID">用户ID</param>
        /// <param name="strAppName">应用程序名称</param>
        /// <param name="eAppGranted">授权级别</param>
        public int IsUserGrantByApp(string strUserID,
            string strAppName,
            ref IHDEnumAppGranted eAppGranted)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                // IsUserGrantByApp returns 0 whatever the rule decides, and the grant level
                // reaches the caller only through eAppGranted.
                int nReturn = 0;

                IHDUserAdmin.SearchListDAO SearchListDAO = new DataDeal.IHDUserAdmin.SearchListDAO(session);
                IHDUserAdmin.SearchListRules SearchListRule = new DataDeal.IHDUserAdmin.SearchListRules(SearchListDAO);
                SearchListRule.SetValidate(new IHDUserAdmin.SearchListValidate());

                // The rule's own return value is discarded here.
                SearchListRule.IsUserGrantByApp(strUserID,
             strAppName,
             ref eAppGranted);

                StopSW("IHDComm.IHDWSUserAdmin.IsUserGrantByApp");
                return nReturn;
            }
            catch (System.Exception objException)
            {
                AddErrorLog(objException);
                throw new System.Exception(objException.TargetSite.ToString(), objException);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 根据DBUser帐户获取用户信息
        /// </summary>
        /// <param name="strDBUser">DBUser帐户</param>
        /// <param name="clsUserInfo">输出用户信息</param>
        public int GetUserInfo(string strDBUser, ref IHDUserInfo clsUserInfo)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                // Stays 1 when the DB user is not found. In that case clsUserInfo comes back as
                // the caller passed it, with no role attached.
                int nReturn = 1;

                IHDDBUserAgent.UsersDAO UserDAO = new DataDeal.IHDDBUserAgent.UsersDAO(session);
                IHDDBUserAgent.UsersRule UsersRule = new DataDeal.IHDDBUserAgent.UsersRule(UserDAO);
                UsersRule.SetValidate(new IHDDBUserAgent.UsersValidater());
                string strUserID = string.Empty;
                //执行查询语句
                int nCount;
                // The account name is upper-cased before the lookup, so "abc" and "ABC" find the
                // same user. A null strDBUser throws here and goes through the catch block.
                nCount = UsersRule.GetUserIdByDBUser(strDBUser.ToUpper(), ref strUserID);

                if (nCount > 0)
                {
                    IHDUserAdmin.SearchListDAO SearchListDAO = new DataDeal.IHDUserAdmin.SearchListDAO(session);
                    IHDUserAdmin.SearchListRules SearchListRule = new DataDeal.IHDUserAdmin.SearchListRules(SearchListDAO);
                    SearchListRule.SetValidate(new IHDUserAdmin.SearchListValidate());
                    // nCount is reused. From here on it holds the result of loading the user's
                    // details, and that value alone decides the return code below.
                    nCount = SearchListRule.GetUserInfo(strUserID, ref clsUserInfo);
                    IHDRoleOfUserInfo clsPriRoleOfUserInfo = new IHDRoleOfUserInfo();
                    // Only the user's primary role is loaded. After the ward adjustment below, it
                    // replaces clsUserInfo.clsRoleOfUserInfo. GetRolesOfUser and
                    // GetCurrentUserInfo apply the same adjustment to every role.
                    SearchListRule.GetPrimaryRole(strUserID, ref clsPriRoleOfUserInfo);
                    // A role with a null or empty department code is attached unchanged.
                    if (clsPriRoleOfUserInfo.strDeptCode != null && clsPriRoleOfUserInfo.strDeptCode != string.Empty)
                    {
                        // For a clinical department the ward is found in two steps. The department
                        // code is first mapped to a ward code, and that ward code is then searched
                        // in the department dictionary to get its name. Both ward fields are set
                        // only if both lookups return positive counts; otherwise they stay as
                        // loaded.
                        if (clsPriRoleOfUserInfo.eRoleClassID == IHDEnumRoleClass.ClinicalDepartment)
                        {
                            IHDConfigAdmin.BillRules.DeptVsWardRules DeptVsWardRules = new DataDeal.IHDConfigAdmin.BillRules.DeptVsWardRules(new DataDeal.IHDConfigAdmin.DeptVsWardDAO(session));
                            DeptVsWardRules.SetValidate(new DataDeal.IHDConfigAdmin.DeptVsWardValidate());
                            string strWardCode = string.Empty;
                            int nRet = DeptVsWardRules.GetWardCodeByDeptCode(clsPriRoleOfUserInfo.strDeptCode, ref strWardCode);
                            if (nRet > 0)
                            {
                                //获取科室名称
                                CIHDDictAdmin.DeptDictRules DeptDictRules = new DataDeal.CIHDDictAdmin.DeptDictRules(new DataDeal.CIHDDictAdmin.DeptDictDAO(session));
                                DeptDictRules.SetValidate(new DataDeal.CIHDDictAdmin.DeptDictValidate());
                                IHDDeptInfoQry DeptQry = new IHDDeptInfoQry();
                                DeptQry.strDeptCode = strWardCode;
                                IHDDeptInfoList lstDept = new IHDDeptInfoList();
                                nRet = DeptDictRules.SearchDeptList(DeptQry, ref lstDept);
                                if (nRet > 0)
                                {
                                    clsPriRoleOfUserInfo.strWardCode = strWardCode;
                                    // When the dictionary search returns several rows, the first
                                    // row's name is used.
                                    clsPriRoleOfUserInfo.strWardName = lstDept[0].strDeptName;
                                }
                            }
                        }
                        else if (clsPriRoleOfUserInfo.eRoleClassID == IHDEnumRoleClass.ClinicalWardDepartment)
                        {
                            // A role whose department is itself a ward has its code and name moved
                            // into the ward fields, and its department fields are cleared. For
                            // example, strDeptCode "W1" becomes strWardCode "W1" with strDeptCode
                            // null, and the name moves the same way.
                            clsPriRoleOfUserInfo.strWardCode = clsPriRoleOfUserInfo.strDeptCode;
                            clsPriRoleOfUserInfo.strDeptCode = null;
                            clsPriRoleOfUserInfo.strWardName = clsPriRoleOfUserInfo.strDeptName;
                            clsPriRoleOfUserInfo.strDeptName = null;
                        }
                    }
                    clsUserInfo.clsRoleOfUserInfo = clsPriRoleOfUserInfo;
                }

                // A return of 0 needs both the user-ID lookup and the detail load to report
                // positive counts. A user found with no details returns 1, even though the role
                // has been attached.
                if (nCount > 0)
                {
                    nReturn = 0;
                }
                StopSW("IHDComm.IHDWSUserAdmin.GetUserInfo");
                return nReturn;
            }
            catch (System.Exception objException)
            {
                AddErrorLog(objException);
                throw new System.Exception(objException.TargetSite.ToString(), objException);
            }
            finally
            {
                session.Disconnect();
            }
        }


        /// <summary>
        /// 获取当前用户被特别授权的应用模块【可调用clsWSSoapHeader.strUserID获取用户ID】
        /// </summary>
        /// <param name="clsListGrants">输出当前用户相关信息</param>
        public int GetUserAppGrants(string strUserID, ref IHDGrantsList clsListGrants)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                // Returns 0 when the rule reports at least one grant for strUserID, and 1
                // otherwise. The grants reach the caller only through clsListGrants.
                int nReturn = 1;

                IHDUserAdmin.SearchListDAO SearchListDAO = new DataDeal.IHDUserAdmin.SearchListDAO(session);
                IHDUserAdmin.SearchListRules SearchListRule = new DataDeal.IHDUserAdmin.SearchListRules(SearchListDAO);
                SearchListRule.SetValidate(new IHDUserAdmin.SearchListValidate());
                int nCount;
                nCount = SearchListRule.GetUserAppGrants(strUserID,
                                                            ref clsListGrants);
                if (nCount > 0)
                {
                    nReturn = 0;
                }

                StopSW("IHDComm.IHDWSUserAdmin.GetUserAppGrants");
                return nReturn;
            }
            catch (System.Exception objException)
            {
                AddErrorLog(objException);
                throw new System.Exception(objException.TargetSite.ToString(), objException);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 获取当前用户的所有角色信息【可调用clsWSSoapHeader.strUserID获取用户ID】
        /// </summary>
        /// <param name="clsListRoleOfUser">输出当前用户相关信息</param>
        public int GetRolesOfUser(ref IHDRoleOfUserInfoList clsListRoleOfUser)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                // The user ID is not a parameter here; it comes from clsWSSoapHeader. The return
                // code depends only on the role count.
                int nReturn = 1;

                IHDUserAdmin.SearchListDAO SearchListDAO = new DataDeal.IHDUserAdmin.SearchListDAO(session);
                IHDUserAdmin.SearchListRules SearchListRule = new DataDeal.IHDUserAdmin.SearchListRules(SearchListDAO);
                SearchListRule.SetValidate(new IHDUserAdmin.SearchListValidate());
                //临时解决方案，解决门诊病区名称问题
                IHDConfigAdmin.BillRules.DeptVsWardRules DeptVsWardRules = new DataDeal.IHDConfigAdmin.BillRules.DeptVsWardRules(new DataDeal.IHDConfigAdmin.DeptVsWardDAO(session));
                DeptVsWardRules.SetValidate(new DataDeal.IHDConfigAdmin.DeptVsWardValidate());
                //获取科室名称
                CIHDDictAdmin.DeptDictRules DeptDictRules = new DataDeal.CIHDDictAdmin.DeptDictRules(new DataDeal.CIHDDictAdmin.DeptDictDAO(session));
                DeptDictRules.SetValidate(new DataDeal.CIHDDictAdmin.DeptDictValidate());


                int nCount;
                nCount = SearchListRule.GetRolesOfUser(clsWSSoapHeader.strUserID,
                                                          ref clsListRoleOfUser);
                // Each role is adjusted in place by the same ward rules as in GetUserInfo, so the
                // list handed back holds the modified objects.
                foreach (IHDRoleOfUserInfo clsRoleOfUser in clsListRoleOfUser)
                {
                    if (clsRoleOfUser.strDeptCode != null && clsRoleOfUser.strDeptCode != string.Empty)
                    {
                        if (clsRoleOfUser.eRoleClassID == IHDEnumRoleClass.ClinicalDepartment)
                        {
                            string strWardCode = string.Empty;
                            int nRet = DeptVsWardRules.GetWardCodeByDeptCode(clsRoleOfUser.strDeptCode, ref strWardCode);
                            if (nRet > 0)
                            {
                                IHDDeptInfoQry DeptQry = new IHDDeptInfoQry();
                                DeptQry.strDeptCode = strWardCode;
                                IHDDeptInfoList lstDept = new IHDDeptInfoList();
                                nRet = DeptDictRules.SearchDeptList(DeptQry, ref lstDept);
                                if (nRet > 0)
                                {
                                    clsRoleOfUser.strWardCode = strWardCode;
                                    clsRoleOfUser.strWardName = lstDept[0].strDeptName;
                                }
                            }
                        }
                        else if (clsRoleOfUser.eRoleClassID == IHDEnumRoleClass.ClinicalWardDepartment)
                        {
                            clsRoleOfUser.strWardCode = clsRoleOfUser.strDeptCode;
                            clsRoleOfUser.strDeptCode = null;
                            clsRoleOfUser.strWardName = clsRoleOfUser.strDeptName;
                            clsRoleOfUser.strDeptName = null;
                        }
                    }
                }
                // Whether any ward lookup succeeded does not affect the return code; only the
                // count from GetRolesOfUser does.
                if (nCount > 0)
                {
                    nReturn = 0;
                }

                StopSW("IHDComm.IHDWSUserAdmin.GetRolesOfUser");
                return nReturn;
            }
            catch (System.Exception objException)
            {
                AddErrorLog(objException);
                throw new System.Exception(objException.TargetSite.ToString(), objException);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 一个人不管是担任一个角色还是担任多个角色，他所拥有的权利集合为该人在IHD中权利的集合,
        /// 获取当前用户的所有权限信息 【可调用clsWSSoapHeader.strUserID获取用户ID】
        /// </summary>
        /// <param name="clsListRight">输出当前用户相关信息</param>
        public int GetAllRightOfUser(ref IHDRightOfUserInfoList clsListRight)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nReturn = 1;

                IHDUserAdmin.SearchListDAO SearchListDAO = new DataDeal.IHDUserAdmin.SearchListDAO(session);
                IHDUserAdmin.SearchListRules SearchListRule = new DataDeal.IHDUserAdmin.SearchListRules(SearchListDAO);
                SearchListRule.SetValidate(new IHDUserAdmin.SearchListValidate());
                int nCount;
                // Reads the rights of the header's user. The return is 0 when the rule reports a
                // positive count and 1 when it reports none.
                nCount = SearchListRule.GetAllRightOfUser(clsWSSoapHeader.strUserID,
                                                             ref clsListRight);
                if (nCount > 0)
                {
                    nReturn = 0;
                }
                StopSW("IHDComm.IHDWSUserAdmin.GetAllRightOfUser");
                return nReturn;
            }
            catch (System.Exception objException)
            {
                AddErrorLog(objException);
                throw new System.Exception(objException.TargetSite.ToString(), objException);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 查询指定权限项目是否授权[可调用clsWSSoapHeader.strUserID获取用户ID]
        /// </summary>
        /// <param name="eRightID">权限项目ID</param>
        /// <param name="bEnabled">True表示已授权，False表示未授权</param>
        public int GetRightOfUser(IHDEnumRightItem eRightID, ref bool bEnabled)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                // Returns 0 whatever the rule reports, and bEnabled carries the answer. The rule's
                // own result is discarded.
                int nReturn = 0;

                IHDUserAdmin.SearchListDAO SearchListDAO = new DataDeal.IHDUserAdmin.SearchListDAO(session);
                IHDUserAdmin.SearchListRules SearchListRule = new DataDeal.IHDUserAdmin.SearchListRules(SearchListDAO);
                SearchListRule.SetValidate(new IHDUserAdmin.SearchListValidate());

                SearchListRule.GetRightOfUser(clsWSSoapHeader.strUserID,
                                                          eRightID,
                                                          ref bEnabled);
                StopSW("IHDComm.IHDWSUserAdmin.GetRightOfUser");
                return nReturn;
            }
            catch (System.Exception objException)
            {
                AddErrorLog(objException);
                throw new System.Exception(objException.TargetSite.ToString(), objException);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 获取当前客户机的信息[可调用clsWSSoapHeader.strComputerID获取计算机ID]
        /// </summary>
        /// <param name="clsComputerInfo">输出当前客户机信息</param>
        public int GetCurrentComputerInfo(ref IHDComputerInfo clsComputerInfo)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nReturn = 1;

                // These IHDUserAdmin computer rules look up a computer by the ID held in
                // clsWSSoapHeader. IsUserValid instead uses the IHDDBUserAgent computer rule to
                // match by identifiers.
                IHDUserAdmin.ComputerRules ComputerRules = new DataDeal.IHDUserAdmin.ComputerRules(new DataDeal.IHDUserAdmin.ComputerDAO(session));
                ComputerRules.SetValidate(new DataDeal.IHDUserAdmin.ComputerValidate());
                int nCount;
                nCount = ComputerRules.GetCurrentComputerInfo(clsWSSoapHeader.strComputerID, ref clsComputerInfo);

                if (nCount > 0)
                {
                    nReturn = 0;
                }
                StopSW("IHDComm.IHDWSUserAdmin.GetCurrentComputerInfo");
                return nReturn;
            }
            catch (System.Exception objException)
            {
                AddErrorLog(objException);
                throw new System.Exception(objException.TargetSite.ToString(), objException);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 验证签名的系统时间，签名时间源，返回用户电子证书信息
        /// </summary>
        /// <param name="strSignedData">电子签名数据</param>
        /// <param name="strVerifyData">返回的待验证的原文</param>
        /// <param name="lSessionNo">会话流水号</param>
        /// <returns></returns>
        public int VerifySignedData(string strSignedData, ref string strVerifyData, ref long lSessionNo)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                // Returns 0 on every path that does not throw, so failures reach the caller only
                // as exceptions.
                int nReturn = 0;

                CAServerAdapter.CAServerAdapter caAdapt = new CAServerAdapter.CAServerAdapter();
                // SrvHello is handed the signed data and fills strVerifyData and strLoginCode. The
                // login code is what gets stored for the later VerifyCode call.
                string strCASrvCert = string.Empty;
                string strLoginCode = string.Empty;

                //验证数字签名
                caAdapt.SrvHello(strSignedData, ref strVerifyData, ref strLoginCode, ref strCASrvCert);

                // A new session number is fetched from the serial-number rule and handed back
                // through lSessionNo, so the client can quote it when it calls VerifyCode.
                IHDDBUserAgent.UserSerialNumberDAO UserSerailNumberDAO = new DataDeal.IHDDBUserAgent.UserSerialNumberDAO(session);
                IHDDBUserAgent.UserSerialNumberRule UserSerialNumberRule = new DataDeal.IHDDBUserAgent.UserSerialNumberRule(UserSerailNumberDAO);
                UserSerialNumberRule.SetValidate(new DataDeal.IHDDBUserAgent.UserSerialNumberValidater());

                //保存会话数据到登录会话表
                UserSerialNumberRule.FetchNewSessionId(ref lSessionNo);

                // The session row pairs the new number with the login code from SrvHello.
                // VerifyCode later reads the row back by that number and compares a code against
                // it.
                IHDUserSession clsUserSession = new IHDUserSession();
                clsUserSession.lSessionId = lSessionNo;
                clsUserSession.strVerifyData = strLoginCode;
                IHDDBUserAgent.UserSessionDAO UserSessionDAO = new DataDeal.IHDDBUserAgent.UserSessionDAO(session);
                IHDDBUserAgent.UserSessionRule UserSessionRule = new DataDeal.IHDDBUserAgent.UserSessionRule(UserSessionDAO);
                UserSessionRule.SetValidate(new DataDeal.IHDDBUserAgent.UserSessionValidater());
                UserSessionRule.InsertUserSession(clsUserSession);
                StopSW("IHDComm.IHDWSUserAdmin.VerifySignedData");
                return nReturn;
            }
            catch (CAException objException)
            {
                // CA adapter exceptions are logged through AddCAErrorLog instead of the general
                // error log, then rethrown wrapped in the same way.
                AddCAErrorLog(objException);
                throw new System.Exception(objException.TargetSite.ToString(), objException);
            }
            catch (System.Exception objException)
            {
                AddErrorLog(objException);
                throw new System.Exception(objException.TargetSite.ToString(), objException);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 判断是否可以登录到系统
        /// </summary>
        /// <param name="lSessionNo">会话流水号</param>
        /// <param name="strVerifyCode">验证码</param>
        /// <returns></returns>
        public int VerifyCode(long lSessionNo, string strVerifyCode, bool bCAValid)
        {
            // The session is needed only for the session-table rule. That rule is built even when
            // bCAValid is false and nothing is read.
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                IHDDBUserAgent.UserSessionDAO UserSessionDAO = new DataDeal.IHDDBUserAgent.UserSessionDAO(session);
                IHDDBUserAgent.UserSessionRule UserSessionRule = new DataDeal.IHDDBUserAgent.UserSessionRule(UserSessionDAO);
                UserSessionRule.SetValidate(new DataDeal.IHDDBUserAgent.UserSessionValidater());

                ClientInfo objClientInfo = new ClientInfo();
                string strClientIP = objClientInfo.IP;

                // When bCAValid is false, no check is made and the method returns 0. Any stored
                // session row is left in place.
                if (bCAValid)
                {
                    // An empty code is rejected before any database read.
                    if (string.IsNullOrEmpty(strVerifyCode))
                    {
                        throw new System.Exception("strVerifyCode不允许为空");
                    }

                    IHDUserSession clsUserSession = new IHDUserSession();
                    // Loads the row that VerifySignedData stored under lSessionNo. A row whose
                    // stored code is empty is reported as an error that names the session number.
                    UserSessionRule.GetUserSession(lSessionNo, ref clsUserSession);

                    if (String.IsNullOrEmpty(clsUserSession.strVerifyData))
                    {
                        throw new System.Exception(lSessionNo.ToString() + "会话的验证码为空");
                    }

                    // Nothing returned by SrvAuth is inspected here, so reaching the delete below
                    // depends only on SrvAuth not throwing.
                    CAServerAdapter.CAServerAdapter caAdapt = new CAServerAdapter.CAServerAdapter();
                    string strIPValue = String.Empty;

                    //验证验证码是否是服务器发送的待验证码
                    caAdapt.SrvAuth(strVerifyCode, clsUserSession.strVerifyData, ref strIPValue);

                    // The row is deleted once the check passes, so a verified session number
                    // cannot be checked against the same stored code again.
                    UserSessionRule.DeleteUserSession(lSessionNo);
                }
                StopSW("IHDComm.IHDWSUserAdmin.VerifyCode");
                return 0;
            }
            catch (CAException objException)
            {
                AddCAErrorLog(objException);
                throw new System.Exception(objException.TargetSite.ToString(), objException);
            }
            catch (System.Exception objException)
            {
                AddErrorLog(objException);
                throw new System.Exception(objException.TargetSite.ToString(), objException);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 核实签名数据的合法性
        /// </summary>
        /// <param name="strSignedData">待验证信息</param>
        /// <param name="strData">签名源</param>
        /// <param name="nLenData">签名源长度</param>
        /// <param name="strCert">证书</param>
        /// <param name="strErr">错误信息</param>
        /// <returns>合法性验证结果</returns>

        public int VerifySignedDataForEMR(string strSignedData, string strData, int nLenData, string strCert, ref string strErr)
        {
            // Needs no database, so no session is opened and there is no finally block.
            try
            {
                StartSW();
                int nReturn;
                // The adapter's return value and strErr are passed straight back to the caller.
                CAServerAdapter.CAServerAdapter caAdapt = new CAServerAdapter.CAServerAdapter();
                //验证数字签名
                nReturn = caAdapt.VerifySignData(strSignedData, strData, nLenData, strCert, ref strErr);
                StopSW("IHDComm.IHDWSUserAdmin.VerifyCode");
                return nReturn;
            }
            catch (CAException objException)
            {
                AddCAErrorLog(objException);
                throw new System.Exception(objException.TargetSite.ToString(), objException);
            }
            catch (System.Exception objException)
            {
                AddErrorLog(objException);
                throw new System.Exception(objException.TargetSite.ToString(), objException);
            }
        }

        /// <summary>
        /// 获取当前用户所有信息,一次调用函数就获得系统所需所有用户信息 【可调用clsWSSoapHeader.strUserID获取用户ID】
        /// </summary>
        public int GetCurrentUserInfo(ref IHDCurrentUserInfo clsCurrentUserInfo)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();

            try
            {
                // Starts at 0 and becomes 1 only when the user has no roles. The user, computer
                // and rights sections never change it.
                int nReturn = 0;
                StartSW();


                IHDUserAdmin.SearchListDAO SearchListDAO = new DataDeal.IHDUserAdmin.SearchListDAO(session);
                IHDUserAdmin.SearchListRules SearchListRule = new DataDeal.IHDUserAdmin.SearchListRules(SearchListDAO);
                SearchListRule.SetValidate(new IHDUserAdmin.SearchListValidate());

                IHDUserAdmin.ComputerRules ComputerRules = new DataDeal.IHDUserAdmin.ComputerRules(new DataDeal.IHDUserAdmin.ComputerDAO(session));
                ComputerRules.SetValidate(new DataDeal.IHDUserAdmin.ComputerValidate());

                // User details, computer, roles and rights are each loaded by a separate rule
                // call. Those calls' return values are ignored; only the role list's Count affects
                // the result.
                IHDUserInfo clsUserInfo = new IHDUserInfo();
                SearchListRule.GetUserInfo(clsWSSoapHeader.strUserID,
                                                       ref clsUserInfo);
                // The user ID is copied from the header, not from the loaded details. The name
                // comes from the details.
                clsCurrentUserInfo.strUserID = clsWSSoapHeader.strUserID;
                clsCurrentUserInfo.strUserName = clsUserInfo.strUserName;

                IHDComputerInfo clsComputerInfo = new IHDComputerInfo();
                // Besides being returned, this record's ePosition decides which role becomes the
                // current login role below.
                ComputerRules.GetCurrentComputerInfo(clsWSSoapHeader.strComputerID, ref clsComputerInfo);
                clsCurrentUserInfo.clsComputerInfo = clsComputerInfo;
                IHDConfigAdmin.BillRules.DeptVsWardRules DeptVsWardRules = new DataDeal.IHDConfigAdmin.BillRules.DeptVsWardRules(new DataDeal.IHDConfigAdmin.DeptVsWardDAO(session));
                DeptVsWardRules.SetValidate(new DataDeal.IHDConfigAdmin.DeptVsWardValidate());
                //获取科室名称
                CIHDDictAdmin.DeptDictRules DeptDictRules = new DataDeal.CIHDDictAdmin.DeptDictRules(new DataDeal.CIHDDictAdmin.DeptDictDAO(session));
                DeptDictRules.SetValidate(new DataDeal.CIHDDictAdmin.DeptDictValidate());
                IHDRoleOfUserInfoList clsListRoleOfUser = new IHDRoleOfUserInfoList();
                int nCount = SearchListRule.GetRolesOfUser(clsWSSoapHeader.strUserID,
                                                              ref clsListRoleOfUser);
                // The same in-place ward adjustment as in GetRolesOfUser, applied before any role
                // is chosen.
                foreach (IHDRoleOfUserInfo clsRoleOfUser in clsListRoleOfUser)
                {
                    if (!String.IsNullOrEmpty(clsRoleOfUser.strDeptCode))
                    {
                        if (clsRoleOfUser.eRoleClassID == IHDEnumRoleClass.ClinicalDepartment)
                        {
                            string strWardCode = string.Empty;
                            int nRet = DeptVsWardRules.GetWardCodeByDeptCode(clsRoleOfUser.strDeptCode, ref strWardCode);
                            if (nRet > 0)
                            {
                                IHDDeptInfoQry DeptQry = new IHDDeptInfoQry();
                                DeptQry.strDeptCode = strWardCode;
                                IHDDeptInfoList lstDept = new IHDDeptInfoList();
                                nRet = DeptDictRules.SearchDeptList(DeptQry, ref lstDept);
                                if (nRet > 0)
                                {
                                    clsRoleOfUser.strWardCode = strWardCode;
                                    clsRoleOfUser.strWardName = lstDept[0].strDeptName;
                                }
                            }
                        }
                        else if (clsRoleOfUser.eRoleClassID == IHDEnumRoleClass.ClinicalWardDepartment)
                        {
                            clsRoleOfUser.strWardCode = clsRoleOfUser.strDeptCode;
                            clsRoleOfUser.strDeptCode = null;
                            clsRoleOfUser.strWardName = clsRoleOfUser.strDeptName;
                            clsRoleOfUser.strDeptName = null;
                        }
                    }
                }
                clsCurrentUserInfo.clsListRoleOfUser = clsListRoleOfUser;


                IHDRightOfUserInfoList clsListRight = new IHDRightOfUserInfoList();
                SearchListRule.GetAllRightOfUser(clsWSSoapHeader.strUserID,
                                                             ref clsListRight);
                clsCurrentUserInfo.clsListRight = clsListRight;

                // Chooses clsCruuentLoginRole. A single role is used as it is, and with several
                // roles the computer's position decides. With no roles the return becomes 1 and no
                // login role is set here.
                if (clsListRoleOfUser.Count == 1)
                {
                    clsCurrentUserInfo.clsCruuentLoginRole = clsListRoleOfUser[0];
                }
                else if (clsListRoleOfUser.Count > 1)
                {
                    //如果角色的优先级过高，则挑选优先级高的角色
                    int nMaxPri = clsListRoleOfUser.Count + 1;
                    // nMaxPri starts at the role count plus one and drops to each accepted
                    // priority, so smaller nPriority values win. For example, with three roles of
                    // priorities 5, 2 and 3 and none of the preferred class, the limit starts at
                    // 4. The priority-5 role fails, the priority-2 role is taken, and the
                    // priority-3 role is not below 2.
                    if (clsComputerInfo.ePosition != null)
                    {
                        if (clsComputerInfo.ePosition == IHDEnumPosition.Clinical)
                        {
                            foreach (IHDRoleOfUserInfo clsRoleOfUserInfo in clsListRoleOfUser)
                            {
                                // On a Clinical computer, the first Nurse or Scribe role in list
                                // order wins outright and stops the scan, replacing any role
                                // already picked by priority.
                                if (clsRoleOfUserInfo.eRoleClassID == IHDEnumRoleClass.Nurse || clsRoleOfUserInfo.eRoleClassID == IHDEnumRoleClass.Scribe)
                                {
                                    clsCurrentUserInfo.clsCruuentLoginRole = clsRoleOfUserInfo;
                                    break;
                                }
                                else
                                {
                                    // Roles with no priority are skipped. If no role qualifies and
                                    // none is of a preferred class, clsCruuentLoginRole keeps the
                                    // value it had on entry.
                                    if (clsRoleOfUserInfo.nPriority != null && clsRoleOfUserInfo.nPriority < nMaxPri)
                                    {
                                        clsCurrentUserInfo.clsCruuentLoginRole = clsRoleOfUserInfo;
                                        nMaxPri = (int)clsRoleOfUserInfo.nPriority;
                                    }
                                }
                            }
                        }
                        else if (clsComputerInfo.ePosition == IHDEnumPosition.Medical)
                        {
                            foreach (IHDRoleOfUserInfo clsRoleOfUserInfo in clsListRoleOfUser)
                            {
                                // On a Medical computer, a clinical department or clinical ward
                                // role is preferred in the same way, with the same priority scan
                                // as the fallback.
                                if (clsRoleOfUserInfo.eRoleClassID == IHDEnumRoleClass.ClinicalDepartment || clsRoleOfUserInfo.eRoleClassID == IHDEnumRoleClass.ClinicalWardDepartment)
                                {
                                    clsCurrentUserInfo.clsCruuentLoginRole = clsRoleOfUserInfo;
                                    break;
                                }
                                else
                                {
                                    if (clsRoleOfUserInfo.nPriority != null && clsRoleOfUserInfo.nPriority < nMaxPri)
                                    {
                                        clsCurrentUserInfo.clsCruuentLoginRole = clsRoleOfUserInfo;
                                        nMaxPri = (int)clsRoleOfUserInfo.nPriority;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Any other position falls back to the first role in the list.
                            clsCurrentUserInfo.clsCruuentLoginRole = clsListRoleOfUser[0];
                        }
                    }
                    else
                    {
                        // A computer with no recorded position also falls back to the first role.
                        clsCurrentUserInfo.clsCruuentLoginRole = clsListRoleOfUser[0];
                    }

                }
                else
                {
                    nReturn = 1;
                }
                StopSW("IHDComm.IHDWSUserAdmin.GetCurrentUserInfo");
                return nReturn;
            }
            catch (System.Exception objException)
            {
                AddErrorLog(objException);
                throw new System.Exception(objException.TargetSite.ToString(), objException);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 查询指定科室下的所有用户
        /// </summary>
        /// <param name="strDeptCode">科室代码</param>
        /// <param name="ListstrName">输出医师姓名列表</param>

        public int GetUserByDept(string strDeptCode, ref List<string> ListstrName)
        {
            // Uses the IHDUserAdmin users rules, unlike GetUserInfo, which uses the IHDDBUserAgent
            // ones.
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nReturn = 1;

                IHDUserAdmin.UsersDAO UsersDAO = new IHDUserAdmin.UsersDAO(session);
                IHDUserAdmin.UsersRules UsersRule = new IHDUserAdmin.UsersRules(UsersDAO);
                UsersRule.SetValidate(new IHDUserAdmin.UsersValidate());
                int nCount;
                // The names come back through ListstrName. The return is 0 when the rule reports a
                // positive count for strDeptCode, and 1 otherwise.
                nCount = UsersRule.GetUserByDept(strDeptCode,
                                                          ref ListstrName);
                if (nCount > 0)
                {
                    nReturn = 0;
                }
                StopSW("IHDComm.IHDWSUserAdmin.GetUserByDept");
                return nReturn;
            }
            catch (System.Exception objException)
            {
                AddErrorLog(objException);
                throw new System.Exception(objException.TargetSite.ToString(), objException);
            }
            finally
            {
                session.Disconnect();
            }
        }
    }
}
