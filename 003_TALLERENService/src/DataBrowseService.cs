/*
 * Serves read-only browsing of exam data over the service: exam items, their image and media
 * records, reports, care follow-up reports, a patient's exam history and DICOM settings. Each
 * public method opens an NHibernate session, starts the stopwatch, builds a DAO, rules and
 * validator chain, runs one query into the caller's ref list, then stops the stopwatch and
 * disconnects the session in finally. Results that carry stored paths are passed through
 * GetMediaInfo and GetAbsolutePath, with one media list per call shared by every lookup in that
 * call. The return value is 0 when something was found and 1 otherwise. Exceptions are logged and
 * rethrown wrapped.
 */
using System;
using System.Configuration;
using System.ServiceModel;
using System.ServiceModel.Description;
using NHibernate;
using DataDeal;

using TALLEREN.DataModel;
using TALLEREN.Service;
using TALLEREN.IService;

namespace TALLEREN.Service
{
    // 注意: 如果更改此处的类名 "DataBrowseService"，您必须同时更新 Web.config 和/或 App.config 中的引用
    [System.ServiceModel.Activation.AspNetCompatibilityRequirements(RequirementsMode = System.ServiceModel.Activation.AspNetCompatibilityRequirementsMode.Allowed)]
    public class DataBrowseService : IHDWSBase, IDataBrowseService
    {
        #region IDataBrowseService 成员

        /// <summary>
        /// 获取检查项目主体
        /// </summary>
        /// <param name="clsExamMasterItemQry">检查项目主体查询结构、列表结构均继承querybaseinfo类</param>
        /// <param name="clsExamMasterItemsList">检查项目列表</param>
        /// <returns>0执行成功，1参数校验失败，2数据库操作失败（数据库里无数据也返回此错误值）</returns>
        public int GetExamMasterItemList(IHDExamMasterItemQry clsExamMasterItemQry, ref IHDExamMasterItemsList clsExamMasterItemsList)
        {
            // Obtained before the try so the finally block can reach it whether the method returns
            // or throws.
            ISession Session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                // Starts at 1 and becomes 0 only when the rules layer returns a positive count, so
                // an empty result and a rejected query both come back as 1; the code here returns
                // only 0 or 1, and other failures leave as exceptions.
                int nRet = 1;
                // The DAO wraps the session, the rules object wraps the DAO, and the validator is
                // attached before the query runs.
                DataDeal.IHDDataView.ExamMasterItemsDAO objDal = new DataDeal.IHDDataView.ExamMasterItemsDAO(Session);
                DataDeal.IHDDataView.ExamMasterItemsRules objBll = new DataDeal.IHDDataView.ExamMasterItemsRules(objDal);
                objBll.SetValidate(new DataDeal.IHDDataView.ExamMasterItemsValidate());
                // The rules layer fills the caller's list in place through ref; i is its returned
                // count.
                int i = objBll.GetExamMasterItemList(clsExamMasterItemQry, ref clsExamMasterItemsList);
                if (i > 0)
                {
                    nRet = 0;
                }
                StopSW("ActService.DataBrowseService.GetExamMasterItemList");
                return nRet;
            }
            catch (Exception ex)
            {
                // Logged first, then rethrown with the failing method's name as the message and
                // the original exception kept as the inner exception.
                AddErrorLog(ex);
                throw new Exception(ex.TargetSite.ToString(), ex);
            }
            finally
            {
                // Disconnect releases the session's database connection without closing the
                // session.
                Session.Disconnect();
            }
        }
        /// <summary>
        /// 创建文本文件
        /// </summary>
        public void CreateTextFile(string textToAdd)
        {
            // The StreamWriter(path) constructor overwrites, so each call replaces the file's
            // contents rather than appending.
            string path = @"c:\1.log";
            System.IO.StreamWriter writer = new System.IO.StreamWriter(path);
            writer.Write(textToAdd);
            writer.Flush();
            writer.Close();
        }

        /// <summary>
        ///  获取检查项目数据
        /// </summary>
        /// <param name="clsExamMasterItemDataQry">检查项目数据查询结构、列表结构均继承querybaseinfo类</param>
        /// <param name="clsListExamMasterItemData">检查项目数据列表</param>
        /// <returns>0执行成功，1参数校验失败，2数据库操作失败（数据库里无数据也返回此错误值）</returns>
        public int GetMedItemDataList(IHDExamMasterItemDataQry clsExamMasterItemDataQry, ref IHDExamMasterItemDataList clsListExamMasterItemData)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nRet = 1;
                // Dispatches on eQryDate; any other value leaves the list as the caller passed it.
                if ((clsExamMasterItemDataQry.eQryDate == IHDEnumQryDate.EXAM_MASTER_ITEM_DATA))
                {
                    GetExamMasterItemDataList(session, clsExamMasterItemDataQry, ref clsListExamMasterItemData);
                }
                else if ((clsExamMasterItemDataQry.eQryDate == IHDEnumQryDate.OPERATION_ITEM_DATA))
                {
                    GetOperationItemDataList(session, clsExamMasterItemDataQry, ref clsListExamMasterItemData);
                }
                // Count is taken on the whole ref list, so entries that were in it before the call
                // also make the result 0.
                if ((clsListExamMasterItemData.Count > 0))
                {
                    nRet = 0;
                }
                StopSW("ActService.DataBrowseService.GetExamMasterItemDataList");
                return nRet;
            }
            catch (Exception ex)
            {
                AddErrorLog(ex);
                throw new Exception(ex.TargetSite.ToString(), ex);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 获取检查项目数据
        /// </summary>
        private void GetExamMasterItemDataList(ISession session, IHDExamMasterItemDataQry clsExamMasterItemDataQry, ref IHDExamMasterItemDataList clsListExamMasterItemData)
        {
            // A null session returns silently and leaves the list unchanged.
            if (session == null) return;

            DataDeal.IHDDataView.ExamMasterItemDataDAO Dal = new DataDeal.IHDDataView.ExamMasterItemDataDAO(session);
            DataDeal.IHDDataView.ExamMasterItemDataRules objBll = new DataDeal.IHDDataView.ExamMasterItemDataRules(Dal);
            objBll.SetValidate(new DataDeal.IHDDataView.ExamMasterItemDataValidate());
            int i = objBll.GetExamMasterItemDataList(clsExamMasterItemDataQry, ref clsListExamMasterItemData);
            if (i > 0)
            {
                // Created once per call and passed by ref to every GetMediaInfo call in the loop,
                // so all lookups for this request share it.
                IHDMediaInfoList clsListMediaInfo = new IHDMediaInfoList();
                foreach (IHDExamMasterItemData oItem in clsListExamMasterItemData)
                {
                    // strFirstMediaType serves as the lookup key here and is overwritten on the
                    // next line with the resolved type, so these two lines must stay in this
                    // order.
                    IHDMediaInfo oMediaInfo = GetMediaInfo(session, oItem.strFirstMediaType, ref clsListMediaInfo);
                    oItem.strFirstMediaType = oMediaInfo.strMediaType;
                    // The stored path is turned into an absolute one using the media record just
                    // resolved.
                    oItem.strFirstPath = GetAbsolutePath(oItem.strFirstPath, oMediaInfo);
                }

            }
        }

        /// <summary>
        /// 获取术中Vedio、photo、audio
        /// </summary>
        private void GetOperationItemDataList(ISession session, IHDExamMasterItemDataQry clsExamMasterItemDataQry, ref IHDExamMasterItemDataList clsListExamMasterItemData)
        {
            if (session == null) return;
            // This rules object takes the session directly, with no separate DAO or validator.
            DataDeal.IHDOperationTreat.OperationItemDataRules objBll = new DataDeal.IHDOperationTreat.OperationItemDataRules(session);

            IHDOperationItemDataQry oOperationItemDataQry = new IHDOperationItemDataQry();
            // Only the exam number is carried over, as strRefSerialNo; no other field of the
            // incoming query is used.
            oOperationItemDataQry.strRefSerialNo = clsExamMasterItemDataQry.strExamNo;
            IHDOperationItemDataList clsListOperationItemData = new IHDOperationItemDataList();
            objBll.GetOperationItemData(oOperationItemDataQry, ref clsListOperationItemData);
            if (clsListOperationItemData.Count > 0)
            {
                IHDMediaInfoList clsListMediaInfo = new IHDMediaInfoList();
                foreach (IHDOperationItemData oItem in clsListOperationItemData)
                {
                    // Each operation item is copied into an exam item, so both query kinds return
                    // the same list type; strPatientLocalID takes strFilterScheduleId.
                    IHDExamMasterItemData oExamMasterItemData = new IHDExamMasterItemData();
                    IHDMediaInfo oFirstMediaInfo = GetMediaInfo(session, oItem.strFirstMedia, ref clsListMediaInfo);
                    IHDMediaInfo oSecondMediaInfo = GetMediaInfo(session, oItem.strSecondMedia, ref clsListMediaInfo);

                    oExamMasterItemData.lSerialNo = oItem.lSerialNo;
                    oExamMasterItemData.strDataType = oItem.strDataType;
                    oExamMasterItemData.strDicomModality = oItem.strDicomMoDality;
                    oExamMasterItemData.strExamNo = oItem.strRefSerialNo;
                    oExamMasterItemData.strPatientLocalID = oItem.strFilterScheduleId;

                    oExamMasterItemData.strFirstMediaType = oFirstMediaInfo.strMediaType;
                    oExamMasterItemData.strFirstPath = GetAbsolutePath(oItem.strFirstPath, oFirstMediaInfo);
                    oExamMasterItemData.strSecondMediaType = oSecondMediaInfo.strMediaType;
                    oExamMasterItemData.strSecondPath = GetAbsolutePath(oItem.strSecondPath, oSecondMediaInfo);

                    // Appended to the caller's list, so entries already in it are kept.
                    clsListExamMasterItemData.Add(oExamMasterItemData);
                }
            }
        }

        /// <summary>
        /// 获取检查项目的报告的信息
        /// </summary>
        /// <param name="clsExamMasterItemReportQry">检查项目报告查询结构、列表结构均继承querybaseinfo类</param>
        /// <param name="clsListExamMasterItemReport">检查项目报告列表</param>
        /// <returns>0执行成功，1参数校验失败，2数据库操作失败（数据库里无数据也返回此错误值）</returns>
        public int GetExamMasterItemReportList(IHDExamMasterItemReportQry clsExamMasterItemReportQry, ref IHDExamMasterItemReportList clsListExamMasterItemReport)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nRet = 1;
                DataDeal.IHDExamInfo.ExamMasterDAO oExamMasterDal = new DataDeal.IHDExamInfo.ExamMasterDAO(session);
                DataDeal.IHDExamInfo.ExamMasterRules oExamMasterBLL = new DataDeal.IHDExamInfo.ExamMasterRules(oExamMasterDal);
                oExamMasterBLL.SetValidate(new DataDeal.IHDExamInfo.ExamMasterValidate());
                IHDPatExamMaster oPatExamMaster = new IHDPatExamMaster();
                // Loads the exam master by exam number only to read its exam class.
                oExamMasterBLL.GetPatExamMaster(clsExamMasterItemReportQry.strExamNo, ref oPatExamMaster);
                // Example: exam class "CT" gives the key "CTrpt"; the appSettings value under that
                // key is passed to the report query.
                string strReportFlagName = string.Format("{0}rpt", oPatExamMaster.strExamClass);
                string strReportFlagValue = ConfigurationManager.AppSettings[strReportFlagName];
                DataDeal.IHDDataView.ExamMasterItemReportDAO Dal = new DataDeal.IHDDataView.ExamMasterItemReportDAO(session);
                DataDeal.IHDDataView.ExamMasterItemReportRules objBll = new DataDeal.IHDDataView.ExamMasterItemReportRules(Dal);
                objBll.SetValidate(new DataDeal.IHDDataView.ExamMasterItemReportValidate());
                int i = objBll.GetExamMasterItemReportList(clsExamMasterItemReportQry, strReportFlagValue, ref clsListExamMasterItemReport);
                if (i > 0)
                {
                    IHDMediaInfoList clsListMediaInfo = new IHDMediaInfoList();
                    foreach (IHDExamMasterItemReport oItem in clsListExamMasterItemReport)
                    {
                        IHDMediaInfo oFirstMedia = GetMediaInfo(session, oItem.strFirstMediaType, ref clsListMediaInfo);
                        IHDMediaInfo oSecondMedia = GetMediaInfo(session, oItem.strSecondMediaType, ref clsListMediaInfo);
                        // FTP media sets the type and an absolute path. Net-share media sets the
                        // type and copies the user name and password, leaving the stored path as
                        // it is. Any other type leaves the item's first-media fields untouched.
                        if (oFirstMedia.strMediaType == IHDWSConst.MEDIATYPE_FTP)
                        {
                            oItem.strFirstMediaType = oFirstMedia.strMediaType;
                            oItem.strFirstPath = GetAbsolutePath(oItem.strFirstPath, oFirstMedia);
                        }
                        else if (oFirstMedia.strMediaType == IHDWSConst.MEDIATYPE_NETSHARE)
                        {
                            oItem.strFirstMediaType = oFirstMedia.strMediaType;
                            oItem.strUserName = oFirstMedia.strUserName;
                            oItem.strPwd = oFirstMedia.strUserPWD;
                        }

                        if (oSecondMedia.strMediaType == IHDWSConst.MEDIATYPE_FTP)
                        {
                            oItem.strSecondMediaType = oSecondMedia.strMediaType;
                            oItem.strSecondPath = GetAbsolutePath(oItem.strSecondPath, oSecondMedia);
                        }
                        else if (oSecondMedia.strMediaType == IHDWSConst.MEDIATYPE_NETSHARE)
                        {
                            oItem.strSecondMediaType = oSecondMedia.strMediaType;
                            oItem.strUserName = oSecondMedia.strUserName;
                            oItem.strPwd = oSecondMedia.strUserPWD;
                        }
                    }
                    nRet = 0;
                }
                StopSW("ActService.DataBrowseService.GetExamMasterItemReportList");
                return nRet;
            }
            catch (Exception ex)
            {
                AddErrorLog(ex);
                throw new Exception(ex.TargetSite.ToString(), ex);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 获取病人历史数据信息
        /// </summary>
        public int GetPatMedDataList(string strPatientID, string strExamNo, ref IHDPatExamList clsListPatMedData)
        {

            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nRet = 1;
                GetPatExamDataList(session, strPatientID, strExamNo, ref clsListPatMedData);
                // Checked for null as well as empty before counting.
                if ((clsListPatMedData != null && clsListPatMedData.Count > 0))
                {
                    nRet = 0;
                }
                StopSW("ActService.DataBrowseService.GetPatMedDataList");
                return nRet;
            }
            catch (Exception ex)
            {
                AddErrorLog(ex);
                throw new Exception(ex.TargetSite.ToString(), ex);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 获取病人历史数据信息
        /// </summary>
        private void GetPatExamDataList(ISession session, string strPatientID, string strExamNo, ref IHDPatExamList clsListExamData)
        {
            if (session == null) return;

            // A null or empty patient id throws CIHDDBInvalidParamExp, which GetPatMedDataList
            // logs and rethrows wrapped.
            if (strPatientID == string.Empty || strPatientID == null)
                throw new CIHDDBInvalidParamExp("strPatientID");

            IHDPatExamQry clsExamQry = new IHDPatExamQry();
            clsExamQry.strPatID = strPatientID;
            // The query always targets the 中心数据库 type.
            clsExamQry.eQryType = IHDEnumQryType.中心数据库;
            clsExamQry.strExamNo = strExamNo;
            IHDPatExamList ClsExamList = new IHDPatExamList();
            DataDeal.IHDExamInfo.IHDPatExamDAO dal = new DataDeal.IHDExamInfo.IHDPatExamDAO(session);
            DataDeal.IHDExamInfo.IHDPatExamRules bll = new DataDeal.IHDExamInfo.IHDPatExamRules(dal);
            bll.SetValidate(new DataDeal.IHDExamInfo.IHDPatExamValidate());
            DataDeal.IHDExamInfo.EcgPathDataDAO ECGdal = new DataDeal.IHDExamInfo.EcgPathDataDAO(session);
            DataDeal.IHDExamInfo.EcgPathDataRules ECGbll = new DataDeal.IHDExamInfo.EcgPathDataRules(ECGdal);
            ECGbll.SetValidate(new DataDeal.IHDExamInfo.EcgPathDataValidate());

            bll.GetFZPatExamMasterList(clsExamQry, ref ClsExamList);
            foreach (IHDPatExam item in ClsExamList)
            {
                string module = item.strExamClass;
                // Two-step lookup: the exam class is an appSettings key whose value is itself a
                // key. Example: class A maps to name N, then N maps to value V, and both N and V
                // go to GetImagePathList.
                string strReportFlagName = System.Configuration.ConfigurationManager.AppSettings[module];
                string strReportFlagValue = System.Configuration.ConfigurationManager.AppSettings[strReportFlagName];
                // Exams without a study UID are skipped and never reach the output list.
                if (item.strStudyUID != null && item.strStudyUID != string.Empty)
                {
                    DataDeal.CIHDDictAdmin.MediaDictDAO medidal = new DataDeal.CIHDDictAdmin.MediaDictDAO(session);
                    DataDeal.CIHDDictAdmin.MediaDictRules medibll = new DataDeal.CIHDDictAdmin.MediaDictRules(medidal);
                    medibll.SetValidate(new DataDeal.CIHDDictAdmin.MediaDictValidate());

                    IHDExamMasterItemDataList clsListExamItemData = new IHDExamMasterItemDataList();
                    bll.GetImagePathList(item.strExamNo, strReportFlagName, strReportFlagValue, ref clsListExamItemData);
                    IHDMediaInfo oMediaInfo = null;
                    for (int i = 0; i < clsListExamItemData.Count; i++)
                    {
                        IHDExamMasterItemData clsExamItemData = clsListExamItemData[i];
                        // Media info is resolved only from the first image record and then reused
                        // for every later record of the exam. That first record's credentials,
                        // media type and data type are copied onto the exam.
                        if (i == 0)
                        {
                            oMediaInfo = new IHDMediaInfo();
                            medibll.GetMediaInfoByMediaName(clsExamItemData.strFirstMediaType, out oMediaInfo);
                            item.strUserName = oMediaInfo.strUserName;
                            item.strPwd = oMediaInfo.strUserPWD;
                            item.strMedia = oMediaInfo.strMediaType;
                            item.strDataType = clsExamItemData.strDataType;
                        }
                        string strPath = "";
                        // Exams whose class equals the ECGClassName setting get plain absolute
                        // paths; all other exams are handled below by media type.
                        if ((module == ConfigurationManager.AppSettings["ECGClassName"]))
                        {
                            strPath = GetAbsolutePath(clsExamItemData.strFirstPath, oMediaInfo);
                            item.clsListExamDataPath.Add(strPath);
                        }
                        else
                        {
                            if ((oMediaInfo.strMediaType == IHDWSConst.MEDIATYPE_NETSHARE))
                            {
                                // Example: study "u", series "1", instance "2", SOP instance "s"
                                // and path "p" give "u;1;2;s;p".
                                strPath = string.Format("{0};{1};{2};{3};{4}", item.strStudyUID, clsListExamItemData[i].strSeriesNO, clsListExamItemData[i].strInstanceNO, clsListExamItemData[i].strSopinsTanceUID, clsExamItemData.strFirstPath);
                            }
                            else
                            {
                                strPath = GetAbsolutePath(clsExamItemData.strFirstPath, oMediaInfo);
                                // strStudyUID is overwritten on each pass, so after the loop it
                                // holds the last record's path. The empty check above has already
                                // run, so this does not change whether the exam is kept.
                                item.strStudyUID = strPath;
                            }
                            item.clsListExamDataPath.Add(strPath);
                        }
                    }
                    // Added once, after all of its paths are collected, to the caller's list.
                    clsListExamData.Add(item);
                }
            }
        }

        /// <summary>
        /// 去除相同的图片路径、主要用于术中采集的图片、视频、音频
        /// </summary>
        private IHDOperationItemDataList isCompare(IHDOperationItemDataList clsListOperationItemData)
        {
            // Walks from the end so that RemoveAt(i) never shifts the lower indices still to be
            // visited. An item is dropped when any earlier item has the same strFirstPath, so the
            // first occurrence stays. Example: paths a, b, a become a, b.
            int count = clsListOperationItemData.Count - 1;
            for (int i = count; i >= 0; i--)
            {
                for (int j = i - 1; j >= 0; j--)
                {
                    if (clsListOperationItemData[i].strFirstPath == clsListOperationItemData[j].strFirstPath)
                    {
                        clsListOperationItemData.RemoveAt(i);
                        // After a removal, the inner loop stops, because index i no longer holds
                        // the same item.
                        break;
                    }
                }
            }
            return clsListOperationItemData;
        }

        /// <summary>
        /// 获取Dicom的配置信息
        /// </summary>
        /// <param name="clsDicomSettingInfo">Dicom的配置信息</param>
        /// <returns>0执行成功，1参数校验失败，2数据库操作失败（数据库里无数据也返回此错误值）</returns>
        public int GetDicomSettingInfo(ref IHDDicomSettingInfo clsDicomSettingInfo)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nRet = 1;
                DataDeal.IHDDataView.DicomSettingInfoDAO objDal = new DataDeal.IHDDataView.DicomSettingInfoDAO(session);
                DataDeal.IHDDataView.DicomSettingInfoRules objBll = new DataDeal.IHDDataView.DicomSettingInfoRules(objDal);
                objBll.SetValidate(new DataDeal.IHDDataView.DicomSettingInfoValidate());

                ClientInfo objClientInfo = new ClientInfo();
                // The settings row is chosen by the IP taken from a new ClientInfo.
                int i = objBll.GetDicomSettingInfo(objClientInfo.IP, ref clsDicomSettingInfo);
                if (i > 0)
                    nRet = 0;
                StopSW("ActService.DataBrowseService.GetDicomSettingInfo");
                return nRet;
            }
            catch (Exception ex)
            {
                AddErrorLog(ex);
                throw new Exception(ex.TargetSite.ToString(), ex);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 查询诊断回访
        /// </summary>
        /// <param name="clsCareReportQry">查询请求信息</param>
        /// <param name="clsListCareReport">查询回的诊断回访报告</param>
        /// <returns>0执行成功，1参数校验失败，2数据库操作失败（数据库里无数据也返回此错误值）</returns>
        public int SearchCareReport(IHDCareReportQry clsCareReportQry, ref IHDCareReportList clsListCareReport)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nRet = 1;
                DataDeal.IHDCareTreat.CareReportDAO objDal = new DataDeal.IHDCareTreat.CareReportDAO(session);
                DataDeal.IHDCareTreat.CareReportRules objBll = new DataDeal.IHDCareTreat.CareReportRules(objDal);
                objBll.SetValidate(new DataDeal.IHDCareTreat.CareReportValidate());
                int i = objBll.SearchCareReport(clsCareReportQry, ref clsListCareReport);
                if (i > 0)
                {
                    IHDMediaInfoList clsListMediaInfo = new IHDMediaInfoList();
                    foreach (IHDCareReport oItem in clsListCareReport)
                    {
                        // Media names are looked up and then replaced by their resolved types, and
                        // both paths are made absolute, as in the other queries.
                        IHDMediaInfo oFirstMediaInfo = GetMediaInfo(session, oItem.strFirstMediaName, ref clsListMediaInfo);
                        IHDMediaInfo oSecondMediaInfo = GetMediaInfo(session, oItem.strSecondMediaName, ref clsListMediaInfo);

                        oItem.strFirstMediaName = oFirstMediaInfo.strMediaType;
                        oItem.strFirstPath = GetAbsolutePath(oItem.strFirstPath, oFirstMediaInfo);
                        oItem.strSecondMediaName = oSecondMediaInfo.strMediaType;
                        oItem.strSecondPath = GetAbsolutePath(oItem.strSecondPath, oSecondMediaInfo);
                    }
                    nRet = 0;
                }
                StopSW("ActService.DataBrowseService.SearchCareReport");
                return nRet;
            }
            catch (Exception ex)
            {
                AddErrorLog(ex);
                throw new Exception(ex.TargetSite.ToString(), ex);
            }
            finally
            {
                session.Disconnect();
            }
        }


        /// <summary>
        /// Returns 0 whenever the import finishes without throwing; the rules call's outcome is not
        /// otherwise checked.
        /// </summary>
        public int ImportHistoryData(string strPatientID)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nRet = 1;
                DataDeal.IHDEventIndex.ActIndexDAO dal = new DataDeal.IHDEventIndex.ActIndexDAO(session);
                DataDeal.IHDEventIndex.ActIndexRules bll = new DataDeal.IHDEventIndex.ActIndexRules(dal);
                bll.SetValidate(new DataDeal.IHDEventIndex.ActIndexValidate());
                bll.ImportHistoryData(strPatientID);
                nRet = 0;
                StopSW("ActService.DataBrowseService.ImportHistoryData");
                return nRet;
            }
            catch (Exception ex)
            {
                AddErrorLog(ex);
                throw new Exception(ex.TargetSite.ToString(), ex);
            }
            finally
            {
                session.Disconnect();
            }
        }
        #endregion
    }

}
