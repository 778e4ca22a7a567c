// <summary>TALLEREN.Service</summary>
// <remarks>TALLEREN.Service是与自动病历系统主界面及模版介面表格处理界面 进行交互的WCF契约实现者 </remarks>
#region using

using System;
using System.ServiceModel;
using TALLEREN.DataModel;
using NHibernate;
using TALLEREN.IService;
using CAServerAdapter;
using DataDeal;
using DataDeal.IHDSystemPolicy;
using ModelMapping;
using TALLEREN.IHDASAccess;

#endregion

namespace TALLEREN.Service
{
    /// <summary>
    /// Serves system-policy settings over an NHibernate session. Every method follows the same
    /// path: open a session, build a SystemPolicyDAO and a SystemPolicyValidater, hand both to a
    /// SystemPolicyRule, and call one rule getter that writes the setting into the caller's ref
    /// argument. The rule's int result is then turned into the service code. StartSW, StopSW and
    /// AddErrorLog come from the IHDWSBase base class.
    /// </summary>
    public class SystemPolicyService : IHDWSBase, ISystemPolicyService
    {
        /// <summary>
        /// 获取医生切换科室开关
        /// </summary>
        /// <param name="bEnabled">医生切换科室开关</param>
        /// <returns>执行结果：0成功，1失败</returns>
        public int GetDoctorAcrossDeptSwitch(ref bool bEnabled)
        {
            // The session is taken before the try, so the finally block can always disconnect it.
            // If GetISession itself throws, there is no session to release and AddErrorLog is not
            // reached.
            ISession session = NHibernateDatabaseFactory.GetISession();

            try
            {
                // StartSW is paired with the StopSW call just before the return. On the exception
                // path StopSW is skipped, so only successful calls reach it.
                StartSW();
                // rtn starts as the failure code 1, and only a positive rule result switches it to
                // 0. For example, a rule result of 0 or -1 leaves rtn at 1, and a result of 1 or 3
                // gives 0.
                int rtn = 1;

                // A new DAO, validator and rule are built on every call, and all of them work over
                // this call's session only. No policy object is kept between requests.
                ISystemPolicyDAO clsSystemPolicyDAO = new SystemPolicyDAO(session);
                ISystemPolicyValidater clsSystemPolicyValidater = new SystemPolicyValidater();
                ISystemPolicyRule clsSystemPolicyRule = new SystemPolicyRule(clsSystemPolicyDAO, clsSystemPolicyValidater);

                // bEnabled is passed by ref. Whatever value the rule leaves in it reaches the
                // caller even when the method returns 1, so callers should read it only after
                // checking for 0.
                int nDoctorDeptSwitch = clsSystemPolicyRule.GetDoctorDeptSwitch(ref bEnabled);

                if (nDoctorDeptSwitch > 0)
                {
                    rtn = 0;
                }

                StopSW("IHDComm.IHDWSSystemPolicy.GetDoctorDeptSwitch");
                return rtn;
            }
            catch (Exception e)
            {
                // The error is logged first. Then a new Exception is thrown whose message is the
                // failing method's TargetSite text, and the original exception is kept as
                // InnerException for the caller.
                AddErrorLog(e);
                throw new Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                // Runs on both the return path and the throw path. It releases the session's
                // database connection after each request.
                session.Disconnect();
            }
        }

        /// <summary>
        /// 获取护士切换病区开关
        /// </summary>
        /// <param name="bEnabled">护士切换病区开关</param>
        /// <returns>执行结果：0成功，1失败</returns>
        public int GetNurseAcrossWardSwitch(ref bool bEnabled)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();

            try
            {
                StartSW();
                int rtn = 1;

                ISystemPolicyDAO clsSystemPolicyDAO = new SystemPolicyDAO(session);
                ISystemPolicyValidater clsSystemPolicyValidater = new SystemPolicyValidater();
                ISystemPolicyRule clsSystemPolicyRule = new SystemPolicyRule(clsSystemPolicyDAO, clsSystemPolicyValidater);

                // Same flow as the doctor switch, but the rule reads the nurse ward switch. Its
                // value comes back through bEnabled.
                int nNurseWardSwitch = clsSystemPolicyRule.GetNurseWardSwitch(ref bEnabled);

                if (nNurseWardSwitch > 0)
                {
                    rtn = 0;
                }

                StopSW("IHDComm.IHDWSSystemPolicy.GetNurseAcrossWardSwitch");
                return rtn;
            }
            catch (Exception e)
            {
                AddErrorLog(e);
                throw new Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 获取异地就医开关
        /// </summary>
        /// <param name="bEnabled">异地就医开关</param>
        /// <returns>执行结果：0成功，1失败</returns>
        public int GetRemoteMedicalOperationSwitch(ref bool bEnabled)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();

            try
            {
                StartSW();
                int rtn = 1;

                ISystemPolicyDAO clsSystemPolicyDAO = new SystemPolicyDAO(session);
                ISystemPolicyValidater clsSystemPolicyValidater = new SystemPolicyValidater();
                ISystemPolicyRule clsSystemPolicyRule = new SystemPolicyRule(clsSystemPolicyDAO, clsSystemPolicyValidater);

                // The rule method is GetOtherPlaceTreatSwitch, even though this service method is
                // GetRemoteMedicalOperationSwitch. A maintainer tracing the call must look for
                // that name in the rule.
                int nOtherPlaceTreatSwitch = clsSystemPolicyRule.GetOtherPlaceTreatSwitch(ref bEnabled);

                if (nOtherPlaceTreatSwitch > 0)
                {
                    rtn = 0;
                }

                StopSW("IHDComm.IHDWSSystemPolicy.GetRemoteMedicalOperationSwitch");
                return rtn;
            }
            catch (Exception e)
            {
                AddErrorLog(e);
                throw new Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 获取保存打勾开关
        /// </summary>
        /// <param name="clsListSaveMarkMode">保存打勾开关</param>
        /// <returns>执行结果：0成功，1失败</returns>
        public int GetSaveMarkSwitch(ref IHDEnumSaveMarkModeList clsListSaveMarkMode)
        {
            // Each of these methods opens and disconnects its own session. Calling several policy
            // getters in a row therefore costs one session round per getter.
            ISession session = NHibernateDatabaseFactory.GetISession();

            try
            {
                StartSW();
                int rtn = 1;

                ISystemPolicyDAO clsSystemPolicyDAO = new SystemPolicyDAO(session);
                ISystemPolicyValidater clsSystemPolicyValidater = new SystemPolicyValidater();
                ISystemPolicyRule clsSystemPolicyRule = new SystemPolicyRule(clsSystemPolicyDAO, clsSystemPolicyValidater);

                // The result here is a list object, not a flag. The rule fills clsListSaveMarkMode
                // by ref, and any list the caller passed in may be replaced or filled by the rule.
                int nSaveMarkSwitch = clsSystemPolicyRule.GetSaveMarkSwitch(ref clsListSaveMarkMode);

                if (nSaveMarkSwitch > 0)
                {
                    rtn = 0;
                }

                StopSW("IHDComm.IHDWSSystemPolicy.GetSaveMarkSwitch");
                return rtn;
            }
            catch (Exception e)
            {
                AddErrorLog(e);
                throw new Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 获取终端验证模式
        /// </summary>
        /// <param name="clsValidateMode">终端验证模式</param>
        /// <returns>执行结果：0成功，1失败</returns>
        public int GetComputerValidateMode(ref IHDEnumComputerValidList clsValidateMode)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();

            try
            {
                StartSW();
                int rtn = 1;

                ISystemPolicyDAO clsSystemPolicyDAO = new SystemPolicyDAO(session);
                ISystemPolicyValidater clsSystemPolicyValidater = new SystemPolicyValidater();
                ISystemPolicyRule clsSystemPolicyRule = new SystemPolicyRule(clsSystemPolicyDAO, clsSystemPolicyValidater);

                // The validate mode is returned by ref as an IHDEnumComputerValidList, and the
                // rule's int result only decides between 0 and 1.
                int nComputerValidateMode = clsSystemPolicyRule.GetComputerValidateMode(ref clsValidateMode);

                if (nComputerValidateMode > 0)
                {
                    rtn = 0;
                }

                StopSW("IHDComm.IHDWSSystemPolicy.GetComputerValidateMode");
                return rtn;
            }
            catch (Exception e)
            {
                AddErrorLog(e);
                throw new Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 获取IP位置限制开关
        /// </summary>
        /// <param name="bEnabled">IP位置限制开关</param>
        /// <returns>执行结果：0成功，1失败</returns>
        public int GetComputerPositionRestrictSwitch(ref bool bEnabled)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();

            try
            {
                StartSW();
                int rtn = 1;

                ISystemPolicyDAO clsSystemPolicyDAO = new SystemPolicyDAO(session);
                ISystemPolicyValidater clsSystemPolicyValidater = new SystemPolicyValidater();
                ISystemPolicyRule clsSystemPolicyRule = new SystemPolicyRule(clsSystemPolicyDAO, clsSystemPolicyValidater);

                // Reads the IP position restriction switch into bEnabled. The handling of the rule
                // result matches the other boolean switches.
                int nComputerPositionRestrictSwitch = clsSystemPolicyRule.GetComputerPositionRestrictSwitch(ref bEnabled);

                if (nComputerPositionRestrictSwitch > 0)
                {
                    rtn = 0;
                }

                StopSW("IHDComm.IHDWSSystemPolicy.GetComputerPositionRestrictSwitch");
                return rtn;
            }
            catch (Exception e)
            {
                AddErrorLog(e);
                throw new Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 获取用户验证模式
        /// </summary>
        /// <param name="clsValidateMode">用户验证模式</param>
        /// <returns>执行结果：0成功，1失败</returns>
        public int GetUserValidateMode(ref IHDEnumUserValidMode clsValidateMode)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();

            try
            {
                StartSW();
                int rtn = 1;

                ISystemPolicyDAO clsSystemPolicyDAO = new SystemPolicyDAO(session);
                ISystemPolicyValidater clsSystemPolicyValidater = new SystemPolicyValidater();
                ISystemPolicyRule clsSystemPolicyRule = new SystemPolicyRule(clsSystemPolicyDAO, clsSystemPolicyValidater);

                // The rule method is named GetUserValidMode. The same name is used in the StopSW
                // label below, while the service method is GetUserValidateMode.
                int nUserValidateMode = clsSystemPolicyRule.GetUserValidMode(ref clsValidateMode);

                if (nUserValidateMode > 0)
                {
                    rtn = 0;
                }

                StopSW("IHDComm.IHDWSSystemPolicy.GetUserValidMode");
                return rtn;
            }
            catch (Exception e)
            {
                AddErrorLog(e);
                throw new Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                session.Disconnect();
            }
        }
                
        /// <summary>
        /// 获取实时同步时间间隔
        /// </summary>
        /// <param name="nActTempInterval">实时同步时间间隔</param>
        /// <returns>执行结果：0成功，1失败</returns>
        public int GetActTempInterval(ref int nActTempInterval)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();

            try
            {
                StartSW();
                int rtn = 1;

                ISystemPolicyDAO clsSystemPolicyDAO = new SystemPolicyDAO(session);
                ISystemPolicyValidater clsSystemPolicyValidater = new SystemPolicyValidater();
                ISystemPolicyRule clsSystemPolicyRule = new SystemPolicyRule(clsSystemPolicyDAO, clsSystemPolicyValidater);

                // The interval is written into the ref parameter; nActTempIntervalCount only holds the
                // rule's status.
                int nActTempIntervalCount = clsSystemPolicyRule.GetActTempInterval(ref nActTempInterval);

                // A result of 0, meaning nothing was found, maps to 1 in the same way as a
                // negative status.
                if (nActTempIntervalCount > 0)
                {
                    rtn = 0;
                }

                StopSW("IHDComm.IHDWSSystemPolicy.GetActTempInterval");
                return rtn;
            }
            catch (Exception e)
            {
                AddErrorLog(e);
                throw new Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 获取实时备份时间间隔
        /// </summary>
        /// <param name="nActBackupInterval">实时备份时间间隔</param>
        /// <returns>执行结果：0成功，1失败</returns>
        public int GetActBackupInterval(ref int nActBackupInterval)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();

            try
            {
                StartSW();
                int rtn = 1;

                ISystemPolicyDAO clsSystemPolicyDAO = new SystemPolicyDAO(session);
                ISystemPolicyValidater clsSystemPolicyValidater = new SystemPolicyValidater();
                ISystemPolicyRule clsSystemPolicyRule = new SystemPolicyRule(clsSystemPolicyDAO, clsSystemPolicyValidater);

                // The backup interval comes back in nActBackupInterval; nActBackupIntervalCount only
                // holds the rule's status.
                int nActBackupIntervalCount = clsSystemPolicyRule.GetActBackupInterval(ref nActBackupInterval);

                if (nActBackupIntervalCount > 0)
                {
                    rtn = 0;
                }

                // This StopSW label is the same text as the one used by GetActTempInterval.
                // Timings for the two calls are reported under one name.
                StopSW("IHDComm.IHDWSSystemPolicy.GetActTempInterval");
                return rtn;
            }
            catch (Exception e)
            {
                AddErrorLog(e);
                throw new Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 获取后台线程休眠时间
        /// </summary>
        /// <param name="nThreadSleepTime">后台线程休眠时间</param>
        /// <returns>执行结果：0成功，1失败</returns>
        public int GetThreadSleepTime(ref int nThreadSleepTime)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();

            try
            {
                StartSW();
                int rtn = 1;

                ISystemPolicyDAO clsSystemPolicyDAO = new SystemPolicyDAO(session);
                ISystemPolicyValidater clsSystemPolicyValidater = new SystemPolicyValidater();
                ISystemPolicyRule clsSystemPolicyRule = new SystemPolicyRule(clsSystemPolicyDAO, clsSystemPolicyValidater);

                // The sleep time is written into nThreadSleepTime by ref, and
                // nThreadSleepTimeCount carries only the rule's status.
                int nThreadSleepTimeCount = clsSystemPolicyRule.GetThreadSleepTime(ref nThreadSleepTime);

                if (nThreadSleepTimeCount > 0)
                {
                    rtn = 0;
                }

                // This also reuses the GetActTempInterval label for StopSW.
                StopSW("IHDComm.IHDWSSystemPolicy.GetActTempInterval");
                return rtn;
            }
            catch (Exception e)
            {
                AddErrorLog(e);
                throw new Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                session.Disconnect();
            }
        }

        
    }
}
