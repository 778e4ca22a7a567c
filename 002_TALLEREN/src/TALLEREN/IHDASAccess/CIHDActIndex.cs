/*
 * Client-side wrapper around the activity index WCF service. Each public operation opens a fresh
 * ActIndexServiceClient, checks its required arguments, and calls the matching service operation
 * inside a loop bounded by Config.nConnectCount. A failed attempt goes to the inherited
 * AgainConnect, which either lets the loop abort the channel and retry on a new one, or throws.
 * Any exception leaving the method is rewrapped as CIHDWSException with the same message, and
 * finally releases whichever channel is current through DisconnectWcf. GetActIndexList separately
 * turns a binary-serialized byte array back into an IHDActIndexInfoList, restricting which types
 * the formatter may create.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using TALLEREN.DataModel;
using System.ServiceModel;
using TALLEREN.ActCommon.ActLog;
using TALLEREN.IHDASAccess;

namespace TALLEREN.IHDASAccess
{
	///<summary>
    ///书写活动索引服务WCF客户端访问类
	///</summary>
    public class CIHDActIndex : CIHDActBase
    {
        /// <summary>
        /// 创建WCF客户端通道的实例
        /// </summary>
        /// <returns></returns>
        private ActIndexServiceClient GetInstance()
        {
            // Each call builds a new proxy from the endpoint configuration. A channel that failed
            // is not reused, because the retry path discards it and asks for another.
            return new ActIndexServiceClient();
        } 
        /// <summary>
        /// 限定反序列化时允许的类型
        /// </summary>
        private sealed class ActIndexListBinder : SerializationBinder
        {
            /// <summary>
            /// BinaryFormatter calls this for each type name in the stream. Resolving without
            /// throwing lets an unknown name raise the same SerializationException as a disallowed
            /// one, which aborts the whole deserialization.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = Type.GetType(typeName + ", " + assemblyName, false);
                if (type == null || !IsAllowed(type))
                {
                    throw new SerializationException("不允许的类型: " + typeName);
                }
                return type;
            }

            /// <summary>
            /// Allowed types are primitives, enums, string, decimal, DateTime, TimeSpan, Guid and
            /// any type from the assembly that holds IHDActIndexInfoList, plus arrays, List&lt;&gt;
            /// and Nullable&lt;&gt; built only from these. For example, int[] and
            /// List&lt;string&gt; pass, while Dictionary&lt;string,int&gt; fails because its
            /// definition is neither List&lt;&gt;, Nullable&lt;&gt; nor from that assembly.
            /// </summary>
            private static bool IsAllowed(Type type)
            {
                if (type.IsArray)
                {
                    // Arrays are judged by element type recursively, so int[][] is checked down to
                    // int.
                    return IsAllowed(type.GetElementType());
                }
                if (type.IsGenericType)
                {
                    Type def = type.GetGenericTypeDefinition();
                    // The open definition is checked first and then every type argument, so
                    // List<object> fails on object.
                    if (def != typeof(List<>) && def != typeof(Nullable<>) && !IsModelType(def))
                    {
                        return false;
                    }
                    foreach (Type arg in type.GetGenericArguments())
                    {
                        if (!IsAllowed(arg))
                        {
                            return false;
                        }
                    }
                    return true;
                }
                return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal)
                    || type == typeof(DateTime) || type == typeof(TimeSpan) || type == typeof(Guid) || IsModelType(type);
            }

            private static bool IsModelType(Type type)
            {
                // Membership is decided by assembly identity, so every type defined alongside
                // IHDActIndexInfoList is accepted, not only the list itself.
                return type.Assembly == typeof(IHDActIndexInfoList).Assembly;
            }
        }
        /// <summary>
        /// 启动病历并掉起病历书写界面时进行的操作 
        /// </summary>
        /// <param name="clsListActIndexTemp">书写活动索引操作</param>
        public void ActOperator(IHDActIndexTempList clsListActIndexTemp)
        {
            // The proxy is created before the argument check so the finally block always has a
            // channel to release, even when validation throws.
            ActIndexServiceClient client = GetInstance();
            try
            {
                // The check sits inside the try, so its exception is caught below and rethrown as
                // a new CIHDWSException with the same text.
                if (clsListActIndexTemp == null)
                {
                    throw new CIHDWSException("clsListActIndexTemp不允许为NULL");
                }
                // Config.nConnectCount is re-read from configuration on each loop test. A count of
                // 0 or less skips the call entirely and the method returns without contacting the
                // service.
                for (int i = 0; i < Config.nConnectCount; i++)
                {
                    try
                    {
                        client.ActOperator(clsListActIndexTemp);
                        // A successful call leaves the loop; without the break the operation would
                        // be sent again for each remaining attempt.
                        break;
                    }
                    catch (Exception ex)
                    {
                        // AgainConnect throws when the error is not transient or this was the last
                        // attempt, so the two lines below run only when another attempt will
                        // follow.
                        AgainConnect(ex, i);
                        // The failed proxy is aborted and replaced so the next attempt starts on a
                        // fresh channel. If AgainConnect threw, the finally block releases the
                        // proxy instead.
                        client.Abort();
                        client = GetInstance();
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure, including the argument check and a final retry error, leaves as
                // CIHDWSException carrying only the original message.
                throw new CIHDWSException(ex.Message);
            }
            finally
            {
                // Runs on success and failure alike, closing the current proxy, or aborting it if
                // it is faulted.
                DisconnectWcf(client);
            }
        }
        /// <summary>
        /// 保存病历时，保存病历活动索引信息
        /// </summary>
        /// <param name="clsListActIndexInfo">病历活动信息</param>
        /// <param name="clsListActIndexTemp">活动索引操作信息</param>
        /// <param name="clsListInsertRemind">病历活动的插入提醒</param>
        /// <param name="clsListUpdateRemind">病历活动的修改提醒</param>
        /// <param name="clsListDeleteRemind">病历活动的删除提醒</param>
        /// <returns>操作结果状态 0：成功 1：失败</returns>
        public int InsertActIndexInfo(ref IHDActIndexInfoList clsListActIndexInfo, IHDActIndexTempList clsListActIndexTemp, ref IHDRemindList clsListInsertRemind, IHDRemindList clsListUpdateRemind, IHDDeleteRemindList clsListDeleteRemind)
        {
            // Stays 1 when the loop never runs (ConnectCount of 0 or less), so the caller gets the
            // documented failure code rather than an exception.
            int nRet = 1;
            ActIndexServiceClient client = GetInstance();
            try
            {
                // All five lists must be non-null, and the first null one ends the call before any
                // service request.
                if (clsListActIndexInfo == null)
                {
                    throw new CIHDWSException("clsListActIndexInfo不允许为NULL");
                }
                if (clsListActIndexTemp == null)
                {
                    throw new CIHDWSException("clsListActIndexTemp不允许为NULL");
                }
                if (clsListInsertRemind == null)
                {
                    throw new CIHDWSException("clsListInsertRemind不允许为NULL");
                }
                if (clsListUpdateRemind == null)
                {
                    throw new CIHDWSException("clsListUpdateRemind不允许为NULL");
                }
                if (clsListDeleteRemind == null)
                {
                    throw new CIHDWSException("clsListDeleteRemind不允许为NULL");
                }
                for (int i = 0; i < Config.nConnectCount; i++)
                {
                    try
                    {
                        // The activity list and the insert-remind list are passed by ref, so on
                        // success the caller's variables hold the lists the service sends back.
                        nRet = client.InsertActIndexInfo(ref clsListActIndexInfo, clsListActIndexTemp, ref clsListInsertRemind, clsListUpdateRemind, clsListDeleteRemind);
                        break;
                    }
                    catch (Exception ex)
                    {
                        AgainConnect(ex, i);
                        client.Abort();
                        client = GetInstance();
                    }
                }
                // Returns the status code from the successful attempt.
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
        /// 用于批量保存（删除）活动索引；主要应用与用户控件。
        /// </summary>
        /// <param name="clsListActIndexInfo">病历活动索引列表（仅供删除时使用）</param>
        /// <param name="clsListActIndexTemp">病历活动索引操作列表</param>
        /// <param name="clsListInsertRemind">插入提醒</param>
        /// <param name="clsListUpdateRemind">修改提醒</param>
        /// <param name="clsListDeleteRemind">删除提醒</param>
        /// <returns>操作结果状态 0：成功 1：失败</returns>
        public int UpdateActIndexInfo(IHDActIndexInfoList clsListActIndexInfo, IHDActIndexTempList clsListActIndexTemp, ref IHDRemindList clsListInsertRemind, IHDRemindList clsListUpdateRemind, IHDDeleteRemindList clsListDeleteRemind)
        {
            int nRet = 1;
            ActIndexServiceClient client = GetInstance();
            try
            {
                // Validation matches InsertActIndexInfo: every list argument must be non-null.
                if (clsListActIndexInfo == null)
                {
                    throw new CIHDWSException("clsListActIndexInfo不允许为NULL");
                }
                if (clsListActIndexTemp == null)
                {
                    throw new CIHDWSException("clsListActIndexTemp不允许为NULL");
                }
                if (clsListInsertRemind == null)
                {
                    throw new CIHDWSException("clsListInsertRemind不允许为NULL");
                }
                if (clsListUpdateRemind == null)
                {
                    throw new CIHDWSException("clsListUpdateRemind不允许为NULL");
                }
                if (clsListDeleteRemind == null)
                {
                    throw new CIHDWSException("clsListDeleteRemind不允许为NULL");
                }
                for (int i = 0; i < Config.nConnectCount; i++)
                {
                    try
                    {
                        // Only the insert-remind list is passed by ref here. The activity index
                        // list goes by value, so any service-side changes to it are not returned.
                        nRet = client.UpdateActIndexInfo(clsListActIndexInfo, clsListActIndexTemp, ref clsListInsertRemind, clsListUpdateRemind, clsListDeleteRemind);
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
        /// 获取病历活动的定义信息
        /// </summary>
        /// <param name="clsListActInfo">病历活动列表</param>
        /// <returns>操作结果状态 0：成功 1：失败</returns>
        public int GetActDict(ref IHDActInfoDictList clsListActInfo)
        {
            int nRet = 1;
            ActIndexServiceClient client = GetInstance();
            try
            {
                // There is no argument check, so a null clsListActInfo is passed through to the
                // service as is.
                for (int i = 0; i < Config.nConnectCount; i++)
                {
                    try
                    {
                        // The dictionary list comes back through the ref argument, and nRet holds
                        // the service status.
                        nRet = client.GetActDict(ref clsListActInfo);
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
        /// 获取病历活动索引
        /// </summary>
        /// <param name="strHospitalID">医院ID</param>
        /// <param name="clsActQry">病历活动的查询条件</param>
        /// <param name="clsListActIndex">病历活动列表</param>
        /// <returns>操作结果状态 0：成功 1：失败</returns>
        public int GetActIndex(string strHospitalID, IHDActQry clsActQry, ref IHDActIndexInfoList clsListActIndex)
        {
            int nRet = 1;
            ActIndexServiceClient client = GetInstance();
            try
            {
                // There is no argument check, so null query and list values reach the service
                // unchanged.
                for (int i = 0; i < Config.nConnectCount; i++)
                {
                    try
                    {
                        nRet = client.GetActIndex(clsActQry, ref clsListActIndex);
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
        /// 获取医嘱类的活动索引
        /// </summary>
        /// <param name="strHospitalID">医院ID</param>
        /// <param name="clsOrderActQry">医嘱数据查询条件</param>
        /// <param name="clsActIndexInfo">活动索引列表</param>
        /// <returns>操作结果状态 0：成功 1：失败</returns>
        public int GetOrderByActIndex(string strHospitalID, IHDActDetailQuery clsOrderActQry, ref IHDActIndexInfoList clsActIndexInfo)
        {
            int nRet = 1;
            ActIndexServiceClient client = GetInstance();
            try
            {
                for (int i = 0; i < Config.nConnectCount; i++)
                {
                    try
                    {
                        // The order query goes to the service, and the matching index entries
                        // return through clsActIndexInfo.
                        nRet = client.GetOrderByActIndex(clsOrderActQry, ref clsActIndexInfo);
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
        /// 获取体征类的活动索引
        /// </summary>
        /// <param name="clsVitalSignActQry">体征数据查询条件</param>
        /// <param name="clsActIndexInfo">活动索引列表</param>
        /// <returns>操作结果状态 0：成功 1：失败</returns>
        public int GetVitalSignByActIndex(IHDActDetailQuery clsVitalSignActQry, ref IHDActIndexInfoList clsActIndexInfo)
        {
            int nRet = 1;
            ActIndexServiceClient client = GetInstance();
            try
            {
                for (int i = 0; i < Config.nConnectCount; i++)
                {
                    try
                    {
                        // Same pattern as the order lookup, with the vital-sign query and the
                        // entries returned through ref.
                        nRet = client.GetVitalSignByActIndex(clsVitalSignActQry, ref clsActIndexInfo);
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
        /// 获取自定义体征类的活动索引
        /// </summary>
        /// <param name="strHospitalID">医院ID</param>
        /// <param name="clsVitalSignActQry">体征数据查询条件</param>
        /// <param name="listItemName">自定义生命体征的定制项名称数组</param>
        /// <param name="clsActIndexInfo">活动索引列表</param>
        /// <returns>操作结果状态 0：成功 1：失败</returns>
        public int GetVitalSignAndCustomizeSignInfo(string strHospitalID, IHDActDetailQuery clsVitalSignActQry, string[] listItemName, ref IHDActIndexInfoList clsActIndexInfo)
        {
            int nRet = 1;
            ActIndexServiceClient client = GetInstance();
            try
            {
                for (int i = 0; i < Config.nConnectCount; i++)
                {
                    try
                    {
                        // listItemName is forwarded as is; a null or empty array is not rejected
                        // here.
                        nRet = client.GetVitalSignAndCustomizeSignInfo(clsVitalSignActQry, listItemName, ref clsActIndexInfo);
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
        /// 根据病历数据集合获取病历活动列表
        /// </summary>
        /// <param name="clsListActQry">病历数据集合查询条件</param>
        /// <param name="clsListActIndex">活动索引列表</param>
        /// <returns>操作结果状态 0：成功 1：失败</returns>
        public int GetActIndexByQueryList(IHDActQueryList clsListActQry, ref IHDActIndexInfoList clsListActIndex)
        {
            int nRet = 1;
            ActIndexServiceClient client = GetInstance();
            try
            {
                // Only the query list is required. clsListActIndex is not checked, since it
                // receives the result through ref.
                if (clsListActQry == null)
                {
                    throw new CIHDWSException("clsListActQry不允许为NULL");
                }
                for (int i = 0; i < Config.nConnectCount; i++)
                {
                    try
                    {
                        nRet = client.GetActIndexByQueryList(clsListActQry,ref clsListActIndex);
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
        /// 把书写的病历活动插入到数据库中
        /// </summary>
        /// <param name="bUpdate">是否执行更新操作</param>
        /// <param name="clsActIndexInfo">病历活动列表</param>
        /// <param name="clsActIndexTemp">病历活动索引</param>
        /// <returns>操作结果状态 0：成功 1：失败</returns>
        public int WriteClinicRecordActionIndex(bool bUpdate, ref IHDActIndexInfo clsActIndexInfo, IHDActIndexTemp clsActIndexTemp)
        {
            int nRet = 1;
            ActIndexServiceClient client = GetInstance();
            try
            {
                for (int i = 0; i < Config.nConnectCount; i++)
                {
                    try
                    {
                        // bUpdate is forwarded unchanged, and the single activity entry comes back
                        // through ref on success.
                        nRet = client.WriteClinicRecordActionIndex(bUpdate, ref clsActIndexInfo, clsActIndexTemp);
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
        /// 获取病历活动列表
        /// </summary>
        /// <param name="objActData">按病历业务获取病历活动返回的结果</param>
        /// <returns>病历活动列表</returns>
        public IHDActIndexInfoList GetActIndexList(object objActData)
        {
            // Null input, any object that is not a byte array, and an empty array all yield a new
            // empty list rather than null.
            if (objActData == null)
            {
                return new IHDActIndexInfoList();
            }
            // as leaves btsData null for other types, which then falls into the same empty-list
            // branch.
            byte[] btsData = objActData as byte[];
            if (btsData == null || btsData.Length <= 0)
            {
                return new IHDActIndexInfoList();
            }
            System.IO.MemoryStream clsStream = new System.IO.MemoryStream();
            try
            {
                clsStream.Write(btsData, 0, btsData.Length);
                // Write leaves the position at the end of the stream. Rewinding is needed, or
                // Deserialize would find no data.
                clsStream.Position = 0;
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter clsFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                // The binder vets every type name in the payload before the formatter creates it.
                // Any rejected type aborts deserialization with a SerializationException.
                clsFormatter.Binder = new ActIndexListBinder();
                // If the root object is of another allowed type, as gives null, so this method can
                // return null as well as a list.
                return clsFormatter.Deserialize(clsStream) as IHDActIndexInfoList;
            }
            catch (Exception ex)
            {
                // Any failure, including a binder rejection or corrupted bytes, is written to the
                // event log and turned into an empty list. A caller therefore receives the same
                // result for bad data as for no data.
                IHDEventLog.Instance.WriteLog("CIHDActIndex.GetActIndexList", ex);
                return new IHDActIndexInfoList();
            }
            finally
            {
                // Close and Dispose run on every path, including the return from inside the try.
                clsStream.Close();
                clsStream.Dispose();
            }
        }
    }
}
