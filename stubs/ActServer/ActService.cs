// Stand-in for the act-index and remind server (the IActIndexService and IActRemindService
// services that TALLEREN.IHDASAccess calls), which can't be had here. It keeps act index entries,
// act index temps, the act dictionary and reminds in memory while it runs. Inserts number what
// they store and hand the numbers back; queries return what matches the fields that are set;
// a deleted remind is flagged (nDeleteFlag = 1), not removed. Each operation returns 0 when it
// found or changed something and 1 when not (CIHDActConst.SUCCEED / DATA_NOT_EXIST).
using System;
using System.Collections.Generic;
using System.ServiceModel;
using TALLEREN.DataModel;
using TALLEREN.IHDASAccess;

namespace ActServer
{
    /// <summary>
    /// 活动索引与提醒服务替身：数据只存于内存
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, IncludeExceptionDetailInFaults = true)]
    public class ActService : IActIndexService, IHD.ActRemindService.IActRemindService
    {
        private IHDActIndexInfoList m_clsListActIndex = new IHDActIndexInfoList();
        private IHDActIndexTempList m_clsListActIndexTemp = new IHDActIndexTempList();
        private IHDActInfoDictList m_clsListActDict = new IHDActInfoDictList();
        private IHDRemindList m_clsListRemind = new IHDRemindList();
        private long m_lLastID = 0;

        /// <summary>
        /// 记录活动索引操作
        /// </summary>
        public void ActOperator(IHDActIndexTempList clsListActIndexTemp)
        {
            foreach (IHDActIndexTemp clsTemp in clsListActIndexTemp)
            {
                clsTemp.lSerialNo = ++m_lLastID;
                m_clsListActIndexTemp.Add(clsTemp);
            }
        }

        /// <summary>
        /// 插入活动索引、操作与提醒
        /// </summary>
        public int InsertActIndexInfo(ref IHDActIndexInfoList clsListActIndexInfo, IHDActIndexTempList clsListActIndexTemp, ref IHDRemindList clsListInsertRemind, IHDRemindList clsListUpdateRemind, IHDDeleteRemindList clsListDeleteRemind)
        {
            foreach (IHDActIndexInfo clsInfo in clsListActIndexInfo)
            {
                AddActIndex(clsInfo);
            }
            ActOperator(clsListActIndexTemp);
            return Result(clsListActIndexInfo.Count + SaveReminds(clsListInsertRemind, clsListUpdateRemind, clsListDeleteRemind));
        }

        /// <summary>
        /// 写入（bUpdate 时修改）一条活动索引
        /// </summary>
        public int WriteClinicRecordActionIndex(bool bUpdate, ref IHDActIndexInfo clsActIndexInfo, IHDActIndexTemp clsActIndexTemp)
        {
            if (clsActIndexTemp != null)
            {
                ActOperator(new IHDActIndexTempList { clsActIndexTemp });
            }
            if (bUpdate)
            {
                return Result(UpdateActIndex(clsActIndexInfo));
            }
            AddActIndex(clsActIndexInfo);
            return CIHDActConst.SUCCEED;
        }

        /// <summary>
        /// 按 lActID 修改活动索引，记录操作并保存提醒
        /// </summary>
        public int UpdateActIndexInfo(IHDActIndexInfoList clsListActIndexInfo, IHDActIndexTempList clsListActIndexTemp, ref IHDRemindList clsListInsertRemind, IHDRemindList clsListUpdateRemind, IHDDeleteRemindList clsListDeleteRemind)
        {
            int nCount = 0;
            foreach (IHDActIndexInfo clsInfo in clsListActIndexInfo)
            {
                nCount += UpdateActIndex(clsInfo);
            }
            ActOperator(clsListActIndexTemp);
            return Result(nCount + SaveReminds(clsListInsertRemind, clsListUpdateRemind, clsListDeleteRemind));
        }

        /// <summary>
        /// 活动字典：存入过的每个活动代码一条
        /// </summary>
        public int GetActDict(ref IHDActInfoDictList clsListActInfo)
        {
            clsListActInfo = new IHDActInfoDictList();
            clsListActInfo.AddRange(m_clsListActDict);
            return Result(clsListActInfo.Count);
        }

        /// <summary>
        /// 按查询条件取活动索引
        /// </summary>
        public int GetActIndex(IHDActQry clsActQry, ref IHDActIndexInfoList clsListActIndex)
        {
            return Find(clsAct => Match(clsAct, clsActQry), ref clsListActIndex);
        }

        /// <summary>
        /// 按医嘱查询条件取活动索引
        /// </summary>
        public int GetOrderByActIndex(IHDActDetailQuery clsOrderActQry, ref IHDActIndexInfoList clsListActIndex)
        {
            return Find(clsAct => Match(clsAct, clsOrderActQry), ref clsListActIndex);
        }

        /// <summary>
        /// 按体征查询条件取活动索引
        /// </summary>
        public int GetVitalSignByActIndex(IHDActDetailQuery clsVitalSignActQry, ref IHDActIndexInfoList clsListActIndex)
        {
            return Find(clsAct => Match(clsAct, clsVitalSignActQry), ref clsListActIndex);
        }

        /// <summary>
        /// 按体征查询条件取活动索引，给出定制项名称时只取标题为其一者
        /// </summary>
        public int GetVitalSignAndCustomizeSignInfo(IHDActDetailQuery clsVitalSignActQry, string[] listItemName, ref IHDActIndexInfoList clsListActIndex)
        {
            return Find(clsAct => Match(clsAct, clsVitalSignActQry)
                && (listItemName == null || listItemName.Length == 0 || Array.IndexOf(listItemName, clsAct.strActTitle) >= 0), ref clsListActIndex);
        }

        /// <summary>
        /// 取符合任一查询条件的活动索引
        /// </summary>
        public int GetActIndexByQueryList(IHDActQueryList clsListActQry, ref IHDActIndexInfoList clsListActIndex)
        {
            return Find(clsAct => clsListActQry.Exists(clsQry => Match(clsAct, clsQry)), ref clsListActIndex);
        }

        /// <summary>
        /// 取记录过的活动索引操作
        /// </summary>
        public int GetActIndexTemp(ref IHDActIndexTempList clsListActIndexTemp)
        {
            clsListActIndexTemp = new IHDActIndexTempList();
            clsListActIndexTemp.AddRange(m_clsListActIndexTemp);
            return Result(clsListActIndexTemp.Count);
        }

        /// <summary>
        /// 标记删除符合条件的提醒
        /// </summary>
        public int DeleteRemind(IHDDeleteRemind clsDeleteRemind)
        {
            return Result(DeleteReminds(new IHDDeleteRemindList { clsDeleteRemind }));
        }

        /// <summary>
        /// 按查询条件取提醒
        /// </summary>
        public int SearchRemind(IHDRemindQry clsRemindQry, ref IHDRemindList clsListRemind)
        {
            clsListRemind = new IHDRemindList();
            clsListRemind.AddRange(m_clsListRemind.FindAll(clsStored => Match(clsStored, clsRemindQry)));
            return Result(clsListRemind.Count);
        }

        /// <summary>
        /// 插入提醒并回填 lRemindID
        /// </summary>
        public int InsertRemind(ref IHDRemindList clsListRemind)
        {
            return Result(SaveReminds(clsListRemind, null, null));
        }

        /// <summary>
        /// 按 lRemindID 修改提醒
        /// </summary>
        public int UpdateRemind(IHDRemindList clsListRemind)
        {
            return Result(SaveReminds(null, clsListRemind, null));
        }

        /// <summary>
        /// 插入、修改、删除提醒
        /// </summary>
        public int SaveRemindInfo(ref IHDRemindList clsListInsertRemind, IHDRemindList clsListUpdateRemind, IHDDeleteRemindList clsListDeleteRemind)
        {
            return Result(SaveReminds(clsListInsertRemind, clsListUpdateRemind, clsListDeleteRemind));
        }

        private void AddActIndex(IHDActIndexInfo clsInfo)
        {
            clsInfo.lActID = ++m_lLastID;
            m_clsListActIndex.Add(clsInfo);
            if (!m_clsListActDict.Exists(clsDict => clsDict.strActCode == clsInfo.strActCode))
            {
                m_clsListActDict.Add(new IHDActInfoDict { strActCode = clsInfo.strActCode, strActName = clsInfo.strActDepict, strActClassCode = clsInfo.strActClassCode, strActSubClassCode = clsInfo.strActSubClassCode });
            }
        }

        private int UpdateActIndex(IHDActIndexInfo clsInfo)
        {
            int nIndex = m_clsListActIndex.FindIndex(clsAct => clsAct.lActID == clsInfo.lActID);
            if (nIndex < 0)
            {
                return 0;
            }
            m_clsListActIndex[nIndex] = clsInfo;
            return 1;
        }

        private int SaveReminds(IHDRemindList clsListInsert, IHDRemindList clsListUpdate, IHDDeleteRemindList clsListDelete)
        {
            int nCount = 0;
            foreach (IHDRemind clsRemind in clsListInsert ?? new IHDRemindList())
            {
                clsRemind.lRemindID = ++m_lLastID;
                clsRemind.nDeleteFlag = clsRemind.nDeleteFlag ?? 0;
                m_clsListRemind.Add(clsRemind);
                nCount++;
            }
            foreach (IHDRemind clsRemind in clsListUpdate ?? new IHDRemindList())
            {
                int nIndex = m_clsListRemind.FindIndex(clsStored => clsStored.lRemindID == clsRemind.lRemindID);
                if (nIndex >= 0)
                {
                    m_clsListRemind[nIndex] = clsRemind;
                    nCount++;
                }
            }
            return nCount + DeleteReminds(clsListDelete);
        }

        private int DeleteReminds(IHDDeleteRemindList clsListDelete)
        {
            int nCount = 0;
            foreach (IHDRemind clsRemind in m_clsListRemind)
            {
                if (clsRemind.nDeleteFlag != 1 && (clsListDelete ?? new IHDDeleteRemindList()).Exists(clsDelete => Is(clsDelete.strPatientID, clsRemind.strPatientID)
                    && Among(clsDelete.nListVisitID, clsRemind.nVisitID) && Among(clsDelete.eListRemindType, clsRemind.eRemindType) && Is(clsDelete.strRemindIndex, clsRemind.strRemindIndex)
                    && Is(clsDelete.dtStartDateTime, clsRemind.dtStartDateTime) && Is(clsDelete.lRemindID, clsRemind.lRemindID)))
                {
                    clsRemind.nDeleteFlag = 1;
                    nCount++;
                }
            }
            return nCount;
        }

        private int Find(Predicate<IHDActIndexInfo> match, ref IHDActIndexInfoList clsListActIndex)
        {
            clsListActIndex = new IHDActIndexInfoList();
            clsListActIndex.AddRange(m_clsListActIndex.FindAll(match));
            return Result(clsListActIndex.Count);
        }

        private static bool Match(IHDActIndexInfo clsActIndexInfo, IHDActQry clsActQry)
        {
            return clsActQry == null || (Is(clsActQry.lActID, clsActIndexInfo.lActID) && Is(clsActQry.strActCode, clsActIndexInfo.strActCode) && Is(clsActQry.strActSubClassCode, clsActIndexInfo.strActSubClassCode)
                && Is(clsActQry.strActStatusCode, clsActIndexInfo.strActStatusCode) && Is(clsActQry.strObjectID, clsActIndexInfo.strObjectID) && Is(clsActQry.nVisitID, clsActIndexInfo.nVisitID)
                && Is(clsActQry.dtVisitDate, clsActIndexInfo.dtVisitDate) && Is(clsActQry.strIndex1, clsActIndexInfo.strIndex1) && Is(clsActQry.strIndex2, clsActIndexInfo.strIndex2) && Is(clsActQry.strIndex3, clsActIndexInfo.strIndex3)
                && Within(clsActIndexInfo.dtActTime, clsActQry.dtActTimeFrom, clsActQry.dtActTimeTo) && Within(clsActIndexInfo.dtActLastModifyTime, clsActQry.dtModifyTimeFrom, clsActQry.dtModifyTimeTo));
        }

        private static bool Match(IHDActIndexInfo clsActIndexInfo, IHDActDetailQuery clsActDetailQuery)
        {
            return clsActDetailQuery == null || (Is(clsActDetailQuery.strActCode, clsActIndexInfo.strActCode) && Is(clsActDetailQuery.strActSubClassCode, clsActIndexInfo.strActSubClassCode) && Is(clsActDetailQuery.strActStatusCode, clsActIndexInfo.strActStatusCode)
                && Is(clsActDetailQuery.strObjectID, clsActIndexInfo.strObjectID) && Is(clsActDetailQuery.strActKeyWord, clsActIndexInfo.strActKeyWord) && Within(clsActIndexInfo.dtActTime, clsActDetailQuery.dtActTimeFrom, clsActDetailQuery.dtActTimeTo));
        }

        private static bool Match(IHDRemind clsRemind, IHDRemindQry clsRemindQry)
        {
            return clsRemindQry == null || (Among(clsRemindQry.eListRemindType, clsRemind.eRemindType) && Is(clsRemindQry.strRemindUserID, clsRemind.strRemindUserID) && Is(clsRemindQry.nDeleteFlag, clsRemind.nDeleteFlag)
                && Is(clsRemindQry.strRemindIndex, clsRemind.strRemindIndex) && Is(clsRemindQry.dtStartDateTime, clsRemind.dtStartDateTime) && Is(clsRemindQry.lRemindID, clsRemind.lRemindID)
                && Among(clsRemindQry.clsRemindIDList, clsRemind.lRemindID) && Is(clsRemindQry.strRemindUserName, clsRemind.strRemindUserName)
                && (clsRemindQry.clsListPatientQry == null || clsRemindQry.clsListPatientQry.Count == 0
                    || clsRemindQry.clsListPatientQry.Exists(clsPatient => Is(clsPatient.strPatientID, clsRemind.strPatientID) && Is(clsPatient.nVisitID, clsRemind.nVisitID))));
        }

        /// <summary>
        /// 条件未给出（null）或与值相等
        /// </summary>
        private static bool Is(object objWanted, object objValue)
        {
            return objWanted == null || objWanted.Equals(objValue);
        }

        /// <summary>
        /// 列表未给出（null 或空）或含有该值
        /// </summary>
        private static bool Among<T>(List<T> listWanted, T? value) where T : struct
        {
            return listWanted == null || listWanted.Count == 0 || (value.HasValue && listWanted.Contains(value.Value));
        }

        /// <summary>
        /// 时间在给出的起止之间（含两端）
        /// </summary>
        private static bool Within(DateTime? dtValue, DateTime? dtFrom, DateTime? dtTo)
        {
            return (dtFrom == null || dtValue >= dtFrom) && (dtTo == null || dtValue <= dtTo);
        }

        private static int Result(int nCount)
        {
            return nCount > 0 ? CIHDActConst.SUCCEED : CIHDActConst.DATA_NOT_EXIST;
        }
    }
}
