/*
 * Exposes patient-record operations as service methods. Each method opens an NHibernate session,
 * builds one or more Rules objects over DAOs bound to that session, hands the query or update to
 * them, and turns the rules' status into a return code; most methods return 0 for a positive
 * status and 1 otherwise. Every method that writes begins a transaction on its session, commits
 * once the rules finish and rolls back on any exception. Every method logs a caught exception
 * through AddErrorLog, rethrows it wrapped in a plain Exception, and disconnects its session in a
 * finally block. Query results go back to callers through ref parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel.Activation;
using NHibernate;
using DataDeal;
using DataDeal.IHDPatInfo;
using DataDeal.IHDADT;
using DataDeal.IHDUserAdmin;
using DataDeal.IHDDiagInfo;
using DataDeal.IHDOperationTreat;
using DataDeal.IHDExamInfo;
using DataDeal.IHDCheckDeal;
using TALLEREN.DataModel;
using TALLEREN.IService;
using DataDeal.IHDBedManager;
using DataDeal.IHDReckoning;

namespace TALLEREN.Service
{
    /// <summary>
    /// AspNetCompatibilityRequirements with Allowed lets this WCF service run whether or not the
    /// host turns on ASP.NET compatibility mode. StartSW, StopSW, AddErrorLog and the m_str
    /// settings read in GetPatVisitRecords are not declared here, so they come through IHDWSBase.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class PatientInfoService : IHDWSBase, IPatientInfoService
    {
        #region IHDWSPatientInfo接口

        #region 公有方法
        

        /// <summary>
        /// 获取指定科室的患者基本信息（1.在院患者；2.非在院病人）
        /// </summary>
        /// <param name="nPageIndex"></param>
        /// <param name="nPageSize"></param>
        /// <param name="nRecordCount"></param>
        /// <param name="nPageCount"></param>
        /// <param name="clsPatBasicQry"></param>
        /// <param name="clsListPatBasicInfo"></param>
        /// <returns>
        /// 0，表示返回值为True，没有失败
        /// 1，返回值为False，失败了
        /// </returns>
        public int GetPatBasicInfo(int nPageIndex, int nPageSize, int nRecordCount, ref int nPageCount, IHDPatBasicQry clsPatBasicQry, ref IHDPatBasicInfoList clsListPatBasicInfo)
        {
            // Each call gets its own session from NHibernateDatabaseFactory. Every DAO built below
            // receives this same session, and the finally block disconnects it whether the call
            // returns or throws.
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                // StartSW is paired with the StopSW call further down, which takes a label for the
                // operation. The catch block does not call StopSW, so a thrown exception skips it.
                this.StartSW();
                // iRet starts at the failure code 1 and becomes 0 only when the rules report a
                // positive status.
                int iRet = 1;
                // The rules object wraps a DAO over the session and gets a validator through
                // SetValidate before any query runs. The other methods repeat this
                // construct-then-SetValidate order for their rules objects.
                PatMasterIndexRules rPatMasterIndexRules = new PatMasterIndexRules(new PatMasterIndexDAO(session));
                rPatMasterIndexRules.SetValidate(new PatMasterIndexValidate());
                int nStatus;
                // A page index of 0 selects the unpaged overload, which leaves nPageCount as
                // passed. Any other index selects the paged overload, which also receives
                // nPageSize and nRecordCount and gets nPageCount by ref. GetPatBasicInfoCount
                // takes the same query type and returns a count through its ref parameter.
                if (nPageIndex == 0)
                {
                    nStatus = rPatMasterIndexRules.GetPatBasicInfo(clsPatBasicQry, ref clsListPatBasicInfo);
                }
                else
                {
                    nStatus = rPatMasterIndexRules.GetPatBasicInfo(nPageIndex, nPageSize, nRecordCount, ref nPageCount, clsPatBasicQry, ref clsListPatBasicInfo);
                }
                // Only a positive status maps to success. Example: a status of 3 gives 0, while a
                // status of 0 or -1 gives 1, so an empty result and a failing one look the same to
                // the caller.
                if (nStatus > 0)
                {
                    iRet = 0;
                }
                this.StopSW("PatientService.PatientInfoServicee.GetPatBasicInfo");
                return iRet;
            }
            catch (Exception Ex)
            {
                this.AddErrorLog(Ex);
                // The original exception is logged first. The new Exception's message is the
                // failing method taken from TargetSite, and its InnerException is the original, so
                // callers must read the inner exception for the real type and message.
                throw new Exception(Ex.TargetSite.ToString(), Ex);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 获取指定科室的患者基本信息（1.在院患者；2.非在院病人）（专为美康知识库）
        /// </summary>
        /// <param name="nPageIndex"></param>
        /// <param name="nPageSize"></param>
        /// <param name="nRecordCount"></param>
        /// <param name="nPageCount"></param>
        /// <param name="clsPatBasicQry"></param>
        /// <param name="clslListPatBasicInfoForMdeViewer"></param>
        /// <returns></returns>
        public int GetPatBasicInfoForMedViewer(int nPageIndex, int nPageSize, int nRecordCount, ref int nPageCount,
            IHDPatBasicQry clsPatBasicQry, ref IHDPatBasicInfoForMdeViewerList clslListPatBasicInfoForMdeViewer)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int iRet = 1;
                PatMasterIndexRules rPatMasterIndexRules = new PatMasterIndexRules(new PatMasterIndexDAO(session));
                rPatMasterIndexRules.SetValidate(new PatMasterIndexValidate());
                int nStatus;
                // Same page-index switch and status mapping as GetPatBasicInfo, but the rules fill
                // the viewer-specific list type instead of the basic-info list.
                if (nPageIndex == 0)
                {
                    nStatus = rPatMasterIndexRules.GetPatBasicInfoForMedViewer(clsPatBasicQry, ref clslListPatBasicInfoForMdeViewer);
                }
                else
                {
                    nStatus = rPatMasterIndexRules.GetPatBasicInfoForMedViewer(nPageIndex, nPageSize, nRecordCount, ref nPageCount,
                        clsPatBasicQry, ref clslListPatBasicInfoForMdeViewer);
                }
                if (nStatus > 0)
                {
                    iRet = 0;
                }
                this.StopSW("PatientService.PatientInfoServicee.GetPatBasicInfoForMedViewer");
                return iRet;
            }
            catch (Exception Ex)
            {
                this.AddErrorLog(Ex);
                throw new Exception(Ex.TargetSite.ToString(), Ex);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 获取指定科室的患者基本信息的总数量
        /// </summary>
        /// <param name="clsPatBasicQry"></param>
        /// <param name="nCount"></param>
        /// <returns>
        /// 0
        /// </returns>
        public int GetPatBasicInfoCount(IHDPatBasicQry clsPatBasicQry, ref int nCount)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int iRet = 0;
                PatMasterIndexRules rPatMasterIndexRules = new PatMasterIndexRules(new PatMasterIndexDAO(session));
                rPatMasterIndexRules.SetValidate(new PatMasterIndexValidate());
                // The rules call's own status is discarded. The count arrives through nCount, and
                // the method returns 0 whenever no exception is thrown, so only an exception
                // signals failure.
                rPatMasterIndexRules.GetPatBasicInfoCount(clsPatBasicQry, ref nCount);
                this.StopSW("PatientService.PatientInfoServicee.GetPatBasicInfoCount");
                return iRet;
            }
            catch (Exception Ex)
            {
                this.AddErrorLog(Ex);
                throw new Exception(Ex.TargetSite.ToString(), Ex);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 获取指定科室的患者基本信息
        /// 取得指定科室的患者基本信息，用于个案数据维护的保存操作执行于带参数的SQL
        /// </summary>
        /// <param name="clsInPatQry"></param>
        /// <param name="clsInPatBasicInfo"></param>
        /// <returns>
        /// 0，表示返回值为True，没有失败
        /// 1，返回值为False，失败了
        /// </returns>
        public int GetInPatBasicInfo(IHDInPatQry clsInPatQry, ref IHDInPatBasicInfo clsInPatBasicInfo)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int iRet = 1;
                PatMasterIndexRules rPatMasterIndexRules = new PatMasterIndexRules(new PatMasterIndexDAO(session));
                rPatMasterIndexRules.SetValidate(new PatMasterIndexValidate());
                // The rules fill one in-hospital record for the query. UpdateInPatBasicInfo and
                // UpdatePatientDeptInfo use this same rules call to read the stored record before
                // they change it.
                int nStatus = rPatMasterIndexRules.GetInPatBasicInfo(clsInPatQry, ref clsInPatBasicInfo);
                if (nStatus > 0)
                {
                    iRet = 0;
                }
                this.StopSW("PatientService.PatientInfoServicee.GetInPatBasicInfo");
                return iRet;
            }
            catch (Exception Ex)
            {
                this.AddErrorLog(Ex);
                throw new Exception(Ex.TargetSite.ToString(), Ex);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 获取指定科室的患者基本信息
        /// </summary>
        /// <param name="clsInPatQry"></param>
        /// <param name="clsListInPatBasicInfo"></param>
        /// <returns>
        /// 0，表示返回值为True，没有失败
        /// 1，返回值为False，失败了
        /// </returns>
        public int GetInPatBasicInfoList(IHDInPatQry clsInPatQry, ref IHDInPatBasicInfoList clsListInPatBasicInfo)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int iRet = 1;
                PatMasterIndexRules rPatMasterIndexRules = new PatMasterIndexRules(new PatMasterIndexDAO(session));
                rPatMasterIndexRules.SetValidate(new PatMasterIndexValidate());
                // Same flow as GetInPatBasicInfo, except that the rules fill a list rather than a
                // single record.
                int nStatus = rPatMasterIndexRules.GetInPatBasicInfoList(clsInPatQry, ref clsListInPatBasicInfo);
                if (nStatus > 0)
                {
                    iRet = 0;
                }
                this.StopSW("PatientService.PatientInfoServicee.GetInPatBasicInfoList");
                return iRet;
            }
            catch (Exception Ex)
            {
                this.AddErrorLog(Ex);
                throw new Exception(Ex.TargetSite.ToString(), Ex);
            }
            finally
            {
                session.Disconnect();
            }
        }
        /// <summary>
        /// 获取指定科室的在院患者的保险信息
        /// 取得指定科室的在院患者的保险信息，用于个案数据维护查询的显示操作执行于带参数的SQL
        /// </summary>
        /// <param name="strDeptCode"></param>
        /// <param name="clsListInPatInsuranceInfo"></param>
        /// <returns>
        /// 0，表示返回值为True，没有失败
        /// 1，返回值为False，失败了
        /// </returns>
        public int GetInPatInsuranceInfoByDept(string strDeptCode, ref IHDInPatInsuranceInfoList clsListInPatInsuranceInfo)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int iRet = 1;
                PatMasterIndexRules rPatMasterIndexRules = new PatMasterIndexRules(new PatMasterIndexDAO(session));
                rPatMasterIndexRules.SetValidate(new PatMasterIndexValidate());
                // Only the department code is handed to the rules; how it filters the insurance
                // rows is decided there.
                int nStatus = rPatMasterIndexRules.GetInPatInsuranceInfoByDept(strDeptCode, ref clsListInPatInsuranceInfo);
                if (nStatus > 0)
                {
                    iRet = 0;
                }
                this.StopSW("PatientService.PatientInfoServicee.GetInPatInsuranceInfoByDept");
                return iRet;
            }
            catch (Exception Ex)
            {
                this.AddErrorLog(Ex);
                throw new Exception(Ex.TargetSite.ToString(), Ex);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 获取指定科室的门诊患者的信息
        /// 取得指定科室的门诊患者的信息，用于个案数据维护查询的显示操作执行于带参数的SQL
        /// </summary>
        /// <param name="dtVisitdate"></param>
        /// <param name="nVisitNo"></param>
        /// <param name="clsOutpatientInfo"></param>
        /// <returns>
        /// 0，表示返回值为True，没有失败
        /// 1，返回值为False，失败了
        /// </returns>
        public int GetOutpatientInfo(DateTime dtVisitdate, int nVisitNo, ref IHDOutpatientInfo clsOutpatientInfo)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int iRet = 1;
                // Outpatient visits are looked up through ClinicMasterRules rather than the
                // patient-index rules, keyed by the visit date and the visit number together.
                ClinicMasterRules rClinicMasterRules = new ClinicMasterRules(new ClinicMasterDAO(session));
                rClinicMasterRules.SetValidate(new ClinicMasterValidate());
                int nStatus = rClinicMasterRules.GetOutpatientInfo(dtVisitdate, nVisitNo, ref clsOutpatientInfo);
                if (nStatus > 0)
                {
                    iRet = 0;
                }
                this.StopSW("PatientService.PatientInfoServicee.GetOutpatientInfo");
                return iRet;
            }
            catch (Exception Ex)
            {
                this.AddErrorLog(Ex);
                throw new Exception(Ex.TargetSite.ToString(), Ex);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 获取患者的在院出院就诊状况记录
        /// 取得患者的在院出院就诊状况记录，用于病历报卡显示操作执行于带参数的SQL
        /// </summary>
        /// <param name="strPatientID"></param>
        /// <param name="strInOrOut"></param>
        /// <param name="clsListPatVisitRec"></param>
        /// <returns>
        /// 0，表示返回值为True，没有失败
        /// 1，返回值为False，失败了
        /// </returns>
        public int GetPatVisitRecords(string strPatientID, string strInOrOut, ref IHDPatVisitRecordList clsListPatVisitRec)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int iRet = 1;
                // All three rules objects share the session. Which of them actually run depends on
                // the index-access setting checked below.
                PatMasterIndexRules rPatMasterIndexRules = new PatMasterIndexRules(new PatMasterIndexDAO(session));
                rPatMasterIndexRules.SetValidate(new PatMasterIndexValidate());
                PatVisitRules rPatVisitRules = new PatVisitRules(new PatVisitDAO(session));
                rPatVisitRules.SetValidate(new PatVisitValidate());
                ClinicMasterRules rClinicMasterRules = new ClinicMasterRules(new ClinicMasterDAO(session));
                rClinicMasterRules.SetValidate(new ClinicMasterValidate());
                // iRetIndex counts the rows of the index branch and the local rows the merge below
                // adds, so mode "1" also returns 0 when it finds local records.
                int iRetIndex = 0;
                // m_strIndexAccess selects the sources. With 0 only the index rules run, with 1
                // only the local visit and clinic tables, and with 2 both, index rows first. Any
                // other value runs neither branch, leaves iRetIndex at 0 and returns 1.
                if (m_strIndexAccess == "0" || m_strIndexAccess == "2")
                {
                    // The setting is upper-cased before the comparison, so true in any letter case
                    // passes m_strRemoteHospital to the index query; otherwise an empty string is
                    // passed in its place. A null m_strRemoteAccess would throw on ToUpper, and
                    // the catch would log and rewrap it.
                    if (m_strRemoteAccess.ToUpper() == "TRUE")
                    {
                        iRetIndex = rPatMasterIndexRules.GetPatVisitRecords(strPatientID, strInOrOut, m_strLocalHospital, m_strRemoteHospital, ref clsListPatVisitRec);
                    }
                    else
                    {
                        iRetIndex = rPatMasterIndexRules.GetPatVisitRecords(strPatientID, strInOrOut, m_strLocalHospital, "", ref clsListPatVisitRec);
                    }
                }
                if (m_strIndexAccess == "1" || m_strIndexAccess == "2")
                {
                    // Local rows are collected here first, so each can be checked against what
                    // clsListPatVisitRec already holds before it is added.
                    IHDPatVisitRecordList clsListPatVisitRecordLastTime = new IHDPatVisitRecordList();
                    IHDVisitInfoList clsListVisitInfo = new IHDVisitInfoList();
                    // strInOrOut picks the visit kinds. Null or empty fetches both, 1 fetches only
                    // inpatient visits and 0 only clinic visits. Any other value fetches neither,
                    // so no local rows are added.
                    if (string.IsNullOrEmpty(strInOrOut) || strInOrOut == "1")
                    {
                        IHDVisitAndDiagnoseQuery clsVisitAndDiagnoseQry = new IHDVisitAndDiagnoseQuery();
                        clsVisitAndDiagnoseQry.strPatientID = strPatientID;
                        clsVisitAndDiagnoseQry.eDiagnosisType = IHDEnumDiagnosisType.PatDiagnosisMainDiagnosis;
                        // The inpatient query is narrowed to the main diagnosis type and diagnosis
                        // number 1 before the rules fill clsListVisitInfo.
                        clsVisitAndDiagnoseQry.nDiagnosisNo = 1;
                        rPatVisitRules.GetPatVisitDiagnosis(clsVisitAndDiagnoseQry, ref clsListVisitInfo);
                    }
                    IHDVisitInfoList clsListClinicVisitInfo = new IHDVisitInfoList();
                    if (string.IsNullOrEmpty(strInOrOut) || strInOrOut == "0")
                    {
                        IHDVisitAndDiagnoseQuery clsClinicVisitAndDiagnoseQry = new IHDVisitAndDiagnoseQuery();
                        clsClinicVisitAndDiagnoseQry.strPatientID = strPatientID;
                        rClinicMasterRules.GetClinicRecords(clsClinicVisitAndDiagnoseQry, ref clsListClinicVisitInfo);
                    }
                    foreach (IHDVisitInfo clsVisitInfo in clsListVisitInfo)
                    {
                        // Each inpatient visit becomes a record flagged 1 in
                        // stringClinicOrHospitalized. Its discharge time and diagnosis are copied,
                        // and it takes the local hospital code and name from the base-class
                        // settings.
                        IHDPatVisitRecord clsPatVisitRec = new IHDPatVisitRecord();
                        clsPatVisitRec.dtAdmissionDateTime = clsVisitInfo.dtVisitDateTime;
                        clsPatVisitRec.dtDischargeDateTime = clsVisitInfo.dtDischargeDateTime;
                        clsPatVisitRec.nVisitIDNO = clsVisitInfo.nVisitID;
                        clsPatVisitRec.strDeptName = clsVisitInfo.strDeptmentName;
                        clsPatVisitRec.strDiagnosisDesc = clsVisitInfo.strDiagnosis;
                        clsPatVisitRec.strHospitalCode = m_strLocalHospital;
                        clsPatVisitRec.strHospitalName = m_strLocalHospitalName;
                        clsPatVisitRec.stringClinicOrHospitalized = "1";
                        clsPatVisitRec.strPatientID = strPatientID;
                        clsListPatVisitRecordLastTime.Add(clsPatVisitRec);
                    }
                    foreach (IHDVisitInfo clsClinicVisitInfo in clsListClinicVisitInfo)
                    {
                        // Each clinic visit becomes a record flagged 0. No discharge time or
                        // diagnosis is copied, so those fields keep the new record's defaults.
                        IHDPatVisitRecord clsPatVisitRec = new IHDPatVisitRecord();
                        clsPatVisitRec.dtAdmissionDateTime = clsClinicVisitInfo.dtVisitDateTime;
                        clsPatVisitRec.nVisitIDNO = clsClinicVisitInfo.nVisitID;
                        clsPatVisitRec.strDeptName = clsClinicVisitInfo.strDeptmentName;
                        clsPatVisitRec.strHospitalCode = m_strLocalHospital;
                        clsPatVisitRec.strHospitalName = m_strLocalHospitalName;
                        clsPatVisitRec.stringClinicOrHospitalized = "0";
                        clsPatVisitRec.strPatientID = strPatientID;
                        clsListPatVisitRecordLastTime.Add(clsPatVisitRec);
                    }
                    foreach (IHDPatVisitRecord clsPatVisitRec in clsListPatVisitRecordLastTime)
                    {
                        // A staged record is added only when no record in the list has the same
                        // patient ID, visit number, admission time and hospital code. The list
                        // grows inside the loop, so a later staged duplicate is also skipped.
                        // Example: the index returned visit 2 for the local hospital, and staging
                        // holds visits 2 and 3 with matching times; only visit 3 is added, and
                        // iRetIndex rises by 1. Exists is called on clsListPatVisitRec, so the
                        // caller must pass a list here, not null.
                        if (!clsListPatVisitRec.Exists(prod => prod.strPatientID == clsPatVisitRec.strPatientID && prod.nVisitIDNO == clsPatVisitRec.nVisitIDNO &&
                            prod.dtAdmissionDateTime == clsPatVisitRec.dtAdmissionDateTime && prod.strHospitalCode == clsPatVisitRec.strHospitalCode))
                        {
                            clsListPatVisitRec.Add(clsPatVisitRec);
                            iRetIndex++;
                        }
                    }
                }
                //iRet 如果从0开始则表明表或sql语句有错误
                if (iRetIndex > 0)
                {
                    // Example: in mode 1, if the local tables yield two new records, iRetIndex is
                    // 2 and the method returns 0. If both records were already in the caller's
                    // list, iRetIndex stays 0 and the method returns 1, even though the list holds
                    // rows.
                    iRet = 0;
                }
                this.StopSW("IHDPatient.IHDWSPatientInfo.SearchVisitRecords");
                return iRet;
            }
            catch (Exception Ex)
            {
                this.AddErrorLog(Ex);
                throw new Exception(Ex.TargetSite.ToString(), Ex);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 获取患者就诊记录
        /// </summary>
        /// <param name="strPatientID"></param>
        /// <param name="lstVisitRecord"></param>
        /// <returns></returns>
        public int SearchVisitRecords(string strPatientID, ref IHDVisitRecordList lstVisitRecord)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int iRet = 1;
                ClinicMasterRules rClinicMasterRules = new ClinicMasterRules(new ClinicMasterDAO(session));
                rClinicMasterRules.SetValidate(new ClinicMasterValidate());
                // Visit records are searched by patient ID alone through the clinic rules. No
                // hospital settings or merging apply, unlike GetPatVisitRecords.
                int nStatus = rClinicMasterRules.SearchVisitRecords(strPatientID, ref lstVisitRecord);
                if (nStatus > 0)
                {
                    iRet = 0;
                }
                this.StopSW("PatientService.PatientInfoService.SearchVisitRecords");
                return iRet;
            }
            catch (Exception Ex)
            {
                this.AddErrorLog(Ex);
                throw new Exception(Ex.TargetSite.ToString(), Ex);
            }
            finally
            {
                session.Disconnect();
            }
        }

        #endregion

        #region 保存方法

        /// <summary>
        /// 更新一条在院病人基本信息记录
        /// </summary>
        /// <param name="clsInPatBasicInfo"></param>
        /// <returns>
        /// 0，表示返回值为True，没有失败
        /// 1，返回值为False，失败了
        /// </returns>
        public int UpdateInPatBasicInfo(IHDInPatBasicInfo clsInPatBasicInfo)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            // Every rules object below shares this session, so the transfer update and the
            // in-hospital update commit or roll back together with this transaction.
            using (ITransaction tra = session.BeginTransaction())
            {
                try
                {
                    this.StartSW();
                    int iRet = 1;
                    PatMasterIndexRules rPatMasterIndexRules = new PatMasterIndexRules(new PatMasterIndexDAO(session));
                    rPatMasterIndexRules.SetValidate(new PatMasterIndexValidate());
                    PatsInHospitalRules rPatsInHospitalRules = new PatsInHospitalRules(new PatsInHospitalDAO(session));
                    rPatsInHospitalRules.SetValidate(new PatsInHospitalValidate());
                    TransferRules rTransferRules = new TransferRules(new TransferDAO(session));
                    rTransferRules.SetValidate(new TransferValidate());
                    SearchListRules rSearchListRules = new SearchListRules(new SearchListDAO(session));
                    rSearchListRules.SetValidate(new SearchListValidate());

                    //Update入院时间会触发批量计价的
                    int nStatus;
                    // The stored record is read by patient ID only, before anything is written, so
                    // that the old ward-admission time is still available for comparison.
                    IHDInPatQry clsInPatForBasicQry = new IHDInPatQry();
                    clsInPatForBasicQry.strPatientID = clsInPatBasicInfo.strPatientID;
                    IHDInPatBasicInfo clsInPatBasicInfoOld = new IHDInPatBasicInfo();
                    nStatus = rPatMasterIndexRules.GetInPatBasicInfo(clsInPatForBasicQry, ref clsInPatBasicInfoOld);
                    // If no stored record is found, the transfer step is skipped and the
                    // in-hospital update below still runs.
                    if (nStatus > 0)
                    {
                        // Only a change of dtAdmWardDateTime touches the transfer table. Other
                        // changed fields go straight to the in-hospital update.
                        if (clsInPatBasicInfo.dtAdmWardDateTime != clsInPatBasicInfoOld.dtAdmWardDateTime)
                        {
                            IHDPatTransferQry clsPatTransferQry = new IHDPatTransferQry();
                            clsPatTransferQry.strPatientId = clsInPatBasicInfo.strPatientID;
                            clsPatTransferQry.nVisitId = clsInPatBasicInfo.nVisitID;
                            // The transfer row is searched by the old ward-admission time, because
                            // that is the value the row still holds. Example: with stored time T1
                            // and incoming time T2, the query asks for the row admitted at T1, and
                            // the copy written back carries T2.
                            clsPatTransferQry.dtAdmissionDatetime = clsInPatBasicInfoOld.dtAdmWardDateTime;
                            IHDPatTransferInfoList clsListPatTransferInfo = new IHDPatTransferInfoList();
                            int nStatus1 = rSearchListRules.GetPatTransferInfoList(clsPatTransferQry, ref clsListPatTransferInfo);
                            // Any non-zero status counts as found, and only the first entry is
                            // used; if several rows match, the others stay as they are.
                            if (nStatus1 != 0)
                            {
                                // The fetched entry is passed unchanged as the existing row. The
                                // new entry copies its fields and takes the incoming admission
                                // time, and UpdatePatTransferInfo receives both.
                                IHDPatTransferInfo clsPatTransferInfoOld = clsListPatTransferInfo[0];
                                IHDPatTransferInfo clsPatTransferInfo = new IHDPatTransferInfo();
                                clsPatTransferInfo.dtDischargeDateTime = clsListPatTransferInfo[0].dtDischargeDateTime;
                                clsPatTransferInfo.nVisitID = clsListPatTransferInfo[0].nVisitID;
                                clsPatTransferInfo.strDeptNameStayed = clsListPatTransferInfo[0].strDeptNameStayed;
                                clsPatTransferInfo.strDeptNameTransferedTo = clsListPatTransferInfo[0].strDeptNameTransferedTo;
                                clsPatTransferInfo.strDeptStayed = clsListPatTransferInfo[0].strDeptStayed;
                                clsPatTransferInfo.strDeptTransferedTo = clsListPatTransferInfo[0].strDeptTransferedTo;
                                clsPatTransferInfo.strDoctorInCharge = clsListPatTransferInfo[0].strDoctorInCharge;
                                clsPatTransferInfo.strPatientID = clsListPatTransferInfo[0].strPatientID;
                                clsPatTransferInfo.dtAdmissionDateTime = clsInPatBasicInfo.dtAdmWardDateTime;
                                rTransferRules.UpdatePatTransferInfo(clsPatTransferInfoOld, clsPatTransferInfo);
                            }
                        }
                    }
                    // The in-hospital update runs whether or not a transfer row changed, and its
                    // status alone decides iRet.
                    nStatus = rPatsInHospitalRules.UpdateInPatBasicInfo(clsInPatBasicInfo);
                    if (nStatus > 0)
                    {
                        iRet = 0;
                    }
                    // Commit runs for any status, including 0 or below. Only an exception reaches
                    // the rollback, so a call that returns 1 has still committed whatever the
                    // rules wrote.
                    tra.Commit();
                    this.StopSW("PatientService.PatientInfoService.UpdateInPatBasicInfo");
                    return iRet;
                }
                catch (Exception Ex)
                {
                    // Rollback undoes every write made through this session since
                    // BeginTransaction, including a transfer update that finished before the
                    // failure.
                    tra.Rollback();
                    this.AddErrorLog(Ex);
                    throw new Exception(Ex.TargetSite.ToString(), Ex);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }

        /// <summary>
        /// 保存一条病人转科记录，包括转出科名称，转出科代码，转入科名称，转入科代码，转入时间，转入病区，转出病区等信息
        /// </summary>
        /// <param name="clsInPatBasicInfo"></param>
        /// <param name="dtChangeStatusDateTime"></param>
        /// <returns></returns>
        public int UpdatePatientDeptInfo(IHDInPatBasicInfo clsInPatBasicInfo, DateTime dtChangeStatusDateTime)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tra = session.BeginTransaction())
            {
                try
                {
                    this.StartSW();
                    int iRet = 1;
                    PatMasterIndexRules rPatMasterIndexRules = new PatMasterIndexRules(new PatMasterIndexDAO(session));
                    rPatMasterIndexRules.SetValidate(new PatMasterIndexValidate());
                    AdtLogRules rAdtLogRules = new AdtLogRules(new AdtLogDAO(session));
                    rAdtLogRules.SetValidate(new AdtLogValidate());
                    TransferRules rTransferRules = new TransferRules(new TransferDAO(session));
                    rTransferRules.SetValidate(new TransferValidate());
                    PatsInHospitalRules rPatsInHospitalRules = new PatsInHospitalRules(new PatsInHospitalDAO(session));
                    rPatsInHospitalRules.SetValidate(new PatsInHospitalValidate());
                    SearchListRules rSearchListRules = new SearchListRules(new SearchListDAO(session));
                    rSearchListRules.SetValidate(new SearchListValidate());

                    // The rules objects are built before this check, but nothing has been written
                    // yet. A null input throws IHDWSException, which the catch rolls back, logs
                    // and rewraps as a plain Exception.
                    if (clsInPatBasicInfo == null)
                        throw (new IHDWSException("clsInPatBasicInfo不允许为NULL"));
                    IHDInPatQry clsInPatForBasicQry = new IHDInPatQry();
                    clsInPatForBasicQry.strPatientID = clsInPatBasicInfo.strPatientID;
                    IHDInPatBasicInfo clsInPatBasicInfoOld = new IHDInPatBasicInfo();
                    int nStatus;
                    // A patient without a stored in-hospital record is rejected here. The same
                    // message is reused when the update itself reports no rows.
                    nStatus = rPatMasterIndexRules.GetInPatBasicInfo(clsInPatForBasicQry, ref clsInPatBasicInfoOld);
                    if (nStatus <= 0)
                        throw (new IHDWSException(clsInPatBasicInfo.strPatientID + "病人不是在院病人"));
                    nStatus = rPatsInHospitalRules.UpdateInPatBasicInfo(clsInPatBasicInfo);
                    if (nStatus <= 0)
                        throw (new IHDWSException(clsInPatBasicInfo.strPatientID + "病人不是在院病人"));
                    IHDPatVisitQry clsPatVisitQry = new IHDPatVisitQry();
                    clsPatVisitQry.strPatientID = clsInPatBasicInfo.strPatientID;
                    clsPatVisitQry.nVisitID = clsInPatBasicInfo.nVisitID;
                    IHDPatVisitInfoList clsListPatVisitInfo = new IHDPatVisitInfoList();
                    // The PAT_VISIT row is fetched by patient ID and visit ID. An empty result
                    // throws, and if several rows come back only the first is edited.
                    rPatMasterIndexRules.GetPatVisitInfo(clsPatVisitQry, ref clsListPatVisitInfo);
                    if (clsListPatVisitInfo.Count <= 0)
                        throw (new IHDWSException(string.Format("PatientID={0},VisitID={1}记录不存在于PAT_VISIT表中", clsPatVisitQry.strPatientID, clsPatVisitQry.nVisitID)));
                    // Height, weight, allergy drugs and admission time are copied from the input
                    // onto the fetched row. Every other PAT_VISIT field keeps the value read.
                    clsListPatVisitInfo[0].dBodyHeight = clsInPatBasicInfo.dBodyHeight;
                    clsListPatVisitInfo[0].dBodyWeight = clsInPatBasicInfo.dBodyWeight;
                    clsListPatVisitInfo[0].strAlergyDrugs = clsInPatBasicInfo.strAlergyDrugs;
                    clsListPatVisitInfo[0].dtAdmissionDateTime = clsInPatBasicInfo.dtAdmissionDateTime;
                    nStatus = rPatMasterIndexRules.UpdatePatVisitInfo(clsListPatVisitInfo[0]);
                    if (nStatus <= 0)
                        throw (new IHDWSException(string.Format("PatientID={0},VisitID={1}记录在PAT_VISIT表中更新不成功", clsPatVisitQry.strPatientID, clsPatVisitQry.nVisitID)));

                    //Update入院时间会触发批量计价的
                    if (clsInPatBasicInfo.dtAdmWardDateTime != clsInPatBasicInfoOld.dtAdmWardDateTime)
                    {
                        // This transfer step matches the one in UpdateInPatBasicInfo: the row is
                        // found by the old ward-admission time and rewritten with the new time.
                        IHDPatTransferQry clsPatTransferQry = new IHDPatTransferQry();
                        clsPatTransferQry.strPatientId = clsInPatBasicInfo.strPatientID;
                        clsPatTransferQry.nVisitId = clsInPatBasicInfo.nVisitID;
                        clsPatTransferQry.dtAdmissionDatetime = clsInPatBasicInfoOld.dtAdmWardDateTime;
                        IHDPatTransferInfoList clsListPatTransferInfo = new IHDPatTransferInfoList();
                        int nStatus1 = rSearchListRules.GetPatTransferInfoList(clsPatTransferQry, ref clsListPatTransferInfo);
                        if (nStatus1 != 0)
                        {
                            IHDPatTransferInfo clsPatTransferInfoOld = new IHDPatTransferInfo();
                            clsPatTransferInfoOld = clsListPatTransferInfo[0];
                            IHDPatTransferInfo clsPatTransferInfo = new IHDPatTransferInfo();
                            clsPatTransferInfo.dtDischargeDateTime = clsListPatTransferInfo[0].dtDischargeDateTime;
                            clsPatTransferInfo.nVisitID = clsListPatTransferInfo[0].nVisitID;
                            clsPatTransferInfo.strDeptNameStayed = clsListPatTransferInfo[0].strDeptNameStayed;
                            clsPatTransferInfo.strDeptNameTransferedTo = clsListPatTransferInfo[0].strDeptNameTransferedTo;
                            clsPatTransferInfo.strDeptStayed = clsListPatTransferInfo[0].strDeptStayed;
                            clsPatTransferInfo.strDeptTransferedTo = clsListPatTransferInfo[0].strDeptTransferedTo;
                            clsPatTransferInfo.strDoctorInCharge = clsListPatTransferInfo[0].strDoctorInCharge;
                            clsPatTransferInfo.strPatientID = clsListPatTransferInfo[0].strPatientID;
                            clsPatTransferInfo.dtAdmissionDateTime = clsInPatBasicInfo.dtAdmWardDateTime;
                            rTransferRules.UpdatePatTransferInfo(clsPatTransferInfoOld, clsPatTransferInfo);
                        }
                    }

                    // Both conditions are nullable, and any difference counts as a change,
                    // including a change from or to null. Example: old DiedStatus and new
                    // DepartureStatus write two log rows, first a Resurgence for leaving the old
                    // condition, then a Departure for entering the new one.
                    IHDEnumPatientStatus? ePatientStatus_S = clsInPatBasicInfoOld.ePatCondition;
                    IHDEnumPatientStatus? ePatientStatus_T = clsInPatBasicInfo.ePatCondition;
                    if (ePatientStatus_S != ePatientStatus_T)
                    {
                        // Leaving a departure or death condition writes a log row whose action
                        // undoes it: Return for departure, Resurgence for death. Patient, visit,
                        // ward and department come from the new input, and dtChangeStatusDateTime
                        // is the log time.
                        if (ePatientStatus_S == IHDEnumPatientStatus.DepartureStatus ||
                            ePatientStatus_S == IHDEnumPatientStatus.DiedStatus)
                        {
                            #region 科室转离记录
                            IHDPatAdtLog clsAdtLog = new IHDPatAdtLog();
                            clsAdtLog.strPatientID = clsInPatBasicInfo.strPatientID;
                            clsAdtLog.nVisitID = clsInPatBasicInfo.nVisitID;
                            clsAdtLog.dtLogDateTime = dtChangeStatusDateTime;
                            clsAdtLog.strWardCode = clsInPatBasicInfo.strWardCode;
                            clsAdtLog.strDeptCode = clsInPatBasicInfo.strDeptCode;
                            switch (ePatientStatus_S)
                            {
                                case IHDEnumPatientStatus.DepartureStatus:
                                    clsAdtLog.eAction = IHDEnumPatStatusChg.PatAdtReturn;
                                    break;
                                case IHDEnumPatientStatus.DiedStatus:
                                    clsAdtLog.eAction = IHDEnumPatStatusChg.PatAdtResurgence;
                                    break;
                                default:
                                    break;
                            }
                            rAdtLogRules.InsertPatAdtLog(clsAdtLog);
                            #endregion
                        }

                        // Entering a departure or death condition writes a log row with action
                        // Departure or Death. A change between any other two conditions writes no
                        // log.
                        if (ePatientStatus_T == IHDEnumPatientStatus.DepartureStatus ||
                            ePatientStatus_T == IHDEnumPatientStatus.DiedStatus)
                        {
                            #region 科室转到记录
                            IHDPatAdtLog clsAdtLog = new IHDPatAdtLog();
                            clsAdtLog.strPatientID = clsInPatBasicInfo.strPatientID;
                            clsAdtLog.nVisitID = clsInPatBasicInfo.nVisitID;
                            clsAdtLog.dtLogDateTime = dtChangeStatusDateTime;
                            clsAdtLog.strWardCode = clsInPatBasicInfo.strWardCode;
                            clsAdtLog.strDeptCode = clsInPatBasicInfo.strDeptCode;
                            switch (ePatientStatus_T)
                            {
                                case IHDEnumPatientStatus.DepartureStatus:
                                    clsAdtLog.eAction = IHDEnumPatStatusChg.PatAdtDeparture;
                                    break;
                                case IHDEnumPatientStatus.DiedStatus:
                                    clsAdtLog.eAction = IHDEnumPatStatusChg.PatAdtDeath;
                                    break;
                                default:
                                    break;
                            }
                            rAdtLogRules.InsertPatAdtLog(clsAdtLog);
                            #endregion
                        }
                    }

                    // nStatus still holds the PAT_VISIT update status, which the throw above
                    // already required to be positive, so a call that reaches this line returns 0.
                    if (nStatus > 0)
                    {
                        iRet = 0;
                    }
                    tra.Commit();
                    this.StopSW("PatientService.PatientInfoService.UpdatePatientDeptInfo");
                    return iRet;
                }
                catch (Exception Ex)
                {
                    tra.Rollback();
                    this.AddErrorLog(Ex);
                    throw new Exception(Ex.TargetSite.ToString(), Ex);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }


        /// <summary>
        /// 更新门诊病人就诊信息的记录
        /// </summary>
        /// <param name="clsPatVisitInfo">门诊病人就诊基本信息,门诊字段‘Medicare_No’,‘Pay_Way’,‘CardID’,‘CardType’</param>
        /// <returns></returns>
        public int UpdatePatVisitInfo(IHDPatVisitInfo clsPatVisitInfo)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tra = session.BeginTransaction())
            {
                try
                {
                    this.StartSW();
                    int iRet = 1;
                    PatMasterIndexRules rPatMasterIndexRules = new PatMasterIndexRules(new PatMasterIndexDAO(session));
                    rPatMasterIndexRules.SetValidate(new PatMasterIndexValidate());
                    // The visit row is written as given; no stored copy is read or compared first.
                    int nStatus = rPatMasterIndexRules.UpdatePatVisitInfo(clsPatVisitInfo);
                    if (nStatus > 0)
                    {
                        iRet = 0;
                    }
                    tra.Commit();
                    this.StopSW("PatientService.PatientInfoService.UpdatePatVisitInfo");
                    return iRet;
                }
                catch (Exception Ex)
                {
                    tra.Rollback();
                    this.AddErrorLog(Ex);
                    throw new Exception(Ex.TargetSite.ToString(), Ex);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }
        

        /// <summary>
        /// 上传一次病人图像
        /// </summary>
        /// <param name="strPatientID"></param>
        /// <param name="dtModify"></param>
        /// <param name="strUser"></param>
        /// <param name="btsImage"></param>
        /// <returns>
        /// 0，表示返回值为True，没有失败
        /// 1，返回值为False，失败了
        /// </returns>
        public int UploadPatientImage(string strPatientID, DateTime dtModify, string strUser, byte[] btsImage)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tra = session.BeginTransaction())
            {
                try
                {
                    this.StartSW();
                    int iRet = 1;
                    PatientImageRules rPatientImageRules = new PatientImageRules(new PatientImageDAO(session));
                    rPatientImageRules.SetValidate(new PatientImageValidate());
                    // The image bytes, modify time and user go to the rules in one call inside the
                    // transaction, and a positive status returns 0.
                    int nStatus = rPatientImageRules.UploadPatientImage(strPatientID, dtModify, strUser, btsImage);
                    if (nStatus > 0)
                    {
                        iRet = 0;
                    }
                    tra.Commit();
                    this.StopSW("PatientService.PatientInfoService.UploadPatientImage");
                    return iRet;
                }
                catch (Exception Ex)
                {
                    tra.Rollback();
                    this.AddErrorLog(Ex);
                    throw new Exception(Ex.TargetSite.ToString(), Ex);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }

        #endregion

        #region 下载方法
       
        /// <summary>
        /// 下载一次病人图像
        /// </summary>
        /// <param name="strPatientID"></param>
        /// <param name="btsImage"></param>
        /// <returns>
        /// 0，表示返回值为True，没有失败
        /// 1，返回值为False，失败了
        /// </returns>
        public int DownloadPatientImage(string strPatientID, ref byte[] btsImage)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int iRet = 1;
                PatientImageRules rPatientImageRules = new PatientImageRules(new PatientImageDAO(session));
                rPatientImageRules.SetValidate(new PatientImageValidate());
                int nStatus = rPatientImageRules.DownloadPatientImage(strPatientID, ref btsImage);
                if (nStatus > 0)
                {
                    iRet = 0;
                }
                else
                {
                    // On a zero or negative status the ref array is set to null. The caller then
                    // never gets back the array it passed in or anything the rules left in it.
                    btsImage = null;
                }
                this.StopSW("PatientService.PatientInfoServicee.DownloadPatientImage");
                return iRet;
            }
            catch (Exception Ex)
            {
                this.AddErrorLog(Ex);
                throw new Exception(Ex.TargetSite.ToString(), Ex);
            }
            finally
            {
                session.Disconnect();
            }
        }

        #endregion

        #region 查询方法

        /// <summary>
        /// 根据病人ID获取医保付费方式（劳保 医保）
        /// </summary>
        /// <param name="strPatientId"></param>
        /// <param name="nVisitId"></param>
        /// <param name="strPayWay"></param>
        /// <returns></returns>
        public int GetMedicalPayWayByPatID(string strPatientId, int nVisitId, ref string strPayWay)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tra = session.BeginTransaction())
            {
                try
                {
                    this.StartSW();
                    int iRet = 1;
                    PatMasterIndexRules rPatMasterIndexRules = new PatMasterIndexRules(new PatMasterIndexDAO(session));
                    rPatMasterIndexRules.SetValidate(new PatMasterIndexValidate());
                    // iRet becomes 0 whatever the rules return, so this method returns 0 unless an
                    // exception is thrown; the pay way comes back in strPayWay. The read runs
                    // inside a transaction that is committed on success and rolled back on an
                    // exception.
                    int nStatus = rPatMasterIndexRules.GetMedicalPayWayByPatID(strPatientId, nVisitId, ref strPayWay);
                    iRet = 0;
                    tra.Commit();
                    this.StopSW("PatientService.PatientInfoServicee.GetMedicalPayWayByPatID");
                    return iRet;
                }
                catch (Exception Ex)
                {
                    tra.Rollback();
                    this.AddErrorLog(Ex);
                    throw new Exception(Ex.TargetSite.ToString(), Ex);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }


        /// <summary>
        /// 对当前员工进行查重查看其是否为医保医师
        /// </summary>
        /// <param name="strEmpNo"></param>
        /// <param name="strUserName"></param>
        /// <param name="ihdRecoroinUser"></param>
        /// <returns></returns>
        public int SearchReckoningGroup(string strEmpNo, string strUserName, ref IHDRecockoningUser ihdRecoroinUser)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int iRet = 1;
                ReckoningRules rRekoning = new ReckoningRules(new ReckoningDAO(session));
                rRekoning.SetValidate(new ReckoningValidate());
                // The employee number and the user name both go to the rules, which fill
                // ihdRecoroinUser. A positive status returns 0.
                int nStatus = rRekoning.SearchReckoningGroup(strEmpNo, strUserName, ref ihdRecoroinUser);
                if (nStatus > 0)
                    iRet = 0;
                this.StopSW("PatientService.PatientInfoServicee.SearchReckoningGroup");
                return iRet;
            }
            catch (Exception Ex)
            {
                this.AddErrorLog(Ex);
                throw new Exception(Ex.TargetSite.ToString(), Ex);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 获取医保分组医师
        /// </summary>
        /// <param name="listDoctor"></param>
        /// <returns></returns>
        public int GetReckoningGroupDoctor(ref List<IHDDict> listDoctor)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int iRet = 1;
                ReckoningRules rRekoning = new ReckoningRules(new ReckoningDAO(session));
                rRekoning.SetValidate(new ReckoningValidate());
                // The rules fill the ref List of IHDDict with the group doctors, and a positive
                // status returns 0.
                int nStatus = rRekoning.GetReckoningGroupDoctor(ref listDoctor);
                if (nStatus > 0)
                    iRet = 0;
                this.StopSW("PatientService.PatientInfoServicee.SearchReckoningGroup");
                return iRet;
            }
            catch (Exception Ex)
            {
                this.AddErrorLog(Ex);
                throw new Exception(Ex.TargetSite.ToString(), Ex);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 获取医保分组人员
        /// </summary>
        /// <param name="strGroupCode"></param>
        /// <param name="listDoctor"></param>
        /// <returns></returns>
        public int GetReckoningMemberDoctor(string strGroupCode, ref List<IHDDict> listDoctor)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int iRet = 1;
                ReckoningRules rRekoning = new ReckoningRules(new ReckoningDAO(session));
                rRekoning.SetValidate(new ReckoningValidate());
                // Same flow as GetReckoningGroupDoctor, but only for the group code given.
                int nStatus = rRekoning.GetReckoningMemberDoctor(strGroupCode, ref listDoctor);
                if (nStatus > 0)
                    iRet = 0;
                this.StopSW("PatientService.PatientInfoServicee.SearchReckoningGroup");
                return iRet;
            }
            catch (Exception Ex)
            {
                this.AddErrorLog(Ex);
                throw new Exception(Ex.TargetSite.ToString(), Ex);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 保存操作日志
        /// </summary>
        /// <param name="strPatientId"></param>
        /// <param name="nVisitID"></param>
        /// <param name="strOperator"></param>
        /// <param name="strWardCode"></param>
        /// <param name="strGroupCode"></param>
        /// <param name="strEmpNo"></param>
        /// <param name="strDoctorIncharge"></param>
        /// <returns></returns>
        public int SaveRockoningLog(string strPatientId, int nVisitID, string strOperator, string strWardCode,
            string strGroupCode, string strEmpNo, string strDoctorIncharge)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tra = session.BeginTransaction())
            {
                try
                {
                    this.StartSW();
                    int iRet = 1;
                    ReckoningRules rRekoning = new ReckoningRules(new ReckoningDAO(session));
                    rRekoning.SetValidate(new ReckoningValidate());
                    // All seven values go to the rules in one call. The commit follows whatever
                    // status comes back, and only an exception rolls back.
                    int nStatus = rRekoning.SaveRockoningLog(strPatientId, nVisitID, strOperator, strWardCode, strGroupCode,
                        strEmpNo, strDoctorIncharge);
                    if (nStatus > 0)
                        iRet = 0;
                    tra.Commit();
                    this.StopSW("PatientService.PatientInfoServicee.SaveRockoningLog");
                    return iRet;
                }
                catch (Exception Ex)
                {
                    tra.Rollback();
                    this.AddErrorLog(Ex);
                    throw new Exception(Ex.TargetSite.ToString(), Ex);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }

       
        #endregion

        /// <summary>
        /// 保存多媒体库信息
        /// </summary>
        /// <param name="clsInsertMediaLibInfoList"></param>
        /// <param name="clsDeleteMediaLibInfoList"></param>
        /// <param name="clsUpdateMediaLibInfoList"></param>
        /// <returns></returns>
        public int SaveMediaLibrary(
            ref IHDMediaLibraryInfoList clsInsertMediaLibInfoList,
            IHDMediaLibraryInfoList clsDeleteMediaLibInfoList,
            IHDMediaLibraryInfoList clsUpdateMediaLibInfoList
            )
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tra = session.BeginTransaction())
            {
                try
                {
                    this.StartSW();
                    int iRet = 1;
                    MediaLibraryRules rMediaLibraryRules = new MediaLibraryRules(new MediaLibraryDAO(session));
                    rMediaLibraryRules.SetValidate(new MediaLibraryValidate());
                    //Add
                    foreach (IHDMediaLibraryInfo mLibInfo in clsInsertMediaLibInfoList)
                    {
                        // Each new item gets a serial number from FetchMediaLibrarySerialNo just
                        // before its insert, and the number is written onto the caller's object.
                        // The ref list therefore goes back carrying the assigned numbers, with
                        // items inserted one at a time in list order.
                        long lSerialNO = 0;
                        rMediaLibraryRules.FetchMediaLibrarySerialNo(ref lSerialNO);
                        mLibInfo.nSerialNO = lSerialNO;
                        rMediaLibraryRules.InsertMediaLibrary(mLibInfo);
                    }

                    //Delete
                    if (clsDeleteMediaLibInfoList.Count > 0)
                    {
                        // Deletes go to the rules as one batch and are skipped for an empty list.
                        // All three lists must be non-null, because Count and the foreach loops
                        // would throw on null.
                        rMediaLibraryRules.DeleteMediaLibrary(clsDeleteMediaLibInfoList);
                    }
                    //Update
                    foreach (IHDMediaLibraryInfo mLibInfo in clsUpdateMediaLibInfoList)
                    {
                        // Updates run after the inserts and deletes, all in one transaction, so a
                        // failure at any step also rolls back the earlier inserts and deletes.
                        rMediaLibraryRules.UpdateMediaLibrary(mLibInfo);
                    }
                    // None of the rules' statuses are checked; reaching this point always returns
                    // 0.
                    iRet = 0;
                    tra.Commit();
                    this.StopSW("PatientService.PatientInfoService.GetMediaLibraryInfo");
                    return iRet;
                }
                catch (Exception Ex)
                {
                    tra.Rollback();
                    this.AddErrorLog(Ex);
                    throw new Exception(Ex.TargetSite.ToString(), Ex);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }

        /// <summary>
        /// 查询多媒体库信息
        /// </summary>
        /// <param name="clsMediaLibraryQry"></param>
        /// <param name="clsListMediaLibraryInfo"></param>
        /// <returns></returns>
        public int SearchMediaLibrary(
            IHDMediaLibraryQry clsMediaLibraryQry,
            ref IHDMediaLibraryInfoList clsListMediaLibraryInfo
           )
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int iRet = 1;
                MediaLibraryRules rMediaLibraryRules = new MediaLibraryRules(new MediaLibraryDAO(session));
                rMediaLibraryRules.SetValidate(new MediaLibraryValidate());
                // The matches come back through the ref list, and a positive status returns 0.
                int nStatus = rMediaLibraryRules.SearchMediaLibrary(clsMediaLibraryQry, ref clsListMediaLibraryInfo);
                if (nStatus > 0)
                {
                    iRet = 0;
                }
                this.StopSW("PatientService.PatientInfoService.GetMediaLibraryInfo");
                return iRet;
            }
            catch (Exception Ex)
            {
                this.AddErrorLog(Ex);
                throw new Exception(Ex.TargetSite.ToString(), Ex);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 获取患者基本信息（包括主要诊断信息）
        /// </summary>
        /// <param name="clsPatInfoQry"></param>
        /// <param name="clsListPatDiagnosis"></param>
        /// <returns></returns>
        public int SearchPatDiagnosis(IHDOutPatInfoQry clsPatInfoQry, ref IHDOutPatInfoList clsListPatDiagnosis)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int iRet = 1;
                PatMasterIndexRules rPatMasterIndexRules = new PatMasterIndexRules(new PatMasterIndexDAO(session));
                rPatMasterIndexRules.SetValidate(new PatMasterIndexValidate());
                // The rules fill each patient entry together with its diagnosis list, and a
                // positive status returns 0.
                int nStatus = rPatMasterIndexRules.SearchPatDiagnosis(clsPatInfoQry, ref clsListPatDiagnosis);
                if (nStatus > 0)
                {
                    iRet = 0;
                }
                this.StopSW("PatientService.PatientInfoService.SearchPatDiagnosis");
                return iRet;
            }
            catch (Exception Ex)
            {
                this.AddErrorLog(Ex);
                throw new Exception(Ex.TargetSite.ToString(), Ex);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 获取患者基本信息（主要诊断信息和手术信息）
        /// </summary>
        /// <param name="nPageIndex"></param>
        /// <param name="nPageSize"></param>
        /// <param name="nRecordCount"></param>
        /// <param name="nPageCount"></param>
        /// <param name="clsOutPatInfoQry"></param>
        /// <param name="clsListOutPatInfo"></param>
        /// <returns></returns>
        public int SearchPatOutHospitalInfo(int nPageIndex, int nPageSize, int nRecordCount, ref int nPageCount, IHDOutPatInfoQry clsOutPatInfoQry, ref IHDOutPatInfoList clsListOutPatInfo)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int iRet = 1;
                PatMasterIndexRules rPatMasterIndexRules = new PatMasterIndexRules(new PatMasterIndexDAO(session));
                rPatMasterIndexRules.SetValidate(new PatMasterIndexValidate());
                int nStatus;
                // Page index 0 fetches the operation and diagnosis lists without paging and pairs
                // them entry by entry. Any other index fetches one page of each.
                if (nPageIndex == 0)
                {
                    IHDOutPatInfoList clsPatOperList = new IHDOutPatInfoList(); ;
                    // Operations are fetched first. If that status is not positive, no diagnoses
                    // are fetched, nothing is added to clsListOutPatInfo and the method returns 1.
                    nStatus = rPatMasterIndexRules.SearchPatOutHospitalOperation(clsOutPatInfoQry, ref clsPatOperList);
                    if (nStatus > 0)
                    {
                        IHDOutPatInfoList clsPatDiagList = new IHDOutPatInfoList();
                        nStatus = rPatMasterIndexRules.SearchPatDiagnosis(clsOutPatInfoQry, ref clsPatDiagList);
                        // The two lists are paired by position and must name the same patient at
                        // each index, or IHDWSException is thrown. When there are more operation
                        // entries, the diagnosis entries are returned with operations attached and
                        // the extra operation entries are dropped. Example: 5 operation entries
                        // and 3 diagnosis entries give 3 results, each holding the operations from
                        // the same index.
                        if (clsPatOperList.Count > clsPatDiagList.Count)
                        {
                            for (int i = 0; i < clsPatDiagList.Count; i++)
                            {
                                if (clsPatDiagList[i].strPatientId != clsPatOperList[i].strPatientId)
                                {
                                    throw (new IHDWSException("手术与诊断记录不符,请重新查询"));
                                }
                                clsPatDiagList[i].clsListPatOperationInfo = clsPatOperList[i].clsListPatOperationInfo;
                            }
                            clsListOutPatInfo.AddRange(clsPatDiagList);
                        }
                        else
                        {
                            // When the operation list is not longer, the operation entries are
                            // returned with diagnoses attached and the extra diagnosis entries are
                            // dropped. Example: 3 operation entries and 5 diagnosis entries give 3
                            // results. The results are appended to clsListOutPatInfo without
                            // clearing it.
                            for (int i = 0; i < clsPatOperList.Count; i++)
                            {
                                if (clsPatDiagList[i].strPatientId != clsPatOperList[i].strPatientId)
                                {
                                    throw (new IHDWSException("手术与诊断记录不符,请重新查询"));
                                }
                                clsPatOperList[i].clsListPatDiagnosis = clsPatDiagList[i].clsListPatDiagnosis;
                            }
                            clsListOutPatInfo.AddRange(clsPatOperList);
                        }
                    }
                }
                else
                {
                    // The paged operation query fills clsListOutPatInfo directly. nPageCount goes
                    // by ref to it and then to the paged diagnosis query, so the caller sees the
                    // value the second call leaves.
                    nStatus = rPatMasterIndexRules.SearchPatOutHospitalOperation(nPageIndex, nPageSize, nRecordCount, ref nPageCount, clsOutPatInfoQry, ref clsListOutPatInfo);
                    if (nStatus > 0)
                    {
                        IHDOutPatInfoList clsPatDiagList = new IHDOutPatInfoList();
                        nStatus = rPatMasterIndexRules.SearchPatDiagnosis(nPageIndex, nPageSize, nRecordCount, ref nPageCount, clsOutPatInfoQry, ref clsPatDiagList);
                        // Paged lists must have exactly the same length and the same patient at
                        // each index, or IHDWSException is thrown and rewrapped by the catch.
                        if (clsListOutPatInfo.Count != clsPatDiagList.Count)
                        {
                            throw (new IHDWSException("手术与诊断记录不相等"));
                        }
                        for (int i = 0; i < clsListOutPatInfo.Count; i++)
                        {
                            if (clsListOutPatInfo[i].strPatientId != clsPatDiagList[i].strPatientId)
                            {
                                throw (new IHDWSException("手术与诊断记录不符,请重新查询"));
                            }
                            clsListOutPatInfo[i].clsListPatDiagnosis = clsPatDiagList[i].clsListPatDiagnosis;
                        }

                    }
                }
                //nStatus 如果从0开始则表明表或sql语句有错误
                if (nStatus > 0)
                {
                    // nStatus here is the diagnosis query's status when the operation query
                    // succeeded, and the operation query's status otherwise.
                    iRet = 0;
                }
                this.StopSW("PatientService.PatientInfoService.SearchPatOutHospitalInfo");
                return iRet;
            }
            catch (Exception Ex)
            {
                this.AddErrorLog(Ex);
                throw new Exception(Ex.TargetSite.ToString(), Ex);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 获取住院患者基本信息
        /// </summary>
        /// <param name="clsInPatInfoQry"></param>
        /// <param name="clsListPatInHosSyntheticInfo"></param>
        /// <returns></returns>
        public int SearchPatInHosInfo(IHDInPatInfoQry clsInPatInfoQry, ref IHDPatInHospitalSyntheticInfoList clsListPatInHosSyntheticInfo)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int iRet = 1;
                PatMasterIndexRules rPatMasterIndexRules = new PatMasterIndexRules(new PatMasterIndexDAO(session));
                rPatMasterIndexRules.SetValidate(new PatMasterIndexValidate());
                // The rules' SearchPatInHosInfo fills the synthetic-info list, the same list type
                // SearchPatInHospitalInfo uses through a different rules call.
                int nStatus = rPatMasterIndexRules.SearchPatInHosInfo(clsInPatInfoQry, ref clsListPatInHosSyntheticInfo);
                if (nStatus > 0)
                {
                    iRet = 0;
                }
                this.StopSW("PatientService.PatientInfoService.SearchPatInHosInfo");
                return iRet;
            }
            catch (Exception Ex)
            {
                this.AddErrorLog(Ex);
                throw new Exception(Ex.TargetSite.ToString(), Ex);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 获取在院患者综合信息
        /// </summary>
        /// <param name="clsInPatInfoQry"></param>
        /// <param name="clsListPatInHospitalSyntheticInfo"></param>
        /// <returns></returns>
        public int SearchPatInHospitalInfo(IHDInPatInfoQry clsInPatInfoQry, ref IHDPatInHospitalSyntheticInfoList clsListPatInHospitalSyntheticInfo)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int iRet = 1;
                PatMasterIndexRules rPatMasterIndexRules = new PatMasterIndexRules(new PatMasterIndexDAO(session));
                rPatMasterIndexRules.SetValidate(new PatMasterIndexValidate());
                // The rules' SearchPatInHospitalInfo fills the list, and a positive status returns
                // 0.
                int nStatus = rPatMasterIndexRules.SearchPatInHospitalInfo(clsInPatInfoQry, ref clsListPatInHospitalSyntheticInfo);
                if (nStatus > 0)
                {
                    iRet = 0;
                }
                this.StopSW("PatientService.PatientInfoService.SearchPatInHospitalInfo");
                return iRet;
            }
            catch (Exception Ex)
            {
                this.AddErrorLog(Ex);
                throw new Exception(Ex.TargetSite.ToString(), Ex);
            }
            finally
            {
                session.Disconnect();
            }
        }


        /// <summary>
        /// 获取病人科内业务（诊断、调转科、手术、检查、检验）囊括过程
        /// </summary>
        /// <param name="strPaientID"></param>
        /// <param name="nVisitNo"></param>
        /// <param name="blnIsinHos"></param>
        /// <param name="dtVisit"></param>
        /// <param name="lstPatDiagnosis"></param>
        /// <param name="lstPatTransferInfo"></param>
        /// <param name="lstPatOperationInfo"></param>
        /// <param name="lstPatExam"></param>
        /// <param name="lstLabTestApply"></param>
        /// <returns>
        /// 0，表示返回值为True，没有失败
        /// </returns>
        public int SearchPatInDeptSynInfo(string strPaientID, int nVisitNo, bool blnIsinHos, DateTime? dtVisit,
            ref IHDPatDiagnosisList lstPatDiagnosis, ref IHDPatTransferInfoList lstPatTransferInfo, ref IHDPatOperationInfoList lstPatOperationInfo,
            ref IHDPatExamList lstPatExam, ref IHDLabTestApplyList lstLabTestApply)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                // An outpatient lookup needs the visit date. A false blnIsinHos without dtVisit
                // therefore throws before any list is touched or StartSW runs, and the catch logs
                // and rewraps it.
                if (!blnIsinHos && !dtVisit.HasValue)
                {
                    throw new Exception("缺少门诊时间信息");
                }
                // All five ref lists are emptied first, so they must be non-null, and any earlier
                // contents are discarded.
                lstPatDiagnosis.Clear();
                lstPatTransferInfo.Clear();
                lstPatOperationInfo.Clear();
                lstPatExam.Clear();
                lstLabTestApply.Clear();
                this.StartSW();
                int iRet = 1;
                IHDPatDiagnosisListRules rPatDiagnosisRules = new IHDPatDiagnosisListRules(new IHDPatDiagnosisListDAO(session));
                rPatDiagnosisRules.SetValidate(new IHDPatDiagnosisListValidate());
                SearchListRules rSearchListRules = new SearchListRules(new SearchListDAO(session));
                rSearchListRules.SetValidate(new SearchListValidate());
                // OperationRules takes the session directly and gets no validator, unlike the
                // other rules objects here.
                OperationRules rOperRules = new OperationRules(session);
                IHDPatExamRules rPatExamRules = new IHDPatExamRules(new IHDPatExamDAO(session));
                rPatExamRules.SetValidate(new IHDPatExamValidate());
                LabTestRules rLabTestRules = new LabTestRules(new LabTestDAO(session));
                rLabTestRules.SetValidate(new LabTestValidate());


                // Diagnoses, transfers and operations are fetched only for an in-hospital visit,
                // by patient ID and visit ID. For an outpatient visit those three lists stay empty
                // after the clear above.
                if (blnIsinHos)
                {
                    IHDPatDiagnosisQry clsPatDiagnosisQry = new IHDPatDiagnosisQry();
                    clsPatDiagnosisQry.strPatientID = strPaientID;
                    clsPatDiagnosisQry.nVisitID = nVisitNo;
                    rPatDiagnosisRules.GetPatDiagnosis(clsPatDiagnosisQry, ref lstPatDiagnosis);

                    IHDPatTransferQry clsPatTransferQry = new IHDPatTransferQry();
                    clsPatTransferQry.strPatientId = strPaientID;
                    clsPatTransferQry.nVisitId = nVisitNo;
                    rSearchListRules.GetPatTransferInfoList(clsPatTransferQry, ref lstPatTransferInfo);

                    rOperRules.GetPatOperInfo(strPaientID, nVisitNo, ref lstPatOperationInfo);
                }

                // Exams are fetched for both kinds of visit. The same nVisitNo argument fills
                // nVisitID for an in-hospital visit, or nVisitNo together with the visit date for
                // an outpatient visit.
                IHDPatExamQry clsPatExamQry = new IHDPatExamQry();
                clsPatExamQry.strPatID = strPaientID;
                if (blnIsinHos)
                {
                    clsPatExamQry.eQryType = IHDEnumQryType.ByVisitID;
                    clsPatExamQry.nVisitID = nVisitNo;
                }
                else
                {
                    clsPatExamQry.eQryType = IHDEnumQryType.ByVisitNo;
                    clsPatExamQry.nVisitNo = nVisitNo;
                    clsPatExamQry.dtVisitDate = dtVisit;
                }
                rPatExamRules.GetFZPatExamMasterList(clsPatExamQry, ref lstPatExam);

                // The lab-test query follows the same split: bIsInPat is true with the visit ID,
                // or false with the visit number and visit date.
                IHDPatLabTestQry clsPatLabTestQry = new IHDPatLabTestQry();
                clsPatLabTestQry.strPatID = strPaientID;
                if (blnIsinHos)
                {
                    clsPatLabTestQry.bIsInPat = true;
                    clsPatLabTestQry.nVisitID = nVisitNo;
                }
                else
                {
                    clsPatLabTestQry.bIsInPat = false;
                    clsPatLabTestQry.nVisitNo = nVisitNo;
                    clsPatLabTestQry.dtVisitDate = dtVisit;
                };
                rLabTestRules.GetPatLabTestAllList(clsPatLabTestQry, ref lstLabTestApply);

                // None of the five fetch statuses are checked, so the method returns 0 whenever no
                // exception is thrown, even when every list is empty.
                iRet = 0;
                this.StopSW("PatientService.PatientInfoService.SearchPatInDeptSynInfo");
                return iRet;
            }
            catch (Exception Ex)
            {
                this.AddErrorLog(Ex);
                throw new Exception(Ex.TargetSite.ToString(), Ex);
            }
            finally
            {
                session.Disconnect();
            }
        }

        #endregion
        #region 保存患者过敏原信息
        /// <summary>
        /// Replaces a patient's allergy records in one transaction: every record stored under
        /// strPatientId is deleted, then the given list is saved. The method returns 0 whenever no
        /// exception is thrown.
        /// </summary>
        public int SavePatAllergicRec(string strPatientId, IHDPatAllergicRecList clsListPatAllergicRec)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tra = session.BeginTransaction())
            {
                try
                {
                    this.StartSW();
                    int iRet = 1;
                    PatAllergicRecRules rPatAllergicRecRules = new PatAllergicRecRules(new PatAllergicRecDAO(session));
                    rPatAllergicRecRules.SetValidate(new PatAllergicRecValidate());
                    // Delete runs before save, so the list becomes the complete new set, and if
                    // saving fails the rollback restores the deleted rows. strPatientId is used
                    // only for the delete; the saved rows carry whatever patient IDs the list
                    // holds.
                    rPatAllergicRecRules.DeletePatAllergicRec(strPatientId);
                    rPatAllergicRecRules.SavePatAllergicRec(clsListPatAllergicRec);
                    iRet = 0;
                    tra.Commit();
                    this.StopSW("PatientService.PatientInfoService.SavePatAllergicRec");
                    return iRet;
                }
                catch (Exception Ex)
                {
                    tra.Rollback();
                    this.AddErrorLog(Ex);
                    throw new Exception(Ex.TargetSite.ToString(), Ex);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }
        #endregion

        #region 获取患者过敏原信息

        /// <summary>
        /// 获取患者过敏原信息
        /// </summary>
        /// <param name="strPatientId"></param>
        /// <param name="clsListPatAllergicRec"></param>
        /// <returns></returns>
        public int GetPatAllergicRec(string strPatientId, ref IHDPatAllergicRecList clsListPatAllergicRec)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int iRet = 1;
                PatAllergicRecRules rPatAllergicRecRules = new PatAllergicRecRules(new PatAllergicRecDAO(session));
                rPatAllergicRecRules.SetValidate(new PatAllergicRecValidate());
                // The records come back through the ref list, and a positive status returns 0.
                int nRtn= rPatAllergicRecRules.GetPatAllergicRec(strPatientId, ref clsListPatAllergicRec);
                if (nRtn > 0)
                {
                    iRet = 0;
                }
                this.StopSW("PatientService.PatientInfoServicee.GetPatAllergicRec");
                return iRet;
            }
            catch (Exception Ex)
            {
                this.AddErrorLog(Ex);
                throw new Exception(Ex.TargetSite.ToString(), Ex);
            }
            finally
            {
                session.Disconnect();
            }
        }

        #endregion

        /// <summary>
        /// 获取最大的病人访问次数
        /// </summary>
        /// <param name="strPatientID"></param>
        /// <param name="nVisitID"></param>
        /// <returns></returns>
        public int GetMaxVisitID(string strPatientID, ref int nVisitID)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int iRet = 1;
                PatVisitRules rPatVisitRules = new PatVisitRules(new PatVisitDAO(session));
                rPatVisitRules.SetValidate(new PatVisitValidate());
                // The highest visit ID for the patient comes back through nVisitID, and a
                // non-positive status returns 1.
                int nStatus = rPatVisitRules.GetMaxVisitId(strPatientID, ref nVisitID);
                if (nStatus > 0)
                {
                    iRet = 0;
                }
                this.StopSW("PatientService.PatientInfoServicee.GetMaxVisitID");
                return iRet;
            }
            catch (Exception Ex)
            {
                this.AddErrorLog(Ex);
                throw new Exception(Ex.TargetSite.ToString(), Ex);
            }
            finally
            {
                session.Disconnect();
            }
        }
        /// <summary>
        /// 获取患者医保卡号
        /// </summary>
        /// <param name="strPatientId"></param>
        /// <param name="strInsuranceNo"></param>
        /// <returns></returns>
        public int GetInsuranceNo(string strPatientId, ref string strInsuranceNo)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int iRet = 1;
                InsuranceAccountsRules rInsuranceAccountsRules = new InsuranceAccountsRules(new InsuranceAccountsDAO(session));
                rInsuranceAccountsRules.SetValidate(new InsuranceAccountsValidate());
                // The number comes from the insurance-account rules rather than the patient-index
                // rules, and it returns through strInsuranceNo.
                int nStatus = rInsuranceAccountsRules.GetInsuranceNo(strPatientId, ref strInsuranceNo);
                if(nStatus>0)
                {
                    iRet = 0;
                }
                this.StopSW("PatientService.PatientInfoServicee.GetInsuranceNo");
                return iRet;
            }
            catch (Exception Ex)
            {
                this.AddErrorLog(Ex);
                throw new Exception(Ex.TargetSite.ToString(), Ex);
            }
            finally
            {
                session.Disconnect();
            }
        }
        /// <summary>
        /// 获取对照表统筹单位
        /// </summary>
        /// <param name="strPatientId"></param>
        /// <param name="strUnitInContract"></param>
        /// <returns></returns>
        public int GetPatUnitInContractInfo(string strPatientId, ref string strUnitInContract)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int iRet = 1;
                PatMasterIndexRules rPatMasterIndexRules = new PatMasterIndexRules(new PatMasterIndexDAO(session));
                rPatMasterIndexRules.SetValidate(new PatMasterIndexValidate());
                // The patient's unit-in-contract value comes back through strUnitInContract, and a
                // positive status returns 0.
                int nStatus = rPatMasterIndexRules.GetPatUnitInContractInfo(strPatientId, ref strUnitInContract);
                if(nStatus>0)
                {
                    iRet = 0;
                }
                this.StopSW("PatientService.PatientInfoServicee.GetPatUnitInContractInfo");
                return iRet;
            }
            catch (Exception Ex)
            {
                this.AddErrorLog(Ex);
                throw new Exception(Ex.TargetSite.ToString(), Ex);
            }
            finally
            {
                session.Disconnect();
            }
        }
        /// <summary>
        /// 获取病人定位信息
        /// </summary>
        /// <param name="strInpNo"></param>
        /// <param name="strPatID"></param>
        /// <returns></returns>
        public int GetPatIDByInpNo(string strInpNo, ref string strPatID)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int iRet = 1;
                PatMasterIndexRules rPatMasterIndexRules = new PatMasterIndexRules(new PatMasterIndexDAO(session));
                rPatMasterIndexRules.SetValidate(new PatMasterIndexValidate());
                // Finds the patient ID for an inpatient number through strPatID, and a
                // non-positive status returns 1.
                int nStatus = rPatMasterIndexRules.GetPatIDByInpNo(strInpNo, ref strPatID);
                if (nStatus > 0)
                {
                    iRet = 0;
                }
                this.StopSW("PatientService.PatientInfoServicee.GetPatIDByInpNo");
                return iRet;
            }
            catch (Exception Ex)
            {
                this.AddErrorLog(Ex);
                throw new Exception(Ex.TargetSite.ToString(), Ex);
            }
            finally
            {
                session.Disconnect();
            }
        }
        /// <summary>
        /// 根据住院科室代码获取病人信息
        /// </summary>
        /// <param name="strDeptCode"></param>
        /// <param name="clsListPatInfoForCalculate"></param>
        /// <returns></returns>
        public int GetPatInHospitalInfoByDeptCode(string strDeptCode,
            ref IHDPatInfoForCalculateList clsListPatInfoForCalculate)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int iRet = 1;
                PatMasterIndexRules rPatMasterIndexRules = new PatMasterIndexRules(new PatMasterIndexDAO(session));
                rPatMasterIndexRules.SetValidate(new PatMasterIndexValidate());
                // Fills the calculation list for the department code, and a positive status
                // returns 0.
                int nStatus = rPatMasterIndexRules.GetPatInHospitalInfoByDeptCode(strDeptCode, ref clsListPatInfoForCalculate);
                if (nStatus > 0)
                {
                    iRet = 0;
                }
                this.StopSW("PatientService.PatientInfoServicee.GetPatInHospitalInfoByDeptCode");
                return iRet;
            }
            catch (Exception Ex)
            {
                this.AddErrorLog(Ex);
                throw new Exception(Ex.TargetSite.ToString(), Ex);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// Counts out-of-hospital patients for the same query type that SearchPatOutHospitalInfo
        /// pages through. The count returns in nCount, and because the rules' status is not kept,
        /// the method returns 0 unless an exception is thrown.
        /// </summary>
        public int GetPatOutHospitalCount(IHDOutPatInfoQry clsOutPatInfoQry, ref int nCount)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int iRet = 0;
                PatMasterIndexRules rPatMasterIndexRules = new PatMasterIndexRules(new PatMasterIndexDAO(session));
                rPatMasterIndexRules.SetValidate(new PatMasterIndexValidate());
                rPatMasterIndexRules.GetPatOutHospitalCount(clsOutPatInfoQry, ref nCount);
                this.StopSW("PatientService.PatientInfoServicee.GetPatOutHospitalCount");
                return iRet;
            }
            catch (Exception Ex)
            {
                this.AddErrorLog(Ex);
                throw new Exception(Ex.TargetSite.ToString(), Ex);
            }
            finally
            {
                session.Disconnect();
            }
        }
        /// <summary>
        /// 获取病人转科信息(包括入转科时间）
        /// </summary>
        /// <param name="strPatID"></param>
        /// <param name="nVisitID"></param>
        /// <param name="clsListPatTransferInfo"></param>
        /// <returns></returns>
        public int GetPatTransferInfoList(string strPatID, int nVisitID,
            ref IHDPatTransferInfoList clsListPatTransferInfo)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int iRet = 1;
                SearchListRules rSearchListRules = new SearchListRules(new SearchListDAO(session));
                rSearchListRules.SetValidate(new SearchListValidate());
                int nStatus;
                // The query holds only patient ID and visit ID, with no admission time, so every
                // transfer row of the visit is requested, unlike the lookups in the update
                // methods.
                IHDPatTransferQry clsPatTransferQry = new IHDPatTransferQry();
                clsPatTransferQry.strPatientId = strPatID;
                clsPatTransferQry.nVisitId = nVisitID;
                nStatus = rSearchListRules.GetPatTransferInfoList(clsPatTransferQry, ref clsListPatTransferInfo);
                if (nStatus > 0)
                {
                    iRet = 0;
                }
                this.StopSW("PatientService.PatientInfoServicee.GetPatTransferInfoList");
                return iRet;
            }
            catch (Exception Ex)
            {
                this.AddErrorLog(Ex);
                throw new Exception(Ex.TargetSite.ToString(), Ex);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 获取患者的保险账户信息
        /// </summary>
        /// <param name="strPatientID"></param>
        /// <param name="clsListInsuranceAccount"></param>
        /// <returns>
        /// 0，表示返回值为True，没有失败
        /// 1，返回值为False，失败了
        /// </returns>
        public int GetInsuranceAccount(string strPatientID, ref InsuranceAccountList clsListInsuranceAccount)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int iRet = 1;
                InsuranceAccountsRules rInsuranceAccountsRules = new InsuranceAccountsRules(new InsuranceAccountsDAO(session));
                rInsuranceAccountsRules.SetValidate(new InsuranceAccountsValidate());
                // The account rows come back in the ref InsuranceAccountList, and a positive
                // status returns 0.
                int nStatus = rInsuranceAccountsRules.GetInsuranceAccount(strPatientID, ref clsListInsuranceAccount);
                if (nStatus > 0)
                {
                    iRet = 0;
                }
                this.StopSW("PatientService.PatientInfoServicee.GetInsuranceNo");
                return iRet;
            }
            catch (Exception Ex)
            {
                this.AddErrorLog(Ex);
                throw new Exception(Ex.TargetSite.ToString(), Ex);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 获取待结算的病人
        /// </summary>
        /// <param name="strDoctor"></param>
        /// <param name="strDeptCode"></param>
        /// <param name="clsListINPatientInfo"></param>
        /// <returns></returns>
        public int GetPatientInfoList(string strDoctor, string strDeptCode, ref IHDINPatientInfoList clsListINPatientInfo)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int iRet = 1;
                PatsInHospitalRules rPatsInHospitalRules = new PatsInHospitalRules(new PatsInHospitalDAO(session));
                rPatsInHospitalRules.SetValidate(new PatsInHospitalValidate());
                // Patients are selected by doctor and department code inside the in-hospital
                // rules, and a positive status returns 0.
                int nStatus = rPatsInHospitalRules.GetPatientInfoList(strDoctor, strDeptCode, ref clsListINPatientInfo);
                if (nStatus > 0)
                {
                    iRet = 0;
                }
                this.StopSW("PatientService.PatientInfoServicee.GetPatientInfoList");
                return iRet;
            }
            catch (Exception Ex)
            {
                this.AddErrorLog(Ex);
                throw new Exception(Ex.TargetSite.ToString(), Ex);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 获取患者就诊的诊断
        /// </summary>
        /// <param name="clsVisitAndDiagnoseQry"></param>
        /// <param name="clsListVisitInfo"></param>
        /// <returns></returns>
        public int GetVisitAndDiagnoseInfo(IHDVisitAndDiagnoseQuery clsVisitAndDiagnoseQry, ref IHDVisitInfoList clsListVisitInfo)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int iRet = 1;
                PatVisitRules rPatVisitRule = new PatVisitRules(new PatVisitDAO(session));
                rPatVisitRule.SetValidate(new PatVisitValidate());
                ClinicMasterRules rClinicMasterRules = new ClinicMasterRules(new ClinicMasterDAO(session));
                rClinicMasterRules.SetValidate(new ClinicMasterValidate());
                IHDVisitInfoList clsClinicVisitInfoList = new IHDVisitInfoList();
                // Inpatient visits with diagnoses go into the caller's list first, then clinic
                // visits fetched into a separate list are appended after them. Only one of the two
                // sources needs a positive status. Example: inpatient status 0 and clinic status 2
                // return 0.
                int nInRet = rPatVisitRule.GetPatVisitDiagnosis(clsVisitAndDiagnoseQry, ref clsListVisitInfo);
                int nOutRet = rClinicMasterRules.GetClinicRecords(clsVisitAndDiagnoseQry, ref clsClinicVisitInfoList);
                clsListVisitInfo.AddRange(clsClinicVisitInfoList);
                if ((nInRet > 0) || (nOutRet > 0))
                {
                    iRet = 0;
                }
                this.StopSW("PatientService.PatientInfoServicee.GetVisitAndDiagnoseInfo");
                return iRet;
            }
            catch (Exception Ex)
            {
                this.AddErrorLog(Ex);
                throw new Exception(Ex.TargetSite.ToString(), Ex);
            }
            finally
            {
                session.Disconnect();
            }
        }
        /// <summary>
        /// 获取患者最后一次就诊记录
        /// </summary>
        /// <param name="strPatientID"></param>
        /// <param name="clsPatVisitInfo"></param>
        /// <returns></returns>
        public int GetPatVisitLastInfo(string strPatientID, ref IHDPatVisitInfo clsPatVisitInfo)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int iRet = 1;
                PatMasterIndexRules rPatMasterIndexRules = new PatMasterIndexRules(new PatMasterIndexDAO(session));
                rPatMasterIndexRules.SetValidate(new PatMasterIndexValidate());
                // The latest visit fills clsPatVisitInfo, and a positive status returns 0.
                int nStatus = rPatMasterIndexRules.GetPatVisitLastInfo(strPatientID, ref clsPatVisitInfo);
                if (nStatus > 0)
                {
                    iRet = 0;
                }
                this.StopSW("PatientService.PatientInfoServicee.GetPatVisitLastInfo");
                return iRet;
            }
            catch (Exception Ex)
            {
                this.AddErrorLog(Ex);
                throw new Exception(Ex.TargetSite.ToString(), Ex);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 获取患者就诊信息
        /// </summary>
        /// <param name="clsPatVisitQry"></param>
        /// <param name="clsListPatVisitInfo"></param>
        /// <returns></returns>
        public int GetPatVisitInfo(IHDPatVisitQry clsPatVisitQry, ref IHDPatVisitInfoList clsListPatVisitInfo)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int iRet = 1;
                PatMasterIndexRules rPatMasterIndexRules = new PatMasterIndexRules(new PatMasterIndexDAO(session));
                rPatMasterIndexRules.SetValidate(new PatMasterIndexValidate());
                // The visits matching the query fill the ref list, and a positive status returns
                // 0.
                int nStatus = rPatMasterIndexRules.GetPatVisitInfo(clsPatVisitQry, ref clsListPatVisitInfo);
                if (nStatus > 0)
                {
                    iRet = 0;
                }
                this.StopSW("PatientService.PatientInfoServicee.GetPatVisitInfo");
                return iRet;
            }
            catch (Exception Ex)
            {
                this.AddErrorLog(Ex);
                throw new Exception(Ex.TargetSite.ToString(), Ex);
            }
            finally
            {
                session.Disconnect();
            }
        }
        /// <summary>
        /// 获取传染病信息
        /// </summary>
        /// <param name="clsCommunicableDiseaseQry"></param>
        /// <param name="clsListCommunicableDiseaseInfo"></param>
        /// <returns></returns>
        public int GetCommunicableDiseaseInfo(IHDCommunicableDiseaseQry clsCommunicableDiseaseQry, ref IHDCommunicableDiseaseInfoList clsListCommunicableDiseaseInfo)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int iRet = 1;
                PatMasterIndexRules rPatMasterIndexRules = new PatMasterIndexRules(new PatMasterIndexDAO(session));
                rPatMasterIndexRules.SetValidate(new PatMasterIndexValidate());
                // The rules fill the disease list for the query, and a positive status returns 0.
                int nStatus = rPatMasterIndexRules.GetCommunicableDiseaseInfo(clsCommunicableDiseaseQry, ref clsListCommunicableDiseaseInfo);
                if (nStatus > 0)
                {
                    iRet = 0;
                }
                this.StopSW("PatientService.PatientInfoServicee.GetCommunicableDiseaseInfo");
                return iRet;
            }
            catch (Exception Ex)
            {
                this.AddErrorLog(Ex);
                throw new Exception(Ex.TargetSite.ToString(), Ex);
            }
            finally
            {
                session.Disconnect();
            }
        }
        
        /// <summary>
        /// 获取会诊数量
        /// 获取当前医师的会诊数量
        /// </summary>
        /// <param name="strDoctor"></param>
        /// <param name="strDeptCode"></param>
        /// <param name="clsListCountInfo"></param>
        /// <returns>
        /// 0，表示返回值为True，没有失败
        /// 1，返回值为False，失败了
        /// </returns>
        public int GetConCount(string strDoctor, string strDeptCode, ref IHDCountInfoList clsListCountInfo)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int iRet = 1;
                PatsInHospitalRules rPatsInHospitalRules = new PatsInHospitalRules(new PatsInHospitalDAO(session));
                rPatsInHospitalRules.SetValidate(new PatsInHospitalValidate());
                // The counts for the doctor and department fill the ref list, and a positive
                // status returns 0.
                int nStatus = rPatsInHospitalRules.GetConCount(strDoctor, strDeptCode, ref clsListCountInfo);
                if (nStatus > 0)
                {
                    iRet = 0;
                }
                this.StopSW("PatientService.PatientInfoServicee.GetConCount");
                return iRet;
            }
            catch (Exception Ex)
            {
                this.AddErrorLog(Ex);
                throw new Exception(Ex.TargetSite.ToString(), Ex);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 根据病区代码和床标号获取在院病人ID
        /// </summary>
        /// <param name="clsListGetPatientID"></param>
        /// <returns></returns>
        public int GetInHospitalPatientID(ref IHDGetPatientIDList clsListGetPatientID)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int iRet = 1;
                BedRecRules rBedRecRules = new BedRecRules(new BedRecDAO(session));
                rBedRecRules.SetValidate(new BedRecValidate());
                PatsInHospitalRules rPatsInHospitalRules = new PatsInHospitalRules(new PatsInHospitalDAO(session));
                rPatsInHospitalRules.SetValidate(new PatsInHospitalValidate());
                int nStatus = 0;
                // Each entry is resolved in two steps: ward code and bed label give a bed number,
                // then bed number and ward code give the in-hospital patient ID, which is written
                // onto the entry. Entries whose bed is not found keep their strPatientID as passed
                // in.
                foreach (IHDGetPatientID clsGetPatientID in clsListGetPatientID)
                {
                    int nBedNo = 0;
                    nStatus = rBedRecRules.GetBedNoByWardCodeAndBedLabel(clsGetPatientID.strWardCode, clsGetPatientID.strBedLabel, ref nBedNo);
                    if (nStatus > 0)
                    {
                        string strPatientID = string.Empty;
                        nStatus = rPatsInHospitalRules.GetInHospitalPatientID(nBedNo, clsGetPatientID.strWardCode, ref strPatientID);
                        clsGetPatientID.strPatientID = strPatientID;
                    }
                }
                // nStatus holds only the last step of the last entry, so the return code reflects
                // that entry alone. An empty list leaves it at 0 and returns 1.
                if (nStatus > 0)
                {
                    iRet = 0;
                }
                this.StopSW("PatientService.PatientInfoServicee.GetInHospitalPatientID");
                return iRet;
            }
            catch (Exception Ex)
            {
                this.AddErrorLog(Ex);
                throw new Exception(Ex.TargetSite.ToString(), Ex);
            }
            finally
            {
                session.Disconnect();
            }
        }


        #region IHDAutoComplateService 成员
        /// <summary>
        /// 获取病人信息(身高，体重，出生日期,学历)
        /// </summary>
        /// <param name="clsAutoGetSummaryInfoQry"></param>
        /// <param name="clsAutoGetSummaryInfoList"></param>
        /// <returns>
        /// 0，表示返回值为True，没有失败
        /// 1，返回值为False，失败了
        /// </returns>
        public int AutoGetSummaryInfo(IHDAutoGetSummaryInfoQry clsAutoGetSummaryInfoQry, ref IHDAutoGetSummaryInfoList clsAutoGetSummaryInfoList)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int iRet = 1;
                PatVisitRules rPatVisitRules = new PatVisitRules(new PatVisitDAO(session));
                rPatVisitRules.SetValidate(new PatVisitValidate());
                IHDAutoGetSummaryInfoList clsListSummaryInfo = new IHDAutoGetSummaryInfoList();
                // The rules fill a fresh list, which then replaces the caller's list reference, so
                // anything the caller passed in is discarded.
                int nStatus = rPatVisitRules.AutoGetSummaryInfo(clsAutoGetSummaryInfoQry, ref clsListSummaryInfo);
                clsAutoGetSummaryInfoList = clsListSummaryInfo;
                // The test is >= 0 rather than the > 0 used elsewhere, so a status of 0 still
                // returns 0.
                if (nStatus >= 0)
                {
                    iRet = 0;
                }
                this.StopSW("PatientService.PatientInfoServicee.AutoGetSummaryInfo");
                return iRet;
            }
            catch (Exception Ex)
            {
                this.AddErrorLog(Ex);
                throw new Exception(Ex.TargetSite.ToString(), Ex);
            }
            finally
            {
                session.Disconnect();
            }
        }

        #endregion

    }
}
