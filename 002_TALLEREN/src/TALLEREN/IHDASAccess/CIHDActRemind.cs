/*
 * Client-side wrapper around the reminder WCF service, following the same pattern as the activity
 * index wrapper. Each operation creates a new ActRemindServiceClient, validates what it requires,
 * and tries the call up to Config.nConnectCount times. The inherited AgainConnect decides between
 * a retry on a fresh channel and an immediate CIHDWSException. Results are the service's status
 * codes, and lists passed by ref carry back what the service returns. The current channel is
 * released in finally through DisconnectWcf.
 */
using System;
using TALLEREN.DataModel;
using System.ServiceModel;
using TALLEREN.ActCommon.ActLog;
using TALLEREN.IHDASAccess;

namespace TALLEREN.IHDASAccess
{
    ///<summary>
    ///活动提醒服务WCF客户端访问类
    ///</summary>
    public class CIHDActRemind : CIHDActBase
    {
        /// <summary>
        /// 创建WCF客户端通道的实例
        /// </summary>
        /// <returns></returns>
        private ActRemindServiceClient GetInstance()
        {
            // A fresh proxy is created per call and per retry, so no channel is shared between
            // operations.
            return new ActRemindServiceClient();
        }
        /// <summary>
        /// 根据条件删除提醒信息
        /// </summary>
        /// <param name="clsDeleteRemind">删除提醒信息</param>
        /// <returns>操作结果状态 0：成功 1：失败</returns>
        public int DeleteRemind(IHDDeleteRemind clsDeleteRemind)
        {
            // Returned unchanged if ConnectCount is 0 or less, because the call is then never
            // made.
            int nRet = 1;
            ActRemindServiceClient client = GetInstance();
            try
            {
                // There is no null check, so clsDeleteRemind goes to the service as given.
                for (int i = 0; i < Config.nConnectCount; i++)
                {
                    try
                    {
                        nRet = client.DeleteRemind(clsDeleteRemind);
                        break;
                    }
                    catch (Exception ex)
                    {
                        // AgainConnect returns only for transient errors on attempts before the
                        // last. The failed proxy is then aborted and replaced before the next
                        // pass.
                        AgainConnect(ex, i);
                        client.Abort();
                        client = GetInstance();
                    }
                }
                return nRet;
            }
            catch (Exception ex)
            {
                // Every error, including a final transient one, is handed to AddErrorLog and
                // rethrown as CIHDWSException with the original message only.
                AddErrorLog(ex);
                throw new CIHDWSException(ex.Message);
            }
            finally 
            {
                DisconnectWcf(client);
            }
        }
        /// <summary>
        /// 根据病历活动索引号查询提醒信息
        /// </summary>
        /// <param name="clsRemindQry">提醒查询信息</param>
        /// <param name="clsListRemind">提醒列表</param>
        /// <returns>操作结果状态 0：成功 1：失败</returns>
        public int SearchRemind(IHDRemindQry clsRemindQry, ref IHDRemindList clsListRemind)
        {
            int nRet = 1;
            ActRemindServiceClient client = GetInstance();
            try
            {
                for (int i = 0; i < Config.nConnectCount; i++)
                {
                    try
                    {
                        // The query is sent as is, and the found reminders replace clsListRemind
                        // through ref.
                        nRet = client.SearchRemind(clsRemindQry, ref clsListRemind);
                        break;
                    }
                    catch (Exception ex)
                    {
                        AgainConnect(ex, i);
                        client.Abort();
                        client = GetInstance();
                    }
                }
                return nRet;
            }
            catch (Exception ex)
            {
                AddErrorLog(ex);
                throw new CIHDWSException(ex.Message);
            }
            finally
            {
                DisconnectWcf(client);
            }
        }
        /// <summary>
        /// 插入提醒
        /// </summary>
        /// <param name="clsListRemind">相关提醒的列表</param>
        /// <returns>操作结果状态 0：成功 1：失败</returns>
        public int InsertRemind(ref IHDRemindList clsListRemind)
        {
            int nRet = 1;
            ActRemindServiceClient client = GetInstance();
            try
            {
                // Checked inside the try, so this exception is caught below and rethrown as a new
                // CIHDWSException with the same text.
                if (clsListRemind == null)
                {
                    throw new CIHDWSException("clsListRemind不允许为NULL");
                }
                for (int i = 0; i < Config.nConnectCount; i++)
                {
                    try
                    {
                        // Passed by ref, so the caller's list is replaced with the one the service
                        // returns, which may differ from what was sent.
                        nRet = client.InsertRemind(ref  clsListRemind);
                        break;
                    }
                    catch (Exception ex)
                    {
                        AgainConnect(ex, i);
                        client.Abort();
                        client = GetInstance();
                    }
                }
                return nRet;
            }
            catch (Exception ex)
            {
                AddErrorLog(ex);
                throw new CIHDWSException(ex.Message);
            }
            finally
            {
                DisconnectWcf(client);
            }
        }
        /// <summary>
        /// 修改提醒
        /// </summary>
        /// <param name="clsListRemind">相关提醒的列表</param>
        /// <returns>操作结果状态 0：成功 1：失败</returns>
        public int UpdateRemind(IHDRemindList clsListRemind)
        {
            int nRet = 1;
            ActRemindServiceClient client = GetInstance();
            try
            {
                // The list is required, and a null list ends the call before any request is made.
                if (clsListRemind == null)
                {
                    throw new CIHDWSException("clsListRemind不允许为NULL");
                }
                for (int i = 0; i < Config.nConnectCount; i++)
                {
                    try
                    {
                        // Passed by value, so any changes the service makes to the list are not
                        // returned to the caller.
                        nRet = client.UpdateRemind(clsListRemind);
                        break;
                    }
                    catch (Exception ex)
                    {
                        AgainConnect(ex, i);
                        client.Abort();
                        client = GetInstance();
                    }
                }
                return nRet;
            }
            catch (Exception ex)
            {
                AddErrorLog(ex);
                throw new CIHDWSException(ex.Message);
            }
            finally
            {
                DisconnectWcf(client);
            }
        }
        /// <summary>
        /// 保存提醒信息，包括插入，修改和删除操作
        /// </summary>
        /// <param name="clsListInsertRemind">插入提醒列表</param>
        /// <param name="clsListUpdateRemind">修改提醒列表</param>
        /// <param name="clsListDeleteRemind">删除提醒列表</param>
        /// <returns>操作结果状态 0：成功 1：失败</returns>
        public int SaveRemindInfo(ref IHDRemindList clsListInsertRemind, IHDRemindList clsListUpdateRemind, IHDDeleteRemindList clsListDeleteRemind)
        {
            int nRet = 1;
            ActRemindServiceClient client = GetInstance();
            try
            {
                // Only the case where all three lists are null is rejected. For example, a null
                // insert list with a non-null delete list is sent to the service unchanged.
                if (clsListInsertRemind==null
                    && clsListUpdateRemind==null
                    && clsListDeleteRemind==null)
                {
                    throw new CIHDWSException("不允许同时NULL");
                }
                for (int i = 0; i < Config.nConnectCount; i++)
                {
                    try
                    {
                        // Insert reminders come back through ref, while the update and delete
                        // lists are only sent.
                        nRet = client.SaveRemindInfo(ref clsListInsertRemind, clsListUpdateRemind, clsListDeleteRemind);
                        break;
                    }
                    catch (Exception ex)
                    {
                        AgainConnect(ex, i);
                        client.Abort();
                        client = GetInstance();
                    }
                }
                // The status from the successful attempt, or 1 if no attempt ran.
                return nRet;
            }
            catch (Exception ex)
            {
                AddErrorLog(ex);
                throw new CIHDWSException(ex.Message);
            }
            finally
            {
                DisconnectWcf(client);
            }
        }
    }
}
