/*
 * Serves an integrated view of a patient's history. Each public query checks its arguments, picks
 * a path from the database access mode, and passes the work to one IntegViewRules object that is
 * built on first use over an NHibernate session. The mode and the local hospital code and name are
 * shared state: field initializers set their defaults, and Initialize replaces them from
 * config.xml, so Initialize must run before queries for the configured values to take effect. In
 * the single-database modes the caller's hospital code is usually overwritten with the local one.
 * In the combined mode, exam, lab and ADT queries and hospital-level index queries go on only when
 * they name the local hospital. GetPatientConditionList and GetEventInfo build on SearchActIndex,
 * and GetEventInfo flattens each index entry through GetActDetail, then picks display fields out
 * of that list by position.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using NHibernate;
using TALLEREN.DataModel;
using TALLEREN.IService;
using DataDeal;
using DataDeal.IHDIntegView;

namespace TALLEREN.Service
{
    /// <summary>
    /// 整合浏览服务
    /// </summary>
    public class IntegViewService : IHDWSBase, IIntegViewService
    {
        #region 内部访问接口

        /// <summary>
        /// Cached rules object shared by every query method; it stays null until GetEMRDBAccess
        /// first runs and is then reused for the life of this service instance.
        /// </summary>
        private IntegViewRules emrDBAccess = null;

        /// <summary>
        /// Builds the rules object on the first call, wiring a DAO over the given session and a
        /// validator, and returns that same object on every later call. The DAO therefore keeps the
        /// session passed on the first call, and sessions passed on later calls do not reach it.
        /// </summary>
        protected IntegViewRules GetEMRDBAccess(ISession session)
        {
            if (null == emrDBAccess)
            {
                // The validator is attached right after construction and before the method
                // returns, so the object handed to callers already has it.
                emrDBAccess = new IntegViewRules(new IntegViewDAO(session));
                emrDBAccess.SetValidate(new IntegViewValidate());
                
            }
            return emrDBAccess;
        }

        #endregion 内部访问接口

        #region 模式设置与获取

        /// <summary>
        /// 模式设置
        /// </summary>
        protected DBMode dbMode = DBMode.EMR_ONLY;

        /// <summary>
        /// 数据库访问模式
        /// </summary>
        private DBMode DBMode
        {
            // Read-only view of dbMode that the query methods switch on; those that switch fall
            // through to -1 for a value outside the three known modes.
            get { return dbMode; }
        }

        /// <summary>
        /// 设置数据库访问模式
        /// </summary>
        /// <param name="dbMode"></param>
        protected void SetDBMode(DBMode dbMode)
        {
            // Called by Initialize while it reads config/mode; the new value changes the routing
            // of every query made afterwards.
            this.dbMode = dbMode;
        }

        #endregion

        #region 本院代码与名称

        /// <summary>
        /// This value, the host's LocalHospital setting, is used until Initialize reads config/hospital/code.
        /// Every query in single-database mode is rewritten to use it.
        /// </summary>
        protected string localHospitalCode = m_strLocalHospital;
        /// <summary>
        /// 本院
        /// </summary>
        /// <param name="code"></param>
        protected void SetLocalHospitalCode(string code)
        {
            // Set by Initialize from config/hospital/code; when several code nodes exist, each
            // call overwrites the previous one, so the final node wins.
            localHospitalCode = code;
        }
        /// <summary>
        /// The code that requests are compared against and written with. Single-database queries
        /// overwrite the caller's hospital code with it, and the combined mode uses it to tell
        /// local requests from others.
        /// </summary>
        public string LocalHospitalCode
        {
            get { return localHospitalCode; }
        }

        /// <summary>
        /// This name, the host's LocalHospitalName setting, is used until Initialize reads config/hospital/name.
        /// </summary>
        protected string localHospitalName = m_strLocalHospitalName;

        /// <summary>
        /// 本院
        /// </summary>
        /// <param name="name"></param>
        protected void SetLocalHospitalName(string name)
        {
            // Set by Initialize from config/hospital/name; as with the code, the final name node
            // wins.
            localHospitalName = name;
        }
        /// <summary>
        /// Written into ActIndexQry.HospitalName together with the local code whenever
        /// SearchActIndex queries the local database.
        /// </summary>
        public string LocalHospitalName
        {
            get { return localHospitalName; }
        }

        #endregion 本院代码与名称

        #region IIntegViewService 成员
        /// <summary>
        /// 得到病情历史信息
        /// </summary>
        /// <param name="eEventLevel">时间查询范围</param>
        /// <param name="patientInfo">病人的唯一编号信息</param>
        /// <param name="visitID">就诊编号</param>
        /// <param name="patConditonList">返回病情列表信息</param>
        /// <returns>值小于0表示错误，参考ErrorCode.cs中错误码说明</returns>
        public int GetPatientConditionList(DisplayLevel eEventLevel,
            PatientInfo patientInfo,
            string visitID,
            ref PatConditionList patConditonList)
        {
            // 参数检验
            if (null == patConditonList) { return -1; }
            // The caller's list is emptied first, so the result holds only entries found by this
            // call; patientInfo itself is dereferenced below without a null check.
            patConditonList.Clear();


            // Builds an index query limited to the PAT_STATUS activity code for this patient and
            // event level; SearchActIndex may rewrite its HospitalCode and HospitalName before
            // searching.
            ActIndexQry actIndexQry = new ActIndexQry();
     
            actIndexQry.ActCodes = new string[] { "PAT_STATUS" };
            actIndexQry.HospitalCode = patientInfo.OriginalHospitalID;
            actIndexQry.PatID = patientInfo.PatientID;
            actIndexQry.PatLocalID = patientInfo.OriginalPatientID;
            actIndexQry.EventLevel = eEventLevel;
            // Convert.ToInt32 throws FormatException for non-numeric text, so visitID must be
            // null, empty or an integer string; null or empty leaves VisitID unset, and the search
            // is then not narrowed by visit.
            if (null != visitID && visitID.Length > 0)
            {
                actIndexQry.VisitID = System.Convert.ToInt32(visitID);
            }
            ActIndexList actIndexList = new ActIndexList();

            // The returned code is not checked. When the search adds nothing (for example -1
            // because OriginalHospitalID is null), the loop runs zero times and Success comes back
            // with an empty list.
            SearchActIndex(actIndexQry, ref actIndexList);

            foreach (IntegViewActIndex actIndex in actIndexList)
            {
                // Entries without a visit number are skipped, because they cannot be matched
                // against visitID.
                if (null == actIndex.VisitID) { continue; }

                // Keeps an entry only when its visit number as text equals visitID exactly.
                // visitID "3" matches VisitID 3. "03" queries visit 3, but "3" vs "03" compares
                // unequal, so that entry is dropped. A null or empty visitID matches nothing.
                if (0 != string.Compare(visitID, actIndex.VisitID.ToString())) {
                    continue;
                } 
                PatCondition patCondition = new PatCondition();
                patConditonList.Add(patCondition);
                patCondition.SerialNo = actIndex.SerialNo;
                // ActTime.Value throws InvalidOperationException when the entry has no activity
                // time, so every matched PAT_STATUS entry must carry one.
                patCondition.DateTimeCondition = actIndex.ActTime.Value;
                // Only the first description string decides the condition; with an empty
                // description list, Condition keeps whatever value PatCondition starts with.
                if (0 < actIndex.ActDepictList.Count)
                {
                    // Maps the recorded status word to the enum; 结束 and any word not listed both
                    // become EndOfLifeStatus.
                    switch (actIndex.ActDepictList[0])
                    {
                        case "病危": patCondition.Condition = PatientCondition.DangerStatus; break;
                        case "病重": patCondition.Condition = PatientCondition.CriticalStatus; break;
                        case "一般": patCondition.Condition = PatientCondition.NormalStatus; break;
                        case "死亡": patCondition.Condition = PatientCondition.DeathDocument; break;
                        case "结束": patCondition.Condition = PatientCondition.EndOfLifeStatus; break;
                        default: patCondition.Condition = PatientCondition.EndOfLifeStatus; break;
                    }
                }
            }
            return TALLEREN.DataModel.ErrorCode.Success;
        }

        /// <summary>
        /// 得到检查信息列表
        /// </summary>
        /// <param name="patientInfo">病人基本信息</param>
        /// <param name="visitID">就诊编号</param>
        /// <param name="examInfoList">返回检查信息列表</param>
        /// <returns>值小于0表示错误，参考ErrorCode.cs中错误码说明</returns>
        public int GetExamInfoList(PatientInfo patientInfo,
            string visitID,
            ref ExamInfoList examInfoList)
        {
            // The session is fetched before validation and passed to GetEMRDBAccess, which uses it
            // only if the rules object has not been built yet.
            ISession session = NHibernateDatabaseFactory.GetISession();
            // A null patient or a null OriginalHospitalID returns -1 before any database work.
            if (null == patientInfo) { return -1; }
            if (null == patientInfo.OriginalHospitalID) { return -1; }
            switch (DBMode)
            {
                case DBMode.EMR_ONLY:
                case DBMode.EHR_ONLY:
                    {                        
                        // Single-database modes ignore the caller's hospital: OriginalHospitalID
                        // is replaced with the local code on the caller's own patientInfo object,
                        // so the caller sees the changed value after the call.
                        patientInfo.OriginalHospitalID = LocalHospitalCode;
                        return GetEMRDBAccess(session).SearchExamSummaryList(patientInfo, visitID, ref examInfoList);
                    }
                case DBMode.EMR_AND_EHR:
                    {
                        // In the combined mode the exam search runs only for a request naming the
                        // local hospital (case-sensitive comparison); its own return code is
                        // discarded and Success is returned.
                        if (0 == string.Compare(patientInfo.OriginalHospitalID, LocalHospitalCode))
                        {
                            //本院
                            patientInfo.OriginalHospitalID = LocalHospitalCode;
                            GetEMRDBAccess(session).SearchExamSummaryList(patientInfo, visitID, ref examInfoList);
                        }
                        else
                        {
                            //外院
                        }
                    }
                    return ErrorCode.Success;
            }
            // Reached only for a DBMode outside the three listed cases.
            return -1;
        }
        
       
        /// <summary>
        /// 得到化验信息列表
        /// </summary>
        /// <param name="patientInfo">病人的唯一编号信息</param>
        /// <param name="visitID">就诊编号</param>
        /// <param name="labTestInfoList">返回化验信息列表</param>
        /// <returns>值小于0表示错误，参考ErrorCode.cs中错误码说明</returns>
        public int GetLabTestInfoList(PatientInfo patientInfo,
            string visitID,
            ref LabTestInfoList labTestInfoList)
        {
            // Routes like GetExamInfoList, except that the single-database path passes the
            // caller's OriginalHospitalID through unchanged instead of replacing it with the local
            // code.
            ISession session = NHibernateDatabaseFactory.GetISession();
            if (null == patientInfo) { return -1; }
            if (null == patientInfo.OriginalHospitalID) { return -1; }
            switch (DBMode)
            {
                case DBMode.EMR_ONLY:
                case DBMode.EHR_ONLY:
                    {
                        return GetEMRDBAccess(session).SearchLabTestInfoList(patientInfo, visitID, ref labTestInfoList);
                    }
                case DBMode.EMR_AND_EHR:
                    {
                        // Combined mode: only a request naming the local hospital is searched, and
                        // the search's return code is discarded in favour of Success.
                        if (0 == string.Compare(patientInfo.OriginalHospitalID, LocalHospitalCode))
                        {
                            //本院
                            GetEMRDBAccess(session).SearchLabTestInfoList(patientInfo, visitID, ref labTestInfoList);
                        }
                        else
                        {
                            //外院
                        }
                    }
                    return ErrorCode.Success;
            }
            return -1;
        }
        /// <summary>
        /// 获得病人信息
        /// </summary>
        /// <param name="patientInfo">病人的唯一编号信息</param>
        /// <returns>值小于0表示错误，参考ErrorCode.cs中错误码说明</returns>
        public int GetPatientInfo(string HospitalCode, string PatLocalID, ref PatientInfo patientInfo)
        {
            switch (DBMode)
            {
                case DBMode.EMR_ONLY:
                    return -1;
                case DBMode.EHR_ONLY:
                    break;
                case DBMode.EMR_AND_EHR:
                    break;
            }
            return -1;
        }
        /// <summary>
        /// 查询病人历史事件信息
        /// </summary>
        /// <param name="actIndexQry">查询条件</param>
        /// <param name="eventInfoList">返回病人历史事件列表</param>
        /// <returns>值小于0表示错误，参考ErrorCode.cs中错误码说明</returns>
        public int GetEventInfo(ActIndexQry actIndexQry,
            ref EventInfoList eventInfoList)
        {
            // 参数检查
            if (null == eventInfoList) { return -1; }
            // Cleared first, so the returned list reflects only this query.
            eventInfoList.Clear();

            // actContentList is allocated once and cleared before each entry, because GetActDetail
            // only appends to it.
            ActIndexList actIndexList = new ActIndexList();
            ActDetailList actContentList = new ActDetailList();

            // SearchActIndex may rewrite the caller's query object (hospital code and name). If it
            // fails, no event is added and Success is still returned.
            if (ErrorCode.Success == SearchActIndex(actIndexQry, ref actIndexList))
            {
                int nActIndexListCount = actIndexList.Count;

                // 编号
                int nEventNo = 1;
                // Event numbers start at 1 and advance only when an event is actually added. Three
                // entries where the second has an unknown code give events 1 and 2, with no gap.
                for (int i = 0; i < nActIndexListCount; ++i)
                {
                    IntegViewActIndex actIndex = actIndexList[i];
                    // Null entries in the index list are skipped without consuming an event
                    // number.
                    if (null == actIndex) { continue; }
                    actContentList.Clear();
                    // 调用方法获取详细信息
                    if (ErrorCode.Success == GetActDetail(actIndex, ref actContentList))
                    {
                        // 创建事件对象
                        EventInfo eventInfo = new EventInfo();
                        // ActTime.Value throws InvalidOperationException for an entry with no
                        // activity time, so each listed entry must have one.
                        eventInfo.EventDateTime = actIndex.ActTime.Value;
                        // IndexList is built positionally: [0] PatID, [1] HospitalCode, [2]
                        // PatLocalID, [3] the visit number as text, and for some event types a
                        // date at [4]; consumers read it by these positions.
                        eventInfo.IndexList.Add(actIndex.PatID);
                        eventInfo.IndexList.Add(actIndex.HospitalCode);
                        eventInfo.IndexList.Add(actIndex.PatLocalID);
                        
                        eventInfo.SerialNo = actIndex.SerialNo;

                        // A null or empty operation state or lab-test state is shown as 无 (none),
                        // so these fields are never empty in the result.
                        if (null != actIndex.OperationState && actIndex.OperationState.Length > 0)
                        {
                            eventInfo.OperationState = actIndex.OperationState;
                        }
                        else
                        {
                            eventInfo.OperationState = "无";
                        }
                        if (null != actIndex.LabTestState && actIndex.LabTestState.Length > 0)
                        {
                            eventInfo.LabTestState = actIndex.LabTestState;
                        }
                        else
                        {
                            eventInfo.LabTestState = "无";
                        }
                        // The visit number is always appended, as an empty string when absent, so
                        // IndexList[3] exists for every event; VisitID 12 gives "12".
                        string strVisitID = "";
                        int nVisitID;
                        if (actIndex.VisitID.HasValue)
                        {
                            nVisitID = actIndex.VisitID.Value;
                            strVisitID = nVisitID.ToString();
                        }
                        eventInfo.IndexList.Add(strVisitID);

                        string strCode = actIndex.ActCode;
                        if (null == strCode)
                        {
                            continue;
                        }
                        // 根据活动动作信息编码
                        switch (strCode)
                        {
                            // Content fields are read by position from the list GetActDetail
                            // built: [0] the time, [1] Hospital, [2] HospitalAlias, and [3] onward
                            // the description strings in order. GetByIndex turns any position past
                            // the end into "".
                            case "INP_VISIT":
                                eventInfo.EventType = "住院";
                                // An inpatient visit with no end time is still open and is flagged
                                // as the current visit.
                                if (!actIndex.ActEndTime.HasValue)
                                {
                                    eventInfo.IsCurrentVisit = true;
                                }
                                else
                                {
                                    eventInfo.IsCurrentVisit = false;
                                }
                                // 科室代码
                                eventInfo.ContentList.Add(GetByIndex(actContentList, 1));
                                // 科室
                                eventInfo.ContentList.Add(GetByIndex(actContentList, 3));
                                // 诊断代码
                                eventInfo.ContentList.Add(GetByIndex(actContentList, 4));
                                // 诊断名称
                                eventInfo.ContentList.Add(GetByIndex(actContentList, 5));
                                break;
                            case "OP_VISIT":
                                eventInfo.EventType = "门诊";
                                // 科室代码
                                eventInfo.ContentList.Add(GetByIndex(actContentList, 1));
                                // 科室
                                eventInfo.ContentList.Add(GetByIndex(actContentList, 3));
                                // 诊断代码
                                eventInfo.ContentList.Add(GetByIndex(actContentList, 4));
                                // 诊断名称
                                eventInfo.ContentList.Add(GetByIndex(actContentList, 5));
                                // Outpatient events also carry the visit date at IndexList[4] in
                                // yyyy-MM-dd form.
                                eventInfo.IndexList.Add(actIndex.ActTime.Value.ToString("yyyy-MM-dd"));
                                break;
                            // Admission, transfer, discharge and operation events get only their
                            // type label; their ContentList stays empty even though GetActDetail
                            // filled detail for them.
                            case "ADMISSION":
                                eventInfo.EventType = "入院";
                                break;
                            case "DEPT_TRANSFER":
                                eventInfo.EventType = "转科";
                                break;
                            case "DISCHARGE":
                                eventInfo.EventType = "出院";
                                break;
                            case "OPERATION":
                                eventInfo.EventType = "手术";
                                break;
                            // The rescue detail list holds at most three descriptions at [3] to
                            // [5], then the end time when present. [6] is therefore the end time
                            // only when all three descriptions exist; with two, the end time sits
                            // at [5] and [6] yields "". Fields are added in the order 3, 4, 6, 5,
                            // so ContentList[2] comes from position 6.
                            case "SALVIGE":
                                eventInfo.EventType = "抢救";
                                // 科室
                                eventInfo.ContentList.Add(GetByIndex(actContentList, 3));
                                // 诊断名称
                                eventInfo.ContentList.Add(GetByIndex(actContentList, 4));
                                // 完成结果
                                eventInfo.ContentList.Add(GetByIndex(actContentList, 6));
                                // 诊断代码
                                eventInfo.ContentList.Add(GetByIndex(actContentList, 5));
                                // The visit date is appended only when VisitDateTime is set, so a
                                // rescue event's IndexList has four or five entries.
                                if (actIndex.VisitDateTime.HasValue)
                                {
                                    eventInfo.IndexList.Add(actIndex.VisitDateTime.Value.ToString("yyyy-MM-dd"));
                                }
                                break;
                            // GetActDetail keeps at most one description for a physical, so
                            // position 3 is that description or "".
                            case "PHYSICAL":
                                eventInfo.EventType = "体检";
                                // 科室代码
                                eventInfo.ContentList.Add(GetByIndex(actContentList, 1));
                                // 科室
                                eventInfo.ContentList.Add(GetByIndex(actContentList, 3));
                                break;
                            // Emergency entries keep up to three descriptions, so positions 3, 4
                            // and 5 are the first, second and third descriptions, and the date
                            // goes to IndexList[4].
                            case "EMERGENCY_TREAT":
                                eventInfo.EventType = "急诊";
                                // 科室代码
                                eventInfo.ContentList.Add(GetByIndex(actContentList, 1));
                                // 科室
                                eventInfo.ContentList.Add(GetByIndex(actContentList, 3));
                                // 诊断代码
                                eventInfo.ContentList.Add(GetByIndex(actContentList, 4));
                                // 诊断名称
                                eventInfo.ContentList.Add(GetByIndex(actContentList, 5));
                                eventInfo.IndexList.Add(actIndex.ActTime.Value.ToString("yyyy-MM-dd"));
                                break;
                            // Position 3 is the single condition word that GetActDetail keeps for
                            // PAT_STATUS.
                            case "PAT_STATUS":
                                eventInfo.EventType = "病情变化";
                                // 病情
                                eventInfo.ContentList.Add(GetByIndex(actContentList, 3));
                                break;
                            // This continue applies to the for loop, so an unrecognised code drops
                            // the entry before it is numbered or added.
                            default:
                                continue;
                        }
                        // 赋予事件编号的值
                        eventInfo.EventNo = nEventNo++;
                        eventInfoList.Add(eventInfo);
                    }
                }
            }
            // Success is returned even when the search failed or every entry was skipped; an empty
            // list is then the only sign.
            return ErrorCode.Success;
        }
        /// <summary>
        /// 查询病人活动索引信息
        /// </summary>
        /// <param name="actIndexQry">查询条件</param>
        /// <param name="actIndexList">活动指针列表（结果）</param>
        /// <returns>值小于0表示错误，参考ErrorCode.cs中错误码说明</returns>
        public int SearchActIndex(ActIndexQry actIndexQry, ref ActIndexList actIndexList)
        {
            // Validates the query, then routes it by mode. The query object is modified in place,
            // so a caller that reuses it afterwards sees the local hospital code and name written
            // into it.
            ISession session = NHibernateDatabaseFactory.GetISession();
            if (null == actIndexQry) return -1;
            // HospitalCode must be non-null in every mode, including the single-database ones that
            // then replace it with the local code.
            if (null == actIndexQry.HospitalCode) return -1;

            switch (DBMode)
            {
                case DBMode.EMR_ONLY:
                case DBMode.EHR_ONLY:
                    // Single-database modes always search the local database, whatever hospital
                    // the caller asked for, and return the rules layer's code directly.
                    actIndexQry.HospitalCode = LocalHospitalCode;
                    actIndexQry.HospitalName = LocalHospitalName;
                    return GetEMRDBAccess(session).SearchActIndex(actIndexQry, ref actIndexList);
                case DBMode.EMR_AND_EHR:
                    {
                        // 汇总查询
                        if (DisplayLevel.HOSPITAL_DATA == actIndexQry.EventLevel)
                        {
                            // HOSPITAL_DATA level: the exclusion filter is cleared, and the local
                            // database is queried only when the request names the local hospital;
                            // the search's return code is discarded.
                            actIndexQry.HospitalCodeNotInclude = null;
                            if (0 == string.Compare(actIndexQry.HospitalCode, LocalHospitalCode))
                            {
                                actIndexQry.HospitalCode = this.LocalHospitalCode;
                                actIndexQry.HospitalName = this.LocalHospitalName;
                                GetEMRDBAccess(session).SearchActIndex(actIndexQry, ref actIndexList);
                            }
                            else
                            {
                            }
                        }
                        // 不汇总
                        else
                        {
                            // Other levels: results go to a temporary list and are copied to the
                            // caller's list, minus any entry whose HospitalCode equals the local
                            // code. With local code H1 and results from H1, H2 and H2, the two H2
                            // entries are appended.
                            ActIndexList tempActIndexList = new ActIndexList();
                            actIndexQry.HospitalCodeNotInclude = LocalHospitalCode;
                            actIndexQry.HospitalCode = LocalHospitalCode;
                            actIndexQry.HospitalName = LocalHospitalName;
                            GetEMRDBAccess(session).SearchActIndex(actIndexQry, ref tempActIndexList);
                            // 去除本院？
                            int nActIndexListCount = tempActIndexList.Count;
                            for (int i = 0; i < nActIndexListCount; ++i)
                            {
                                // actIndexQry.HospitalCode was just set to LocalHospitalCode, so
                                // this compares each result against the local code.
                                if (0 == string.Compare(actIndexQry.HospitalCode, tempActIndexList[i].HospitalCode))
                                {
                                    continue;
                                }
                                actIndexList.Add(tempActIndexList[i]);
                            }
                        }
                        // The combined mode reports Success whether or not a search ran or found
                        // anything.
                        return ErrorCode.Success;
                    }
            }
            return -1;
        }
        /// <summary>
        /// 获得活动摘要列表
        /// </summary>
        /// <param name="actIndex">要获取详细内容的活动索引对象</param>
        /// <param name="actDetailList">活动摘要列表</param>
        /// <returns>值小于0表示错误，参考ErrorCode.cs中错误码说明</returns>
        public int GetActDetail(IntegViewActIndex actIndex, ref ActDetailList actDetailList)
        {
            // Appends, never clears: a fixed head (activity time, Hospital, HospitalAlias)
            // followed by a capped number of description strings. Callers must clear actDetailList
            // between entries, and it must be non-null.
            if (null == actIndex) { return -1; }
            switch (actIndex.ActCode)
            {
                // Visits use a date-only format and keep at most six descriptions; an index with
                // eight descriptions gives nine entries, positions 0 to 8.
                case "INP_VISIT":
                    // 住院
                    actDetailList.Add(actIndex.ActTime.Value.ToString("yyyy-MM-dd"));
                    actDetailList.Add(actIndex.Hospital);
                    actDetailList.Add(actIndex.HospitalAlias);
                    int actDetailListCount = actIndex.ActDepictList.Count;
                    if (actDetailListCount > 6)
                    {
                        actDetailListCount = 6;
                    }
                    for (int i = 0; i < actDetailListCount; ++i)
                    {
                        actDetailList.Add(actIndex.ActDepictList[i]);
                    }
                    return ErrorCode.Success;
                case "OP_VISIT":
                    // 门诊
                    actDetailList.Add(actIndex.ActTime.Value.ToString("yyyy-MM-dd"));
                    actDetailList.Add(actIndex.Hospital);
                    actDetailList.Add(actIndex.HospitalAlias);
                    // actDetailListCount is declared in the INP_VISIT section and reused by every
                    // later case, which C# allows because all case sections share the switch
                    // block's scope.
                    actDetailListCount = actIndex.ActDepictList.Count;
                    if (actDetailListCount > 6)
                    {
                        actDetailListCount = 6;
                    }
                    for (int i = 0; i < actDetailListCount; ++i)
                    {
                        actDetailList.Add(actIndex.ActDepictList[i]);
                    }
                    return ErrorCode.Success;
                // Admission, transfer, discharge and operation use a full timestamp and keep at
                // most four descriptions, so each yields three to seven entries.
                case "ADMISSION":
                    // 入院
                    actDetailList.Add(actIndex.ActTime.Value.ToString("yyyy-MM-dd HH:mm:ss"));
                    actDetailList.Add(actIndex.Hospital);
                    actDetailList.Add(actIndex.HospitalAlias);
                    actDetailListCount = actIndex.ActDepictList.Count;
                    if (actDetailListCount > 4)
                    {
                        actDetailListCount = 4;
                    }
                    for (int i = 0; i < actDetailListCount; ++i)
                    {
                        actDetailList.Add(actIndex.ActDepictList[i]);
                    }
                    return ErrorCode.Success;
                case "DEPT_TRANSFER":
                    // 转科
                    actDetailList.Add(actIndex.ActTime.Value.ToString("yyyy-MM-dd HH:mm:ss"));
                    actDetailList.Add(actIndex.Hospital);
                    actDetailList.Add(actIndex.HospitalAlias);
                    actDetailListCount = actIndex.ActDepictList.Count;
                    if (actDetailListCount > 4)
                    {
                        actDetailListCount = 4;
                    }
                    for (int i = 0; i < actDetailListCount; ++i)
                    {
                        actDetailList.Add(actIndex.ActDepictList[i]);
                    }
                    return ErrorCode.Success;
                case "DISCHARGE":
                    // 出院
                    actDetailList.Add(actIndex.ActTime.Value.ToString("yyyy-MM-dd HH:mm:ss"));
                    actDetailList.Add(actIndex.Hospital);
                    actDetailList.Add(actIndex.HospitalAlias);
                    actDetailListCount = actIndex.ActDepictList.Count;
                    if (actDetailListCount > 4)
                    {
                        actDetailListCount = 4;
                    }
                    for (int i = 0; i < actDetailListCount; ++i)
                    {
                        actDetailList.Add(actIndex.ActDepictList[i]);
                    }
                    return ErrorCode.Success;
                case "OPERATION":
                    // 手术
                    actDetailList.Add(actIndex.ActTime.Value.ToString("yyyy-MM-dd HH:mm:ss"));
                    actDetailList.Add(actIndex.Hospital);
                    actDetailList.Add(actIndex.HospitalAlias);
                    actDetailListCount = actIndex.ActDepictList.Count;
                    if (actDetailListCount > 4)
                    {
                        actDetailListCount = 4;
                    }
                    for (int i = 0; i < actDetailListCount; ++i)
                    {
                        actDetailList.Add(actIndex.ActDepictList[i]);
                    }
                    return ErrorCode.Success;
                // At most three descriptions, then the end time when one is recorded, so the list
                // has three to seven entries and the end time's position depends on how many
                // descriptions exist.
                case "SALVIGE":
                    // 抢救
                    actDetailList.Add(actIndex.ActTime.Value.ToString("yyyy-MM-dd HH:mm:ss"));
                    actDetailList.Add(actIndex.Hospital);
                    actDetailList.Add(actIndex.HospitalAlias);
                    actDetailListCount = actIndex.ActDepictList.Count;
                    if (actDetailListCount > 3)
                    {
                        actDetailListCount = 3;
                    }
                    for (int i = 0; i < actDetailListCount; ++i)
                    {
                        actDetailList.Add(actIndex.ActDepictList[i]);
                    }
                    if (actIndex.ActEndTime.HasValue)
                    {
                        actDetailList.Add(actIndex.ActEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss"));
                    }
                    return ErrorCode.Success;
                // A physical keeps at most one description after the three head entries.
                case "PHYSICAL":
                    // 体检
                    actDetailList.Add(actIndex.ActTime.Value.ToString("yyyy-MM-dd HH:mm:ss"));
                    actDetailList.Add(actIndex.Hospital);
                    actDetailList.Add(actIndex.HospitalAlias);
                    actDetailListCount = actIndex.ActDepictList.Count;
                    if (actDetailListCount > 1)
                    {
                        actDetailListCount = 1;
                    }
                    for (int i = 0; i < actDetailListCount; ++i)
                    {
                        actDetailList.Add(actIndex.ActDepictList[i]);
                    }
                    return TALLEREN.DataModel.ErrorCode.Success;
                // An emergency keeps at most three descriptions, giving three to six entries.
                case "EMERGENCY_TREAT":
                    // 急诊
                    actDetailList.Add(actIndex.ActTime.Value.ToString("yyyy-MM-dd HH:mm:ss"));
                    actDetailList.Add(actIndex.Hospital);
                    actDetailList.Add(actIndex.HospitalAlias);
                    actDetailListCount = actIndex.ActDepictList.Count;
                    if (actDetailListCount > 3)
                    {
                        actDetailListCount = 3;
                    }
                    for (int i = 0; i < actDetailListCount; ++i)
                    {
                        actDetailList.Add(actIndex.ActDepictList[i]);
                    }
                    return TALLEREN.DataModel.ErrorCode.Success;
                // A status entry keeps only its first description, the condition word that
                // GetEventInfo reads at position 3.
                case "PAT_STATUS":
                    // 病情
                    actDetailList.Add(actIndex.ActTime.Value.ToString("yyyy-MM-dd HH:mm:ss"));
                    actDetailList.Add(actIndex.Hospital);
                    actDetailList.Add(actIndex.HospitalAlias);
                    actDetailListCount = actIndex.ActDepictList.Count;
                    if (actDetailListCount > 1)
                    {
                        actDetailListCount = 1;
                    }
                    for (int i = 0; i < actDetailListCount; ++i)
                    {
                        actDetailList.Add(actIndex.ActDepictList[i]);
                    }
                    return TALLEREN.DataModel.ErrorCode.Success;
                // -2, unlike the -1 used for a null index, marks an activity code with no layout
                // here; GetEventInfo skips such entries.
                default:
                    return -2;
            }
        }

        /// <summary>
        /// ADT消息列表
        /// </summary>
        /// <param name="qry"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        public int GetADTLogList(ADTLogQry qry, ref ADTLogList list)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            // Both the query and the result list must be non-null; single-database modes then
            // overwrite qry.HospitalCode with the local code before searching.
            if (null == qry) { return -1; }
            if (null == list) { return -1; }
            switch (DBMode)
            {
                case DBMode.EMR_ONLY:
                case DBMode.EHR_ONLY:
                    qry.HospitalCode = LocalHospitalCode;
                    return GetEMRDBAccess(session).SearchADTLogList(qry, ref list);
                case DBMode.EMR_AND_EHR:
                    // Combined mode: only a query naming the local hospital is searched; its
                    // return code is discarded and Success is returned.
                    if (0 == string.Compare(qry.HospitalCode, LocalHospitalCode))
                    {
                        //本院
                        GetEMRDBAccess(session).SearchADTLogList(qry, ref list);
                    }
                    else
                    {
                        //外院
                    }
                    return ErrorCode.Success;
            }
            return -1;
        }

        #endregion

        #region IEMRServiceController 成员

        /// <summary>
        /// 初始化。参数应该通过置入的方式，而不应该通过xml，借以提升灵活性。
        /// </summary>
        /// <returns></returns>
        public int Initialize()
        {
            // Any failure, such as a missing file, malformed XML or an error inside the loops,
            // leaves the settings read so far in place and is rethrown wrapped in a new Exception.
            try
            {
                // config.xml is read from the folder of this assembly (the project ships one beside
                // it). LocalPath keeps the leading "/" of a Unix path, which CodeBase.Substring(8) cut.
                string strPath = new Uri(System.Reflection.Assembly.GetExecutingAssembly().CodeBase).LocalPath;
                string strFileName = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(strPath), "config.xml");

                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                // With no resolver, external resources referenced from config.xml, such as DTDs or
                // external entities, are not fetched while the document loads.
                doc.XmlResolver = null;
                doc.Load(strFileName);
                string xpath = "config/db/connect";
                // Each config/db/connect node whose name attribute is ehr or emr
                // (case-insensitive) is parsed into a DBInfo; nodes without a name attribute or
                // with another name are skipped.
                System.Xml.XmlNodeList nodeList = doc.SelectNodes(xpath);
                for (int i = 0; i < nodeList.Count; ++i)
                {
                    System.Xml.XmlNode node = nodeList[i];
                    if (null == node) { continue; }
                    System.Xml.XmlAttribute attribute = node.Attributes["name"];
                    if (null == attribute) { continue; }
                    if (0 == string.Compare(attribute.Value, "ehr", true))
                    {
                        DBInfo ehr = new DBInfo();
                        LoadDBInfo(node, ehr);
                    }
                    else if (0 == string.Compare(attribute.Value, "emr", true))
                    {
                        DBInfo emr = new DBInfo();
                        LoadDBInfo(node, emr);
                    }
                }

                // 获得运行模式
                xpath = "config/mode";
                // Every config/mode node is applied in document order, so the last one decides.
                // Text other than EHR_ONLY or EMR_AND_EHR (case-insensitive), including an empty
                // element, selects EMR_ONLY; with no mode node the current mode is kept.
                nodeList = doc.SelectNodes(xpath);
                for (int i = 0; i < nodeList.Count; ++i)
                {
                    System.Xml.XmlNode node = nodeList[i];
                    if (null == node) { continue; }
                    // 如果配置为"EHR_ONLY"
                    if (0 == string.Compare(node.InnerText, "EHR_ONLY", true))
                    {
                        SetDBMode(DBMode.EHR_ONLY);
                    }
                    // 如果配置为"EMR_AND_EHR"
                    else if (0 == string.Compare(node.InnerText, "EMR_AND_EHR", true))
                    {
                        SetDBMode(DBMode.EMR_AND_EHR);
                    }
                    // 其他配置（包括且不限于"EMR_ONLY"）
                    else
                    {
                        SetDBMode(DBMode.EMR_ONLY);
                    }
                }

                // 本院代码
                xpath = "config/hospital/code";
                // The hospital code, and the name below, follow the same last-node-wins rule; with
                // no matching node, the values from the field initializers stay.
                nodeList = doc.SelectNodes(xpath);
                for (int i = 0; i < nodeList.Count; ++i)
                {
                    System.Xml.XmlNode node = nodeList[i];
                    if (null == node) { continue; }
                    SetLocalHospitalCode(node.InnerText);
                }

                // 本院名称
                xpath = "config/hospital/name";
                nodeList = doc.SelectNodes(xpath);
                for (int i = 0; i < nodeList.Count; ++i)
                {
                    System.Xml.XmlNode node = nodeList[i];
                    if (null == node) { continue; }
                    SetLocalHospitalName(node.InnerText);
                }
            }
            catch (Exception exp)
            {
                // Formatting with "{0}" reproduces the original message unchanged, and the
                // original exception is kept as InnerException for callers that need its type or
                // stack.
                Exception exception = new Exception(
                            string.Format("{0}", exp.Message), exp);
                throw exception;
            }
            // 0 means the whole file was processed; failures never come back as a code, they are
            // thrown.
            return 0;
        }

        /// <summary>
        /// 加载档案数据库视图参数
        /// </summary>
        /// <param name="node"></param>
        /// <param name="dbInfo"></param>
        /// <returns></returns>
        private int LoadDBInfo(System.Xml.XmlNode node, DBInfo dbInfo)
        {
            // Returns -1 for a null node or target. Otherwise it copies the text of child elements
            // named server, user and password (case-insensitive) into dbInfo, ignores other
            // children, and lets a later duplicate overwrite an earlier one.
            if (node == null || null == dbInfo) { return -1; }
            int childCount = node.ChildNodes.Count;
            for (int i = 0; i < childCount; ++i)
            {
                System.Xml.XmlNode child = node.ChildNodes[i];
                if (null == child) { continue; }
                if (0 == string.Compare(child.Name, "server", true))
                {
                    dbInfo.ServerName = child.InnerText;
                }
                else if (0 == string.Compare(child.Name, "user", true))
                {
                    dbInfo.UserName = child.InnerText;
                }
                else if (0 == string.Compare(child.Name, "password", true))
                {
                    dbInfo.Password = child.InnerText;
                }
            }
            return 0;
        }

        /// <summary>
        /// 根据索引位置取得数据，没有则返回""
        /// </summary>
        /// <param name="list"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        private string GetByIndex(List<string> list, int index)
        {
            // Returns "" instead of throwing for a null list or an out-of-range index, so reading
            // position 6 of a five-entry detail list yields an empty field; a null element inside
            // the list is returned as null.
            if (null == list) { return ""; }
            if (index < 0 || index >= list.Count) { return ""; }
            return list[index];
        }
        #endregion
    }
}
