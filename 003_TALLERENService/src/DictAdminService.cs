/*
 * Serves dictionary lookups to the IDictAdminService service contract. Each public method gets its
 * own NHibernate session from the factory, builds a DAO on it, wraps the DAO in a rules object,
 * and usually attaches a validator before it calls one lookup. The caller's ref argument goes
 * straight down to that lookup, and the lookup's integer result is turned into the method's return
 * code. The class declares no fields, so calls share no state apart from the inherited
 * StartSW/StopSW/AddErrorLog helpers. Every failure is logged, then rethrown wrapped, and the
 * session is disconnected in finally. Some methods add logic of their own: the two indicator
 * scans, the two-step GetCodeConfig, the fallback chain in GetPrintNotice, and the five-lookup
 * GetZFBLAndConstrain.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Activation;

using TALLEREN.IService;
using TALLEREN.DataModel;
using NHibernate;
using DataDeal;
using DataDeal.CIHDDictAdmin;
using DataDeal.IHDSystemInfo;

namespace TALLEREN.Service
{
    /// <summary>
    /// With Allowed, WCF can host this service whether or not the host turns on ASP.NET
    /// compatibility mode, so the code must not depend on HttpContext being present. StartSW,
    /// StopSW and AddErrorLog are called unqualified in every method and are not declared in this
    /// class, so they come from IHDWSBase.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class DictAdminService : IHDWSBase,IDictAdminService
    {
        #region IDictAdminService 成员

        /// <summary>
        /// 《诊断》根据诊断名称获取国家疾病临床版2.0编码
        /// </summary>
        /// <param name="strDiagnosisName">诊断名称</param>
        /// <param name="strDiagnosisCode">疾病临床版2.0编码</param>
        /// <returns>操作结果 1[成功]，0[失败]</returns>
        public int GetDiagnosisCode(string strDiagnosisName,ref string  strDiagnosisCode)
        {
            // The session is taken before the try block. If obtaining it throws, AddErrorLog does
            // not run, the exception is not wrapped, and the finally block never runs because the
            // try was never entered.
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                // StartSW pairs with the StopSW call just before the return. Anything that throws
                // inside the try jumps straight to the catch, so StopSW is skipped on failed calls
                // and only AddErrorLog runs.
                StartSW();

                // iRes starts at 1 and becomes 0 only when the rules call returns a positive
                // number. For example, a rules result of 1 gives iRes 0, while a result of 0 or -1
                // leaves iRes at 1. Every method in this class except GetPrintNotice uses this
                // same mapping.
                int iRes = 1;
                // The DAO is bound to this call's session and the rules object wraps the DAO.
                // Every query made for this call therefore goes through the one session that
                // finally disconnects.
                DiagnosisDictDAO objDiagnosisDictDAO = new DiagnosisDictDAO(session);
                DiagnosisDictRules objDiagnosisDictRules = new DiagnosisDictRules(objDiagnosisDictDAO);
                // The validator is attached before the lookup on the following line, so the lookup
                // runs on a rules object that already has its validator.
                objDiagnosisDictRules.SetValidate(new DiagnosisDictValidate());
                // strDiagnosisCode is forwarded by ref. Whatever the rules call writes into it
                // reaches the caller, even when the result is not positive and this method returns
                // 1.
                int objRes = objDiagnosisDictRules.GetDiagnosisCode(strDiagnosisName, ref strDiagnosisCode);
                if (objRes > 0)
                {
                    iRes = 0;
                }

                // The label is a string literal and is not derived from the method. Renaming the
                // method or the class leaves the label unchanged unless it is edited here as well.
                StopSW("CommService.DictAdminService.GetDiagnosisCode");
                return iRes;
            }
            catch (Exception ex)
            {
                // The original exception is logged before it is wrapped, so the log keeps its real
                // type and message.
                AddErrorLog(ex);
                // The new exception's message is the string form of ex.TargetSite, the method that
                // threw, and the original exception becomes its InnerException. Callers that catch
                // by type see only System.Exception and must read InnerException to find the
                // cause.
                throw new Exception(ex.TargetSite.ToString(), ex);
            }
            finally
            {
                // Runs on the success path and also after the catch rethrows, so the session is
                // disconnected from its database connection whatever the outcome.
                session.Disconnect();
            }
        }

        /// <summary>
        /// 《诊断》根据诊断编码获取传染病标识
        /// </summary>
        /// <param name="strDiagnosisCode">诊断编码</param>
        /// <param name="bInfectIndicator">传染病标识是否属于传染病</param>
        /// <returns>操作结果 1[成功]，0[失败]</returns>
        public int GetDiagnosisInfectIndicator(string strDiagnosisCode, ref bool bInfectIndicator)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int iRes = 1;
                DiagnosisDictDAO objDiagnosisDictDAO = new DiagnosisDictDAO(session);
                DiagnosisDictRules objDiagnosisDictRules = new DiagnosisDictRules(objDiagnosisDictDAO);
                objDiagnosisDictRules.SetValidate(new DiagnosisDictValidate());
                
                // The list starts empty. If the rules call adds nothing, the loop body never runs
                // and bInfectIndicator keeps whatever value the caller passed in.
                List<string> strListInfectIndicator = new List<string>();
                // objRes is kept only for the return code. The scan below runs whether or not the
                // lookup reported a positive result, and it works on whatever the list holds at
                // that point.
                int objRes = objDiagnosisDictRules.GetDiagnosisInfectIndicator(strDiagnosisCode, ref strListInfectIndicator);
                
                // bInfectIndicator ends true if any entry equals "9". Otherwise it ends false,
                // provided at least one entry was seen. For example, ["3", "9", ""] sets false,
                // then true, then breaks; ["9", "3"] breaks at once with true; ["3", ""] ends
                // false; an empty list leaves the caller's value.
                foreach (string strInfect in strListInfectIndicator)
                {
                    // A null or empty entry sets false but does not stop the scan, so a later "9"
                    // can still switch the flag to true.
                    if (string.IsNullOrEmpty(strInfect))
                        bInfectIndicator = false;
                    else
                    {
                        // string.Equals is an exact ordinal comparison here, so entries such as
                        // "09" or " 9" do not match.
                        if (strInfect.Equals("9"))
                        {
                            bInfectIndicator = true;
                            // The break stops later entries from resetting the flag. Without it,
                            // ["9", "3"] would end false.
                            break;
                        }
                        else
                            bInfectIndicator = false;
                    }
                }
                // The return code depends only on the lookup result, not on whether "9" was found.
                // A positive lookup result with no matching entry returns 0 with bInfectIndicator
                // false.
                if (objRes > 0)
                {
                    iRes = 0;
                }

                StopSW("CommService.DictAdminService.GetDiagnosisInfectIndicator");
                return iRes;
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
        /// Mirrors GetDiagnosisInfectIndicator, including the ref parameter name bInfectIndicator,
        /// the list name and the rules call. The scan looks for "8" instead of "9", and the result
        /// is still written to bInfectIndicator.
        /// </summary>
        public int GetDiagnosisInfluenceIndicator(string strDiagnosisCode, ref bool bInfectIndicator)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int iRes = 1;
                DiagnosisDictDAO objDiagnosisDictDAO = new DiagnosisDictDAO(session);
                DiagnosisDictRules objDiagnosisDictRules = new DiagnosisDictRules(objDiagnosisDictDAO);
                objDiagnosisDictRules.SetValidate(new DiagnosisDictValidate());

                List<string> strListInfectIndicator = new List<string>();
                // Both indicator methods read the same list from the same rules method, so any
                // change to what GetDiagnosisInfectIndicator returns in the rules layer affects
                // both of them.
                int objRes = objDiagnosisDictRules.GetDiagnosisInfectIndicator(strDiagnosisCode, ref strListInfectIndicator);

                foreach (string strInfect in strListInfectIndicator)
                {
                    if (string.IsNullOrEmpty(strInfect))
                        bInfectIndicator = false;
                    else
                    {
                        // This literal is the only difference from the infect variant. For
                        // example, ["9", "8"] ends true here at the second entry, and ["9"] ends
                        // false here while the other method returns true for it.
                        if (strInfect.Equals("8"))
                        {
                            bInfectIndicator = true;
                            break;
                        }
                        else
                            bInfectIndicator = false;
                    }
                }
                // As in the infect variant, the returned code reflects only the lookup result, not
                // whether the scan found its code.
                if (objRes > 0)
                {
                    iRes = 0;
                }

                StopSW("CommService.DictAdminService.GetDiagnosisInfluenceIndicator");
                return iRes;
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
        /// 获取频率字典配置
        /// </summary>
        /// <param name="clsListPerformFreq">频率字典配置列表</param>
        /// <returns>操作结果 1[成功]，0[失败]</returns>
        public int GetPerfromFreqList(ref IHDPerformFreqList clsListPerformFreq)
        { 
            // Each call creates and releases its own session, so no session is shared between
            // calls to this service.
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int iRes = 1;
                PerformFreqDictDAO objPerformFreqDictDAO = new PerformFreqDictDAO(session);
                PerformFreqDictRules objPerformFreqDictRules = new PerformFreqDictRules(objPerformFreqDictDAO);
                objPerformFreqDictRules.SetValidate(new PerformFreqDictValidate());
                // The caller's list object goes down by ref. The rules call may fill the existing
                // instance or assign a new one, and the caller sees whichever it leaves.
                int objRes = objPerformFreqDictRules.GetPerfromFreqList(ref clsListPerformFreq);
                // The list may already have been changed even when the result is not positive and
                // the method returns 1.
                if (objRes > 0)
                {
                    iRes = 0;
                }

                StopSW("CommService.DictAdminService.GetPerfromFreqList");
                return iRes;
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
        /// 获取计量单位字典配置
        /// </summary>
        /// <param name="clsListDosageUnit">计量单位字典配置列表</param>
        /// <returns>操作结果 1[成功]，0[失败]</returns>
        public int GetDosageUnitList(ref IHDDosageUnitList clsListDosageUnit)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int iRes = 1;
                // The dosage unit lookup uses the DosageUnitsDict DAO, rules and validator, all
                // created fresh on this call's session and dropped when the method returns.
                DosageUnitsDictDAO objDosageUnitsDictDAO = new DosageUnitsDictDAO(session);
                DosageUnitsDictRules objDosageUnitsDictRules = new DosageUnitsDictRules(objDosageUnitsDictDAO);
                objDosageUnitsDictRules.SetValidate(new DosageUnitsDictValidate());
                // A positive result from GetDosageUnitList in the rules layer returns 0 to the
                // caller; a result of 0 or below returns 1.
                int objRes = objDosageUnitsDictRules.GetDosageUnitList(ref clsListDosageUnit);
                if (objRes > 0)
                {
                    iRes = 0;
                }

                StopSW("CommService.DictAdminService.GetDosageUnitList");
                return iRes;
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
        /// 获取给药途径字典配置
        /// </summary>
        /// <param name="clsListDrugAdmin">给药途径字典配置</param>
        /// <returns>操作结果 1[成功]，0[失败]</returns>
        public int GetDrugAdminList(ref IHDDrugAdminList clsListDrugAdmin)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int iRes = 1;
                // Drug administration routes come from the AdministrationDict types, although the
                // service and rules methods are named GetDrugAdminList. Search for
                // AdministrationDict when tracing this lookup into the data layer.
                AdministrationDictDAO objAdministrationDictDAO = new AdministrationDictDAO(session);
                AdministrationDictRules objAdministrationDictRules = new AdministrationDictRules(objAdministrationDictDAO);
                objAdministrationDictRules.SetValidate(new AdministrationDictValidate());
                // clsListDrugAdmin is passed by ref, and this method neither reads nor counts it
                // before returning.
                int objRes = objAdministrationDictRules.GetDrugAdminList(ref clsListDrugAdmin);
                if (objRes > 0)
                {
                    iRes = 0;
                }

                StopSW("CommService.DictAdminService.GetDrugAdminList");
                return iRes;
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
        /// 获取性别字典配置
        /// </summary>
        /// <param name="clsListSex">性别字典配置列表</param>
        /// <returns>操作结果 1[成功]，0[失败]</returns>
        public int GetSexList(ref IHDSexList clsListSex)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int iRes = 1;
                SexDictDAO objSexDictDAO = new SexDictDAO(session);
                SexDictRules objSexDictRules = new SexDictRules(objSexDictDAO);
                objSexDictRules.SetValidate(new SexDictValidate());
                // This method never inspects clsListSex, so an empty list paired with a positive
                // rules result still returns 0.
                int objRes = objSexDictRules.GetSexList(ref clsListSex);
                if (objRes > 0)
                {
                    iRes = 0;
                }

                StopSW("CommService.DictAdminService.GetSexList");
                return iRes;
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
        /// 获取费别列表
        /// </summary>
        /// <param name="clsListChargeType">费别列表</param>
        /// <returns>操作结果 1[成功]，0[失败]</returns>
        public int GetChargeTypeList(ref IHDChargeTypeList clsListChargeType)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int iRes = 1;
                // ChargeTypeDictDAO and ChargeTypeDictRules are also built in GetZFBLAndConstrain,
                // which calls a different rules method, GetCheckDrug, on the same types.
                ChargeTypeDictDAO objChargeTypeDictDAO = new ChargeTypeDictDAO(session);
                ChargeTypeDictRules objChargeTypeDictRules = new ChargeTypeDictRules(objChargeTypeDictDAO);
                objChargeTypeDictRules.SetValidate(new ChargeTypeDictValidate());
                int objRes = objChargeTypeDictRules.GetChargeTypeList(ref clsListChargeType);
                if (objRes > 0)
                {
                    iRes = 0;
                }

                StopSW("CommService.DictAdminService.GetChargeTypeList");
                return iRes;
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
        /// 获取血型字典
        /// </summary>
        /// <param name="clsListBloodType">血型字典列表</param>
        /// <returns>操作结果 1[成功]，0[失败]</returns>
        public int GetBloodTypeList(ref IHDBloodTypeList clsListBloodType)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int iRes = 1;
                BloodTypeDictDAO objBloodTypeDictDAO = new BloodTypeDictDAO(session);
                BloodTypeDictRules objBloodTypeDictRules = new BloodTypeDictRules(objBloodTypeDictDAO);
                objBloodTypeDictRules.SetValidate(new BloodTypeDictValidate());
                // The blood type list is filled only by BloodTypeDictRules; this method adds no
                // entries and applies no filter of its own.
                int objRes = objBloodTypeDictRules.GetBloodTypeList(ref clsListBloodType);
                if (objRes > 0)
                {
                    iRes = 0;
                }

                StopSW("CommService.DictAdminService.GetBloodTypeList");
                return iRes;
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
        /// 获取身份字典
        /// </summary>
        /// <param name="clsListIdentity">身份字典列表</param>
        /// <returns>操作结果 1[成功]，0[失败]</returns>
        public int GetIdentityList(ref IHDIdentityList clsListIdentity)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int iRes = 1;
                IdentityDictDAO objIdentityDictDAO = new IdentityDictDAO(session);
                IdentityDictRules objIdentityDictRules = new IdentityDictRules(objIdentityDictDAO);
                objIdentityDictRules.SetValidate(new IdentityDictValidate());
                // Identity entries come back through clsListIdentity by ref. The return value
                // carries only the positive-or-not outcome of the rules call.
                int objRes = objIdentityDictRules.GetIdentityList(ref clsListIdentity);
                if (objRes > 0)
                {
                    iRes = 0;
                }

                StopSW("CommService.DictAdminService.GetIdentityList");
                return iRes;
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
        /// 获取科室列表
        /// </summary>
        /// <param name="clsDeptInfoQry">科室查询条件</param>
        /// <param name="clsListDeptInfo">科室列表</param>
        /// <returns>操作结果 1[成功]，0[失败]</returns>
        public int SearchDeptList(IHDDeptInfoQry clsDeptInfoQry, ref IHDDeptInfoList clsListDeptInfo)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int iRes = 1;
                DeptDictDAO objDeptDictDAO = new DeptDictDAO(session);
                DeptDictRules objDeptDictRules = new DeptDictRules(objDeptDictDAO);
                objDeptDictRules.SetValidate(new DeptDictValidate());
                // clsDeptInfoQry is passed through unchanged and this method reads none of its
                // fields. Any conditions it carries take effect only inside SearchDeptList of the
                // rules layer, and the matching departments come back by ref in clsListDeptInfo.
                int objRes = objDeptDictRules.SearchDeptList(clsDeptInfoQry, ref clsListDeptInfo);
                if (objRes > 0)
                {
                    iRes = 0;
                }

                StopSW("CommService.DictAdminService.SearchDeptList");
                return iRes;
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
        /// 《科室》获取科室与病房之间对照关系
        /// </summary>
        /// <param name="clsListDeptVsWard">科室与病房之间对照关系</param>
        /// <returns>操作结果 1[成功]，0[失败]</returns>
        public int GetDeptVsWardList(ref IHDDeptVsWardList clsListDeptVsWard)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int iRes = 1;
                // Uses the IHDDeptInfo DAO and rules pair, the same pair as
                // GetDeptOperationRoomList and GetStaffGroupDeptList. Here the rules object runs
                // as constructed, with no SetValidate call.
                IHDDeptInfoDAO objDeptInfoDAO = new IHDDeptInfoDAO(session);
                IHDDeptInfoRules objDeptInfoRules = new IHDDeptInfoRules(objDeptInfoDAO);
                int objRes = objDeptInfoRules.GetDeptVsWardList(ref clsListDeptVsWard);
                // The if has no braces, so only the assignment is conditional and the StopSW call
                // below runs on every path that does not throw.
                if (objRes > 0)
                    iRes = 0;

                StopSW("CommService.DictAdminService.GetDeptVsWardList");
                return iRes;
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
        /// 获取护理等级字典
        /// </summary>        
        /// <param name="clsListNursingClass">护理等级字典列表</param>
        /// <returns>操作结果 1[成功]，0[失败]</returns>
        public int GetNursingClassList(ref IHDNursingClassList clsListNursingClass)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int iRes = 1;
                NursingClassDictDAO objNursingClassDictDAO = new NursingClassDictDAO(session);
                NursingClassDictRules objNursingClassDictRules = new NursingClassDictRules(objNursingClassDictDAO);
                objNursingClassDictRules.SetValidate(new NursingClassDictValidate());
                // Nursing class entries come from the NursingClassDict types, and the ref list
                // holds whatever GetNursingClassList leaves in it.
                int objRes = objNursingClassDictRules.GetNursingClassList(ref clsListNursingClass);
                if (objRes > 0)
                {
                    iRes = 0;
                }

                StopSW("CommService.DictAdminService.GetNursingClassList");
                return iRes;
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
        /// 《病人状态》查询病人状态数据字典配置列表
        /// </summary>
        /// <returns> 操作结果 1[成功]，0[失败] </returns>
        public int GetPatientStatusList(ref IHDPatientStatusList clsListPatientStatus)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int iRes = 1;
                PatientStatusDictDAO objPatientStatusDictDAO = new PatientStatusDictDAO(session);
                PatientStatusDictRules objPatientStatusDictRules = new PatientStatusDictRules(objPatientStatusDictDAO);
                objPatientStatusDictRules.SetValidate(new PatientStatusDictValidate());
                // Patient status entries are read through PatientStatusDictRules. The related
                // transition table is read separately, by GetPatStatusChgList, through the
                // PatientStatusChgDict types.
                int objRes = objPatientStatusDictRules.GetPatientStatusList(ref clsListPatientStatus);
                if (objRes > 0)
                {
                    iRes = 0;
                }

                StopSW("CommService.DictAdminService.GetPatientStatusList");
                return iRes;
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
        /// 《转归》查询转归数据字典配置列表
        /// </summary>
        /// <param name="clsListDischargeType">转归数据字典配置列表</param>
        /// <returns>操作结果 1[成功]，0[失败]</returns>
        public int GetDischargeTypeList(ref IHDDischargeTypeList clsListDischargeType)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int iRes = 1;
                // Discharge types are read through the DischargeDisposition DAO, rules and
                // validator. The service-facing name GetDischargeTypeList appears only in this
                // method's signature and its StopSW label.
                DischargeDispositionDictDAO objDischargeDispositionDictDAO = new DischargeDispositionDictDAO(session);
                DischargeDispositionDictRules objDischargeDispositionDictRules = new DischargeDispositionDictRules(objDischargeDispositionDictDAO);
                objDischargeDispositionDictRules.SetValidate(new DischargeDispositionDictValidate());
                // The rules method is GetDischargeDispositionDictList, not GetDischargeTypeList,
                // so renaming on either side must keep this call in step.
                int objRes = objDischargeDispositionDictRules.GetDischargeDispositionDictList(ref clsListDischargeType);
                if (objRes > 0)
                {
                    iRes = 0;
                }

                StopSW("CommService.DictAdminService.GetDischargeTypeList");
                return iRes;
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
        /// 《病人状态转换》查询病人状态转换数据字典配置列表
        /// </summary>
        /// <param name="clsListPatStatusChg">病人状态转换数据字典配置列表</param>
        /// <returns>操作结果 1[成功]，0[失败]</returns>
        public int GetPatStatusChgList(ref IHDPatStatusChgList clsListPatStatusChg)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int iRes = 1;
                PatientStatusChgDictDAO objPatientStatusChgDictDAO = new PatientStatusChgDictDAO(session);
                PatientStatusChgDictRules objPatientStatusChgDictRules = new PatientStatusChgDictRules(objPatientStatusChgDictDAO);
                objPatientStatusChgDictRules.SetValidate(new PatientStatusChgDictValidate());
                // Status change entries come back in clsListPatStatusChg by ref. As elsewhere,
                // only a positive rules result turns the return value to 0.
                int objRes = objPatientStatusChgDictRules.GetPatStatusChgList(ref clsListPatStatusChg);
                if (objRes > 0)
                {
                    iRes = 0;
                }

                StopSW("CommService.DictAdminService.GetPatStatusChgList");
                return iRes;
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
        /// 获取医嘱项目类型字典配置
        /// </summary>
        /// <param name="clsListBillItemClassDictInfo">医嘱项目类型字典配置列表</param>
        /// <returns>操作结果 1[成功]，0[失败]</returns>
        public int GetBillItemClassDictList(ref IHDBillItemClassDictInfoList clsListBillItemClassDictInfo)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int iRes = 1;
                BillItemClassDictDAO objBillItemClassDictDAO = new BillItemClassDictDAO(session);
                BillItemClassDictRules objBillItemClassDictRules = new BillItemClassDictRules(objBillItemClassDictDAO);
                objBillItemClassDictRules.SetValidate(new BillItemClassDictValidate());
                // Bill item class entries are read through BillItemClassDictRules, the same way
                // GetReckItemClassDictList reads its list through ReckItemClassDictRules below.
                int objRes = objBillItemClassDictRules.GetBillItemClassDictList(ref clsListBillItemClassDictInfo);
                if (objRes > 0)
                {
                    iRes = 0;
                }

                StopSW("CommService.DictAdminService.GetBillItemClassDictList");
                return iRes;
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
        /// 《核算分类类型》查询核算分类类型数据字典配置列表
        /// </summary>
        /// <param name="clsListReckItemClassDictInfo">核算分类类型数据字典配置列表</param>
        /// <returns>操作结果 1[成功]，0[失败]</returns>
        public int GetReckItemClassDictList(ref IHDReckItemClassDictInfoList clsListReckItemClassDictInfo)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int iRes = 1;
                ReckItemClassDictDAO objReckItemClassDictDAO = new ReckItemClassDictDAO(session);
                ReckItemClassDictRules objReckItemClassDictRules = new ReckItemClassDictRules(objReckItemClassDictDAO);
                objReckItemClassDictRules.SetValidate(new ReckItemClassDictValidate());
                // clsListReckItemClassDictInfo is filled by the rules layer. A rules result of 0
                // leaves this method returning 1, whatever the list now holds.
                int objRes = objReckItemClassDictRules.GetReckItemClassDictList(ref clsListReckItemClassDictInfo);
                if (objRes > 0)
                {
                    iRes = 0;
                }

                StopSW("CommService.DictAdminService.GetReckItemClassDictList");
                return iRes;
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
        /// 获取数据库系统时间
        /// </summary>
        /// <param name="dtDBSysDate">系统日期时间</param>
        /// <returns>操作结果 1[成功]，0[失败]</returns>
        public int GetDBSysDate(ref DateTime dtDBSysDate)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int iRes = 1;
                // The database date comes through the SystemPolicy DAO, rules and validator rather
                // than through a dictionary type.
                SystemPolicyDAO objSysPolicyDAO = new SystemPolicyDAO(session);
                SystemPolicyRules objSysPolicyRules = new SystemPolicyRules(objSysPolicyDAO);
                objSysPolicyRules.SetValidate(new SystemPolicyValidate());
                // DateTime is a struct, so ref is the only way the rules call can hand a value
                // back. If it never assigns, the caller gets back exactly the DateTime it passed
                // in.
                int objRes = objSysPolicyRules.GetDBSysDate(ref dtDBSysDate);
                if (objRes > 0)
                {
                    iRes = 0;
                }

                StopSW("CommService.DictAdminService.GetDBSysDate");
                return iRes;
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
        /// 获取并发症字典配置
        /// </summary>
        /// <param name="clsListDiagComp">并发症字典配置列表</param>
        /// <returns>操作结果 1[成功]，0[失败]</returns>
        public int GetDiagCompList(ref IHDDiagCompList clsListDiagComp)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int iRes = 1;
                // Complication entries are read through the DiagCompGroupDict types, although the
                // service method and its ref list are named DiagComp.
                DiagCompGroupDictDAO objDiagCompGroupDictDAO = new DiagCompGroupDictDAO(session);
                DiagCompGroupDictRules objDiagCompGroupDictRules = new DiagCompGroupDictRules(objDiagCompGroupDictDAO);
                objDiagCompGroupDictRules.SetValidate(new DiagCompGroupDictValidate());
                int objRes = objDiagCompGroupDictRules.GetDiagCompList(ref clsListDiagComp);
                if (objRes > 0)
                {
                    iRes = 0;
                }

                StopSW("CommService.DictAdminService.GetDiagCompList");
                return iRes;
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
        /// 获取病案首页码值对照码字典数据配置
        /// </summary>
        /// <param name="clsListMRValue">病案首页码值对照码字典数据配置</param>
        /// <returns>操作结果 1[成功]，0[失败]</returns>
        public int GetMRValueList(ref IHDMRValueList clsListMRValue)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int iRes = 1;
                // The MR value list is filled through MrValueDictRules, and the return value
                // reflects only whether that call's result was positive.
                MrValueDictDAO objMrValueDictDAO = new MrValueDictDAO(session);
                MrValueDictRules objMrValueDictRules = new MrValueDictRules(objMrValueDictDAO);
                objMrValueDictRules.SetValidate(new MrValueDictValidate());
                int objRes = objMrValueDictRules.GetMRValueList(ref clsListMRValue);
                if (objRes > 0)
                {
                    iRes = 0;
                }

                StopSW("CommService.DictAdminService.GetMRValueList");
                return iRes;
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
        /// 获取病历质控状态字典配置
        /// </summary>
        /// <param name="clsListMRQuatity">病历质控状态字典配置列表</param>
        /// <returns>操作结果 1[成功]，0[失败]</returns>
        public int GetMRQualityList(ref IHDMRQualityList clsListMRQuatity)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int iRes = 1;
                MrQualityDictDAO objMrQualityDictDAO = new MrQualityDictDAO(session);
                MrQualityDictRules objMrQualityDictRules = new MrQualityDictRules(objMrQualityDictDAO);
                objMrQualityDictRules.SetValidate(new MrQualityDictValidate());
                // The ref parameter is spelled clsListMRQuatity while the method and types use
                // Quality. Only the parameter name differs; the object goes to GetMRQualityList
                // unchanged.
                int objRes = objMrQualityDictRules.GetMRQualityList(ref clsListMRQuatity);
                if (objRes > 0)
                {
                    iRes = 0;
                }

                StopSW("CommService.DictAdminService.GetMRQualityList");
                return iRes;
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
        /// 获取麻醉方式字典配置
        /// </summary>
        /// <param name="clsListAnaesthesia">麻醉方式字典配置列表</param>
        /// <returns>操作结果 1[成功]，0[失败]</returns>
        public int GetAnaesthesiaList(ref IHDAnaesthesiaList clsListAnaesthesia)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int iRes = 1;
                AnaesthesiaDictDAO objAnaesthesiaDictDAO = new AnaesthesiaDictDAO(session);
                AnaesthesiaDictRules objAnaesthesiaDictRules = new AnaesthesiaDictRules(objAnaesthesiaDictDAO);
                objAnaesthesiaDictRules.SetValidate(new AnaesthesiaDictValidate());
                // Anaesthesia entries are read through AnaesthesiaDictRules into the caller's list
                // by ref.
                int objRes = objAnaesthesiaDictRules.GetAnaesthesiaList(ref clsListAnaesthesia);
                if (objRes > 0)
                {
                    iRes = 0;
                }

                StopSW("CommService.DictAdminService.GetAnaesthesiaList");
                return iRes;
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
        /// 获取切口愈合等级配置字典配置
        /// </summary>
        /// <param name="clsListWoundGrade">切口愈合等级配置字典配置列表</param>
        /// <returns>操作结果 1[成功]，0[失败]</returns>
        public int GetWoundGradeList(ref IHDWoundGradeList clsListWoundGrade)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int iRes = 1;
                WoundGradeDictDAO objWoundGradeDictDAO = new WoundGradeDictDAO(session);
                WoundGradeDictRules objWoundGradeDictRules = new WoundGradeDictRules(objWoundGradeDictDAO);
                objWoundGradeDictRules.SetValidate(new WoundGradeDictValidate());
                // Wound grade entries come from WoundGradeDictRules. The separate healing and
                // operation result status lists have their own methods, GetHealList and
                // GetOperationResultStatus.
                int objRes = objWoundGradeDictRules.GetWoundGradeList(ref clsListWoundGrade);
                if (objRes > 0)
                {
                    iRes = 0;
                }

                StopSW("CommService.DictAdminService.GetWoundGradeList");
                return iRes;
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
        /// 获取愈合字典配置
        /// </summary>
        /// <param name="clsListHeal">愈合字典配置列表</param>
        /// <returns>操作结果 1[成功]，0[失败]</returns>
        public int GetHealList(ref IHDHealList clsListHeal)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int iRes = 1;
                HealDictDAO objHealDictDAO = new HealDictDAO(session);
                HealDictRules objHealDictRules = new HealDictRules(objHealDictDAO);
                objHealDictRules.SetValidate(new HealDictValidate());
                // Heal entries come back in clsListHeal. A rules result of 2, for example, returns
                // 0, while 0 returns 1.
                int objRes = objHealDictRules.GetHealList(ref clsListHeal);
                if (objRes > 0)
                {
                    iRes = 0;
                }

                StopSW("CommService.DictAdminService.GetHealList");
                return iRes;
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
        /// 获取疗效字典配置
        /// </summary>
        /// <param name="clsListTreatingResult">疗效字典配置列表</param>
        /// <returns>操作结果 1[成功]，0[失败]</returns>
        public int GetTreatingResultList(ref IHDTreatingResultList clsListTreatingResult)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int iRes = 1;
                TreatingResultDictDAO objTreatingResultDictDAO = new TreatingResultDictDAO(session);
                TreatingResultDictRules objTreatingResultDictRules = new TreatingResultDictRules(objTreatingResultDictDAO);
                objTreatingResultDictRules.SetValidate(new TreatingResultDictValidate());
                // Treating result entries are read through TreatingResultDictRules, and this
                // method adds nothing to them.
                int objRes = objTreatingResultDictRules.GetTreatingResultList(ref clsListTreatingResult);
                if (objRes > 0)
                {
                    iRes = 0;
                }

                StopSW("CommService.DictAdminService.GetTreatingResultList");
                return iRes;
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
        /// 获取符合诊断修正配置列表
        /// </summary>
        /// <param name="clsListDiagCorr">符合诊疗项目字典配置列表</param>
        /// <returns>操作结果 1[成功]，0[失败]</returns>
        public int GetDiagCorrList(ref IHDDiagCorrList clsListDiagCorr)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int iRes = 1;
                DiagCorrDictDAO objDiagCorrDictDAO = new DiagCorrDictDAO(session);
                DiagCorrDictRules objDiagCorrDictRules = new DiagCorrDictRules(objDiagCorrDictDAO);
                objDiagCorrDictRules.SetValidate(new DiagCorrDictValidate());
                // Diagnosis correction entries come back by ref in clsListDiagCorr, built only by
                // DiagCorrDictRules.
                int objRes = objDiagCorrDictRules.GetDiagCorrList(ref clsListDiagCorr);
                if (objRes > 0)
                {
                    iRes = 0;
                }

                StopSW("CommService.DictAdminService.GetDiagCorrList");
                return iRes;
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
        /// 《手术》根据手术名称获取手术编码
        /// </summary>
        /// <param name="strOperationName">手术名称</param>
        /// <param name="strOperationCode">手术编码</param>
        /// <returns>操作结果 1[成功]，0[失败]</returns>
        public int GetOpCodeByOpName(string strOperationName,ref string  strOperationCode)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int iRes = 1;
                // The OperationDict types serve three methods in this class: this name-to-code
                // lookup, GetOpScaleByOpCode and GetOperationScaleByName. Each builds its own
                // instances, so nothing is reused between them.
                OperationDictDAO objOperationDictDAO = new OperationDictDAO(session);
                OperationDictRules objOperationDictRules = new OperationDictRules(objOperationDictDAO);
                objOperationDictRules.SetValidate(new OperationDictValidate());
                // strOperationName is passed unchanged. strOperationCode comes back by ref and is
                // left to the rules call even when the method returns 1.
                int objRes = objOperationDictRules.GetOpCodeByOpName(strOperationName, ref strOperationCode);
                if (objRes > 0)
                {
                    iRes = 0;
                }

                StopSW("CommService.DictAdminService.GetOpCodeByOpName");
                return iRes;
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
        /// 获取血制品成分字典配置
        /// </summary>
        /// <param name="clsListBloodComponent">血制品成分字典配置列表</param>
        /// <returns>操作结果 1[成功]，0[失败]</returns>
        public int GetBloodComponentList(ref IHDBloodComponentList clsListBloodComponent)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int iRes = 1;
                // These types are named BloodComponent without the Dict suffix the other lookups
                // use, so search for BloodComponentRules when tracing this call.
                BloodComponentDAO objBloodComponentDAO = new BloodComponentDAO(session);
                BloodComponentRules objBloodComponentRules = new BloodComponentRules(objBloodComponentDAO);
                objBloodComponentRules.SetValidate(new BloodComponentValidate());
                int objRes = objBloodComponentRules.GetBloodComponentList(ref clsListBloodComponent);
                if (objRes > 0)
                {
                    iRes = 0;
                }

                StopSW("CommService.DictAdminService.GetBloodComponentList");
                return iRes;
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
        /// 获取诊断类型字典配置
        /// </summary>
        /// <param name="clsListDiagnosisType">诊断类型字典配置列表</param>
        /// <returns>操作结果 1[成功]，0[失败]</returns>
        public int GetDiagnosisTypeList(ref IHDDiagnosisTypeList clsListDiagnosisType)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int iRes = 1;
                DiagnosisTypeDictDAO objDiagnosisTypeDictDAO = new DiagnosisTypeDictDAO(session);
                DiagnosisTypeDictRules objDiagnosisTypeDictRules = new DiagnosisTypeDictRules(objDiagnosisTypeDictDAO);
                objDiagnosisTypeDictRules.SetValidate(new DiagnosisTypeDictValidate());
                // Diagnosis type entries are read through DiagnosisTypeDictRules into
                // clsListDiagnosisType.
                int objRes = objDiagnosisTypeDictRules.GetDiagnosisTypeList(ref clsListDiagnosisType);
                if (objRes > 0)
                {
                    iRes = 0;
                }

                StopSW("CommService.DictAdminService.GetDiagnosisTypeList");
                return iRes;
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
        /// 获取某库房所属科室信息
        /// </summary>
        /// <param name="strStorageCode">库房编码</param>
        /// <param name="clsDrugStorage">科室列表</param>
        /// <returns>操作结果 1[成功]，0[失败]</returns>
        public int GetDrugStorageDept(string strStorageCode, ref IHDDrugStorage clsDrugStorage)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int iRes = 1;
                // GetDrugStorageDeptInfo further down builds the same DrugStorageDept DAO and
                // rules types but calls a different rules method with no storage code.
                DrugStorageDeptDAO objDrugStorageDeptDAO = new DrugStorageDeptDAO(session);
                DrugStorageDeptRules objDrugStorageDeptRules = new DrugStorageDeptRules(objDrugStorageDeptDAO);
                objDrugStorageDeptRules.SetValidate(new DrugStorageDeptValidate());
                // strStorageCode selects the storage, and clsDrugStorage receives its department
                // details by ref. A result of 0 or below returns 1 and may leave clsDrugStorage as
                // the caller passed it.
                int objRes = objDrugStorageDeptRules.GetDrugStorageDept(strStorageCode, ref clsDrugStorage);
                if (objRes > 0)
                {
                    iRes = 0;
                }

                StopSW("CommService.DictAdminService.GetDrugStorageDept");
                return iRes;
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
        /// 获取病人类型字典
        /// </summary>
        /// <param name="clsListPatClass">病人类型字典列表</param>
        /// <returns>操作结果 1[成功]，0[失败]</returns>
        public int GetPatClassList(ref IHDPatClassList clsListPatClass)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int iRes = 1;
                // Patient class entries are read through the PatientClassDict types, although the
                // service method uses the shorter name PatClass.
                PatientClassDictDAO objPatientClassDictDAO = new PatientClassDictDAO(session);
                PatientClassDictRules objPatientClassDictRules = new PatientClassDictRules(objPatientClassDictDAO);
                objPatientClassDictRules.SetValidate(new PatientClassDictValidate());
                int objRes = objPatientClassDictRules.GetPatClassList(ref clsListPatClass);
                if (objRes > 0)
                {
                    iRes = 0;
                }

                StopSW("CommService.DictAdminService.GetPatClassList");
                return iRes;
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
        /// 获取国标字典中行政区划名称
        /// </summary>
        /// <param name="strAreaCode">区划编码</param>
        /// <param name="strAreaName">行政区划名称</param>
        /// <returns>操作结果 1[成功]，0[失败]</returns>
        public int GetAreaNameByCode(string strAreaCode,ref string strAreaName)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int iRes = 1;
                AreaDictDAO objAreaDictDAO = new AreaDictDAO(session);
                AreaDictRules objAreaDictRules = new AreaDictRules(objAreaDictDAO);
                objAreaDictRules.SetValidate(new AreaDictValidate());
                // strAreaCode goes down unchanged and strAreaName comes back by ref. When the
                // rules result is not positive the method returns 1, and strAreaName holds
                // whatever the rules call left in it.
                int objRes = objAreaDictRules.GetAreaNameByCode(strAreaCode,ref strAreaName);
                if (objRes > 0)
                {
                    iRes = 0;
                }

                StopSW("CommService.DictAdminService.GetAreaNameByCode");
                return iRes;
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
        /// 《手术等级》根据手术编码获取手术等级
        /// </summary>
        /// <param name="strOperationCode">手术国家临床版3.0</param>
        /// <param name="strOperationScale">手术等级</param>
        /// <returns>操作结果 1[成功]，0[失败]</returns>
        public int GetOpScaleByOpCode(string strOperationCode, ref string strOperationScale)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int iRes = 1;
                OperationDictDAO objOperationDictDAO = new OperationDictDAO(session);
                OperationDictRules objOperationDictRules = new OperationDictRules(objOperationDictDAO);
                objOperationDictRules.SetValidate(new OperationDictValidate());
                // A second OperationDictRules method, fed an operation code instead of a name. Its
                // result comes back in strOperationScale.
                int objRes = objOperationDictRules.GetOpScaleByOpCode(strOperationCode, ref strOperationScale);
                if (objRes > 0)
                {
                    iRes = 0;
                }

                StopSW("CommService.DictAdminService.GetOpScaleByOpCode");
                return iRes;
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
        /// 获取传染隔离标识字典配置
        /// </summary>
        /// <param name="clsListIsolationIndicator">传染隔离标识字典配置列表</param>
        /// <returns>操作结果 1[成功]，0[失败]</returns>
        public int GetIsolationIndicatorList(ref IHDIsolationIndicatorList clsListIsolationIndicator)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int iRes = 1;
                IsolationIndicatorDictDAO objIsolationIndicatorDictDAO = new IsolationIndicatorDictDAO(session);
                IsolationIndicatorDictRules objIsolationIndicatorDictRules = new IsolationIndicatorDictRules(objIsolationIndicatorDictDAO);
                objIsolationIndicatorDictRules.SetValidate(new IsolationIndicatorDictValidate());
                // Isolation indicator entries are read through IsolationIndicatorDictRules into
                // the caller's list.
                int objRes = objIsolationIndicatorDictRules.GetIsolationIndicatorList(ref clsListIsolationIndicator);
                if (objRes > 0)
                {
                    iRes = 0;
                }

                StopSW("CommService.DictAdminService.GetIsolationIndicatorList");
                return iRes;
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
        /// 《手术规模》查询手术规模数据字典配置列表
        /// </summary>
        /// <param name="clsListOperationScale">手术规模数据字典配置列表</param>
        /// <returns>操作结果 1[成功]，0[失败]</returns>
        public int GetOperationScaleList(ref IHDOperationScaleList clsListOperationScale)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int iRes = 1;
                // The OperationScaleDict types read the whole scale dictionary. The per-operation
                // scale lookups go through OperationDictRules instead.
                OperationScaleDictDAO objOperationScaleDictDAO = new OperationScaleDictDAO(session);
                OperationScaleDictRules objOperationScaleDictRules = new OperationScaleDictRules(objOperationScaleDictDAO);
                objOperationScaleDictRules.SetValidate(new OperationScaleDictValidate());
                int objRes = objOperationScaleDictRules.GetOperationScaleList(ref clsListOperationScale);
                if (objRes > 0)
                {
                    iRes = 0;
                }

                StopSW("CommService.DictAdminService.GetOperationScaleList");
                return iRes;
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
        /// 《新生儿入院状况》查询新生儿入院状况数据字典配置列表
        /// </summary>
        /// <param name="clsListPatAdmCondition">新生儿入院状况数据字典配置列表</param>
        /// <returns>操作结果 1[成功]，0[失败]</returns>
        public int GetPatAdmConditionList(ref IHDPatAdmConditionList clsListPatAdmCondition)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int iRes = 1;
                PatAdmConditionDictDAO objPatAdmConditionDictDAO = new PatAdmConditionDictDAO(session);
                PatAdmConditionDictRules objPatAdmConditionDictRules = new PatAdmConditionDictRules(objPatAdmConditionDictDAO);
                objPatAdmConditionDictRules.SetValidate(new PatAdmConditionDictValidate());
                // Admission condition entries come from PatAdmConditionDictRules, and
                // clsListPatAdmCondition receives them by ref.
                int objRes = objPatAdmConditionDictRules.GetPatAdmConditionList(ref clsListPatAdmCondition);
                if (objRes > 0)
                {
                    iRes = 0;
                }

                StopSW("CommService.DictAdminService.GetPatAdmConditionList");
                return iRes;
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
        /// 获取床位分类字典配置列表
        /// </summary>
        /// <param name="clsListBedClass">床位分类字典配置列表</param>
        /// <returns>操作结果 1[成功]，0[失败]</returns>
        public int GetBedClassList(ref IHDBedClassList clsListBedClass)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int iRes = 1;
                BedClassDictDAO objBedClassDictDAO = new BedClassDictDAO(session);
                BedClassDictRules objBedClassDictRules = new BedClassDictRules(objBedClassDictDAO);
                objBedClassDictRules.SetValidate(new BedClassDictValidate());
                // The bed class, bed type and bed approved type lists each have their own DAO,
                // rules and validator, built per call in the same pattern.
                int objRes = objBedClassDictRules.GetBedClassList(ref clsListBedClass);
                if (objRes > 0)
                {
                    iRes = 0;
                }

                StopSW("CommService.DictAdminService.GetBedClassList");
                return iRes;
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
        /// 《床位类型》查询床位类型数据字典配置列表
        /// </summary>
        /// <param name="clsListBedType">床位类型数据字典配置列表</param>
        /// <returns>操作结果 1[成功]，0[失败]</returns>
        public int GetBedTypeList(ref IHDBedTypeList clsListBedType)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int iRes = 1;
                BedTypeDictDAO objBedTypeDictDAO = new BedTypeDictDAO(session);
                BedTypeDictRules objBedTypeDictRules = new BedTypeDictRules(objBedTypeDictDAO);
                objBedTypeDictRules.SetValidate(new BedTypeDictValidate());
                // Bed type entries come back through clsListBedType. This method returns 0 only
                // for a positive rules result.
                int objRes = objBedTypeDictRules.GetBedTypeList(ref clsListBedType);
                if (objRes > 0)
                {
                    iRes = 0;
                }

                StopSW("CommService.DictAdminService.GetBedTypeList");
                return iRes;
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
        /// 获取床位审批类型字典配置列表
        /// </summary>
        /// <param name="clsListBedApprovedType">床位审批类型字典配置列表</param>
        /// <returns>操作结果 1[成功]，0[失败]</returns>
        public int GetBedApprovedTypeList(ref IHDBedApprovedTypeList clsListBedApprovedType)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int iRes = 1;
                BedApprovedTypeDictDAO objBedApprovedTypeDictDAO = new BedApprovedTypeDictDAO(session);
                BedApprovedTypeDictRules objBedApprovedTypeDictRules = new BedApprovedTypeDictRules(objBedApprovedTypeDictDAO);
                objBedApprovedTypeDictRules.SetValidate(new BedApprovedTypeDictValidate());
                // Bed approval type entries are read through BedApprovedTypeDictRules and passed
                // back by ref.
                int objRes = objBedApprovedTypeDictRules.GetBedApprovedTypeList(ref clsListBedApprovedType);
                if (objRes > 0)
                {
                    iRes = 0;
                }

                StopSW("CommService.DictAdminService.GetBedApprovedTypeList");
                return iRes;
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
        /// 获取外部系统编码字典信息
        /// </summary>
        /// <param name="eOuterCodingIndex">编码对照系统索引</param>
        /// <param name="clsCodeConfig">编码对照系统索引</param>
        /// <returns>操作结果 1[成功]，0[失败]</returns>
        public int GetCodeConfig(IHDEnumOuterCodingIndex eOuterCodingIndex,ref IHDCodeConfig clsCodeConfig)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int iRes = 1;
                IHDDictConfigDAO objIHDDictConfigDAO = new IHDDictConfigDAO(session);
                IHDDictConfigRules objIHDDictConfigRules = new IHDDictConfigRules(objIHDDictConfigDAO);
                objIHDDictConfigRules.SetValidate(new IHDDictConfigValidate());
                // The first step fills clsCodeConfig for the given eOuterCodingIndex. The second
                // step runs only when this result is positive, so a failed first step never
                // reaches GetDictInfoByTableName.
                int objRes = objIHDDictConfigRules.GetCodeConfig(eOuterCodingIndex, ref clsCodeConfig);
                // objRes is overwritten, so the final code reflects the second step whenever it
                // ran. For example, step results of 1 then 0 return 1; 1 then 1 return 0; a first
                // result of 0 skips the second step and returns 1.
                if (objRes > 0)
                    objRes = objIHDDictConfigRules.GetDictInfoByTableName(ref clsCodeConfig);
                // This is the same positive-to-0 mapping as elsewhere, applied to whichever of the
                // two results objRes holds last.
                if (objRes > 0)
                    iRes = 0;

                StopSW("CommService.DictAdminService.GetCodeConfig");
                return iRes;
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
        /// 《手术愈合等级》查询手术愈合等级数据字典配置列表
        /// </summary>
        /// <param name="clsListOperationResultStatus">手术愈合等级数据字典</param>
        /// <returns>操作结果 1[成功]，0[失败]</returns>
        public int GetOperationResultStatus(ref IHDOperationResultStatusList clsListOperationResultStatus)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int iRes = 1;
                // Despite the method name, clsListOperationResultStatus receives a list, read
                // through OperationResultStatusDictRules.
                OperationResultStatusDictDAO objOperationResultStatusDictDAO = new OperationResultStatusDictDAO(session);
                OperationResultStatusDictRules objOperationResultStatusDictRules = new OperationResultStatusDictRules(objOperationResultStatusDictDAO);
                objOperationResultStatusDictRules.SetValidate(new OperationResultStatusDictValidate());
                int objRes = objOperationResultStatusDictRules.GetOperationResultStatus(ref clsListOperationResultStatus);
                if (objRes > 0)
                {
                    iRes = 0;
                }

                StopSW("CommService.DictAdminService.GetOperationResultStatus");
                return iRes;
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
        /// 《医嘱》获取药品的库房对照关系
        /// </summary>
        /// <param name="clsListDrugStorageDept">药品的库房对照关系</param>
        /// <returns>操作结果 1[成功]，0[失败]</returns>
        public int GetDrugStorageDeptInfo(ref IHDDrugStorageDeptList clsListDrugStorageDept)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int iRes = 1;
                DrugStorageDeptDAO objDrugStorageDeptDAO = new DrugStorageDeptDAO(session);
                DrugStorageDeptRules objDrugStorageDeptRules = new DrugStorageDeptRules(objDrugStorageDeptDAO);
                objDrugStorageDeptRules.SetValidate(new DrugStorageDeptValidate());
                // Reads the full drug-to-storage mapping with no filter argument, unlike
                // GetDrugStorageDept, which takes a single storage code.
                int objRes = objDrugStorageDeptRules.GetDrugStorageDeptInfo(ref clsListDrugStorageDept);
                if (objRes > 0)
                    iRes = 0;

                StopSW("CommService.DictAdminService.GetDrugStorageDeptInfo");
                return iRes;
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
        /// 获取计价单位字典
        /// </summary>
        /// <param name="clsListBillUnits">计价单位字典列表</param>
        /// <returns>操作结果 1[成功]，0[失败]</returns>
        public int GetBillUnitsList(ref IHBillUnitsList clsListBillUnits)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int iRes = 1;
                // The ref parameter type is IHBillUnitsList, without the D that the other list
                // types carry. The object is handed to BillUnitsDictRules unchanged.
                BillUnitsDictDAO objBillUnitsDictDAO = new BillUnitsDictDAO(session);
                BillUnitsDictRules objBillUnitsDictRules = new BillUnitsDictRules(objBillUnitsDictDAO);
                objBillUnitsDictRules.SetValidate(new BillUnitsDictValidate());
                int objRes = objBillUnitsDictRules.GetBillUnitsList(ref clsListBillUnits);
                if (objRes > 0)
                {
                    iRes = 0;
                }

                StopSW("CommService.DictAdminService.GetBillUnitsList");
                return iRes;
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
        /// 获取职位列表
        /// </summary>
        /// <param name="clsListRankInfo">职位列表</param>
        /// <returns>操作结果 1[成功]，0[失败]</returns>
        public int GetRankInfoList(ref IHDRankInfoList clsListRankInfo)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int iRes = 1;
                // Rank entries are read through the NurseRankDict types, while the service method
                // and list type are named RankInfo.
                NurseRankDictDAO objNurseRankDictDAO = new NurseRankDictDAO(session);
                NurseRankDictRules objNurseRankDictRules = new NurseRankDictRules(objNurseRankDictDAO);
                objNurseRankDictRules.SetValidate(new NurseRankDictValidate());
                int objRes = objNurseRankDictRules.GetRankInfoList(ref clsListRankInfo);
                if (objRes > 0)
                {
                    iRes = 0;
                }

                StopSW("CommService.DictAdminService.GetRankInfoList");
                return iRes;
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
        /// 获取分娩阶段状况字典配置列表
        /// </summary>
        /// <param name="clsListDeliverRankInfo">分娩阶段状况字典配置</param>
        /// <returns>操作结果 1[成功]，0[失败]</returns>
        public int GetDeliverRankList(ref IHDDeliverRankInfoList clsListDeliverRankInfo)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int iRes = 1;
                DeliverRankDictDAO objDeliverRankDictDAO = new DeliverRankDictDAO(session);
                DeliverRankDictRules objDeliverRankDictRules = new DeliverRankDictRules(objDeliverRankDictDAO);
                objDeliverRankDictRules.SetValidate(new DeliverRankDictValidate());
                // Delivery stage entries come back through clsListDeliverRankInfo, filled by
                // DeliverRankDictRules.
                int objRes = objDeliverRankDictRules.GetDeliverRankList(ref clsListDeliverRankInfo);
                if (objRes > 0)
                {
                    iRes = 0;
                }

                StopSW("CommService.DictAdminService.GetDeliverRankList");
                return iRes;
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
        /// 《诊断》查询疾病临床版2.0-ICD编码及名称
        /// </summary>
        /// <param name="clsListICD">疾病临床版2.0-ICD编码及名称</param>
        /// <returns>操作结果 1[成功]，0[失败]</returns>
        public int GetICDInfo(ref IHDICDList clsListICD)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int iRes = 1;
                // The ICD list is read through the IHDListICD types, which take the same DAO,
                // rules and validator shape as the dictionary types.
                IHDListICDDAO objIHDListICDDAO = new IHDListICDDAO(session);
                IHDListICDRules objIHDListICDRules = new IHDListICDRules(objIHDListICDDAO);
                objIHDListICDRules.SetValidate(new IHDListICDValidate());
                int objRes = objIHDListICDRules.GetICDInfo(ref clsListICD);
                if (objRes > 0)
                {
                    iRes = 0;
                }

                StopSW("CommService.DictAdminService.GetICDInfo");
                return iRes;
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
        /// 《诊断》根据新版本编码获取老版本编码
        /// </summary>
        /// <param name="strNewCode">新版本编码</param>
        /// <param name="strListOldCode">老版本编码</param>
        /// <returns>操作结果 1[成功]，0[失败]</returns>
        public int GetICDOldCode(string strNewCode, ref List<string> strListOldCode)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int iRes = 1;
                DiagnosisCodeCompareDAO objDiagnosisCodeCompareDAO = new DiagnosisCodeCompareDAO(session);
                DiagnosisCodeCompareRules objDiagnosisCodeCompareRules = new DiagnosisCodeCompareRules(objDiagnosisCodeCompareDAO);
                objDiagnosisCodeCompareRules.SetValidate(new DiagnosisCodeCompareValidate());
                // strNewCode goes down unchanged. The caller's list reference is passed by ref,
                // and this method neither clears nor reads it, so it holds whatever GetICDOldCode
                // leaves.
                int objRes = objDiagnosisCodeCompareRules.GetICDOldCode(strNewCode, ref strListOldCode);
                if (objRes > 0)
                {
                    iRes = 0;
                }

                StopSW("CommService.DictAdminService.GetICDOldCode");
                return iRes;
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
        /// 获取结算方式字典配置
        /// </summary>
        /// <param name="clsListMedicalPayWay">结算方式字典配置列表</param>
        /// <returns>操作结果 1[成功]，0[失败]</returns>
        public int GetMedicalPayWayList(ref IHDMedicalPayWayList clsListMedicalPayWay)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int iRes = 1;
                MedicalPayWayDictDAO objMedicalPayWayDictDAO = new MedicalPayWayDictDAO(session);
                MedicalPayWayDictRules objMedicalPayWayDictRules = new MedicalPayWayDictRules(objMedicalPayWayDictDAO);
                objMedicalPayWayDictRules.SetValidate(new MedicalPayWayDictValidate());
                // The rules method is GetMedicalPayWayDictList, while the service method is
                // GetMedicalPayWayList.
                int objRes = objMedicalPayWayDictRules.GetMedicalPayWayDictList(ref clsListMedicalPayWay);
                if (objRes > 0)
                {
                    iRes = 0;
                }

                StopSW("CommService.DictAdminService.GetMedicalPayWayList");
                return iRes;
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
        /// 获取检查注意事项
        /// </summary>
        /// <param name="strExamClass">检查分类</param>
        /// <param name="strExamSubCLass">检查子类</param>
        /// <param name="strNotes">注意事项</param>
        /// <param name="strTips">预约通知</param>
        /// <returns>操作结果 1[成功]，0[失败]</returns>
        public int GetPrintNotice(string strExamClass, string strExamSubCLass, string strDeptCode, ref string strNotes, ref string strTips, ref string strTitle)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                // This method starts iRes at 0, unlike the others, and sets it to 1 when any of
                // the three lookups below ends with a result of 0. A 0 therefore means all three
                // lookups returned nonzero.
                int iRes = 0;
                // objRes starts at 0 so that when strExamSubCLass is null or empty, the check
                // below goes straight on to the class-level lookup.
                int objRes = 0;
                PrintNoticeDAO objPrintNoticeDAO = new PrintNoticeDAO(session);
                PrintNoticeRules objPrintNoticeRules = new PrintNoticeRules(objPrintNoticeDAO);
                objPrintNoticeRules.SetValidate(new PrintNoticeValidate());
                // The sub-class lookup is tried first, with the key "NOTICE", and runs only for a
                // non-empty sub-class.
                if (strExamSubCLass != null && strExamSubCLass != string.Empty)
                    objRes = objPrintNoticeRules.GetPrintNotice(strExamSubCLass, "NOTICE", ref strNotes);
                // Falls back to strExamClass when there was no sub-class or the sub-class lookup
                // returned 0. Any other result, including a negative one, counts as found and
                // skips the fallback.
                if (objRes == 0)
                    objRes = objPrintNoticeRules.GetPrintNotice(strExamClass, "NOTICE", ref strNotes);
                // A 0 from the fallback marks the whole call with 1, but the title and tips
                // lookups below still run.
                if (objRes == 0)
                    iRes = 1;

                // Reset so the notes result cannot decide whether the title lookup falls back.
                objRes = 0;
                if (strExamSubCLass != null && strExamSubCLass != string.Empty)
                    objRes = objPrintNoticeRules.GetPrintNotice(strExamSubCLass, "HEAD", ref strTitle);
                // If there is no sub-class title, the fixed key "其它" with "HEAD" fills strTitle
                // instead.
                if (objRes == 0)
                    objRes = objPrintNoticeRules.GetPrintNotice("其它", "HEAD", ref strTitle);
                // iRes only ever moves from 0 to 1, so an earlier failure is kept even when this
                // step succeeds.
                if (objRes == 0)
                    iRes = 1;

                // The tips lookup is keyed by strDeptCode with "PROMPT" and has no fallback. For
                // example, with an empty sub-class, a class notice result of 1, a "其它" title
                // result of 1 and a tips result of 0, the method returns 1.
                objRes = objPrintNoticeRules.GetPrintNotice(strDeptCode, "PROMPT", ref strTips);
                if (objRes == 0)
                    iRes = 1;

                StopSW("CommService.DictAdminService.GetPrintNotice");
                // strNotes, strTitle and strTips each hold whatever their last lookup left. No
                // value is cleared when a lookup returns 0.
                return iRes;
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
        /// 《手术室》获取手术室列表
        /// </summary>
        /// <param name="clsListDeptInfo">诊疗科室信息列表</param>
        /// <returns>操作结果 1[成功]，0[失败]</returns>
        public int GetDeptOperationRoomList(ref IHDDeptInfoList clsListDeptInfo)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int iRes = 1;
                IHDDeptInfoDAO objDeptInfoDAO = new IHDDeptInfoDAO(session);
                IHDDeptInfoRules objDeptInfoRules = new IHDDeptInfoRules(objDeptInfoDAO);
                // Unlike GetDeptVsWardList, this use of IHDDeptInfoRules attaches
                // IHDDeptInfoValidate before the lookup.
                objDeptInfoRules.SetValidate(new IHDDeptInfoValidate());
                // Operation rooms come back in an IHDDeptInfoList, the same list type
                // SearchDeptList returns.
                int objRes = objDeptInfoRules.GetDeptOperationRoomList(ref clsListDeptInfo);
                if (objRes > 0)
                {
                    iRes = 0;
                }

                StopSW("CommService.DictAdminService.GetDeptOperationRoomList");
                return iRes;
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
        /// 《手术申请单手术预约通知》查询手术预约通知数据字典
        /// </summary>
        /// <param name="strListNote">手术预约通知</param>
        /// <returns>操作结果 1[成功]，0[失败]</returns>
        public int GetNoteonOperation(ref List<string> strListNote)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int iRes = 1;
                // The operation notes are read through the OperationSchedule types rather than a
                // dictionary type.
                OperationScheduleDAO objOperationScheduleDAO = new OperationScheduleDAO(session);
                OperationScheduleRules objOperationScheduleRules = new OperationScheduleRules(objOperationScheduleDAO);
                objOperationScheduleRules.SetValidate(new OperationScheduleValidate());
                // strListNote is handed down by ref, and its contents come only from
                // GetNoteonOperation in the rules layer.
                int objRes = objOperationScheduleRules.GetNoteonOperation(ref strListNote);
                if (objRes > 0)
                {
                    iRes = 0;
                }

                StopSW("CommService.DictAdminService.GetNoteonOperation");
                return iRes;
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
        /// 《手术规模》根据手术名称获取手术规模
        /// </summary>
        /// <param name="strOperationName">手术名称</param>
        /// <param name="strOperationScale">手术等级</param>
        /// <returns>操作结果 1[成功]，0[失败]</returns>
        public int GetOperationScaleByName(string strOperationName, ref string strOperationScale)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int iRes = 1;
                OperationDictDAO objOperationDictDAO = new OperationDictDAO(session);
                OperationDictRules objOperationDictRules = new OperationDictRules(objOperationDictDAO);
                objOperationDictRules.SetValidate(new OperationDictValidate());
                // The third OperationDictRules lookup, keyed by operation name. Its result comes
                // back in strOperationScale.
                int objRes = objOperationDictRules.GetOperationScaleByName(strOperationName, ref strOperationScale);
                if (objRes > 0)
                {
                    iRes = 0;
                }

                StopSW("CommService.DictAdminService.GetOperationScaleByName");
                return iRes;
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
        /// 《药库管理》获取药品的自付比例跟药品是否处于限制列表
        /// </summary>
        /// <param name="clsZFBLAndConstrainQry">自付比例与限制支付目录查询实体</param>
        /// <param name="clsZFBLAndConstrain">自付比例与限制支付目录输出实体</param>
        /// <returns>操作结果 1[成功]，0[失败]</returns>
        public int GetZFBLAndConstrain(IHDZFBLAndConstrainQry clsZFBLAndConstrainQry, ref IHDZFBLAndConstrain clsZFBLAndConstrain)
        { 
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int iRes = 1;
                // Five DAO and rules pairs share this call's single session. Each is set up before
                // any lookup runs, and each has its validator attached.
                ChargeTypeDictDAO objChargeTypeDictDAO = new ChargeTypeDictDAO(session);
                ChargeTypeDictRules objChargeTypeDictRules = new ChargeTypeDictRules(objChargeTypeDictDAO);
                objChargeTypeDictRules.SetValidate(new ChargeTypeDictValidate());

                // The BzdmVsYbdm pair is used only when the charge type check in step 1 passes.
                BzdmVsYbdmDAO objBzdmVsYbdmDAO = new BzdmVsYbdmDAO(session);
                BzdmVsYbdmRules objBzdmVsYbdmRules = new BzdmVsYbdmRules(objBzdmVsYbdmDAO);
                objBzdmVsYbdmRules.SetValidate(new BzdmVsYbdmValidate());

                // The DrugNameDict pair is used only for step 2, when the query asks for
                // bCheckYBApply.
                DrugNameDictDAO objDrugNameDictDAO = new DrugNameDictDAO(session);
                DrugNameDictRules objDrugNameDictRules = new DrugNameDictRules(objDrugNameDictDAO);
                objDrugNameDictRules.SetValidate(new DrugNameDictValidate());

                // The IHDListDrugSpec and OfficialDrugCatalog pairs are used only for step 3, when
                // the query asks for bCheckConstrain.
                IHDListDrugSpecDAO objIHDListDrugSpecDAO = new IHDListDrugSpecDAO(session);
                IHDListDrugSpecRules objIHDListDrugSpecRules = new IHDListDrugSpecRules(objIHDListDrugSpecDAO);
                objIHDListDrugSpecRules.SetValidate(new IHDListDrugSpecValidate());

                OfficialDrugCatalogDAO objOfficialDrugCatalogDAO = new OfficialDrugCatalogDAO(session);
                OfficialDrugCatalogRules objOfficialDrugCatalogRules = new OfficialDrugCatalogRules(objOfficialDrugCatalogDAO);
                objOfficialDrugCatalogRules.SetValidate(new OfficialDrugCatalogValidate());

                // '\0' marks "not set". If the charge type lookup leaves chMedType alone, the
                // test below for '3' fails and bCheckDrug is set to false.
                char chMedType = '\0';
                // Both clsZFBLAndConstrainQry and clsZFBLAndConstrain are dereferenced without
                // null checks. A null argument throws, and the catch logs it and rethrows it
                // wrapped. Only this call's result decides the return code at the end.
                int objRes = objChargeTypeDictRules.GetCheckDrug(clsZFBLAndConstrainQry.strChargeType, ref chMedType);

                //1.医保项目对码（根据院内药物编码、收费项目与数据字典费别做对照处理）
                if (objRes == 1 && chMedType == '3')
                {
                    // A fresh list is built for each call, so entries found for an earlier drug or
                    // charge type do not leak into this one.
                    IHDBZDMVSYBDMList clsBZDMVSYBDMList = new IHDBZDMVSYBDMList();
                    // The result of GetBZDMList is ignored. bCheckDrug is set to true below even
                    // if this lookup found nothing.
                    objBzdmVsYbdmRules.GetBZDMList(clsZFBLAndConstrainQry.strChargeType, clsZFBLAndConstrainQry.strDrugCode, ref clsBZDMVSYBDMList);
                    // AddRange appends, so entries already in clsListHospToMI are kept, and an
                    // output object reused across calls gathers duplicates. clsListHospToMI must
                    // already exist on the caller's object.
                    clsZFBLAndConstrain.clsListHospToMI.AddRange(clsBZDMVSYBDMList);
                    clsZFBLAndConstrain.bCheckDrug = true;
                }
                else
                {
                    // Any other result or chMedType leaves clsListHospToMI untouched and clears
                    // bCheckDrug. For example, a result of 1 with chMedType '2' gives false.
                    clsZFBLAndConstrain.bCheckDrug = false;
                }

                //2.医保甲乙分类
                if (clsZFBLAndConstrainQry.bCheckYBApply == true)
                {
                    // '\0' stands for "not set". If GetYBApply writes nothing, the test below
                    // fails and bYBApply ends false.
                    char chYBApply = '\0';
                    // The lookup result is ignored; only chYBApply decides the flag. When
                    // bCheckYBApply is false, bYBApply is not touched at all and keeps the
                    // caller's value.
                    objDrugNameDictRules.GetYBApply(clsZFBLAndConstrainQry.strDrugCode, ref chYBApply);
                    // Only '1' gives true. Any other character, including '\0', gives false.
                    if (chYBApply == '1')
                        clsZFBLAndConstrain.bYBApply = true;
                    else
                        clsZFBLAndConstrain.bYBApply = false;
                }

                //3.限制用药
                if (clsZFBLAndConstrainQry.bCheckConstrain == true)
                {
                    // strListMedType collects the values that GetDrugStockCount returns for this
                    // drug and storage.
                    List<string> strListMedType = new List<string>();
                    // The result of GetDrugStockCount is ignored; only the count of entries
                    // matters for step 3.
                    objIHDListDrugSpecRules.GetDrugStockCount(clsZFBLAndConstrainQry.strDrugCode,clsZFBLAndConstrainQry.strStorage,ref strListMedType);
                    // The catalog check runs only when exactly one entry came back. Zero entries,
                    // or two or more, go to the else branch, which clears the constraint flag and
                    // message.
                    if (strListMedType.Count == 1)
                    {
                        // -999 is a sentinel that GetDrugCatLog is expected to overwrite. If it
                        // leaves the value alone, the branch below reports "范围外" with
                        // bCheckConstrain true.
                        int iConstrain = -999;
                        // The single entry from strListMedType is passed together with the drug
                        // code and charge type, and the result comes back by ref in iConstrain.
                        objOfficialDrugCatalogRules.GetDrugCatLog(clsZFBLAndConstrainQry.strDrugCode,strListMedType[0],clsZFBLAndConstrainQry.strChargeType,ref iConstrain);
                        // Both 0 and -1 clear the constraint flag. Values 1, 2 and 3 set it, each
                        // with its own message.
                        if (iConstrain == 0 || iConstrain == -1)
                        {
                            clsZFBLAndConstrain.bCheckConstrain = false;
                            clsZFBLAndConstrain.strConstrainMsg = "范围内";
                        }
                        else if (iConstrain == 1)
                        {
                            clsZFBLAndConstrain.bCheckConstrain = true;
                            clsZFBLAndConstrain.strConstrainMsg = "部分负担";
                        }
                        else if (iConstrain == 2)
                        {
                            clsZFBLAndConstrain.bCheckConstrain = true;
                            clsZFBLAndConstrain.strConstrainMsg = "限适应症";
                        }
                        else if (iConstrain == 3)
                        {
                            clsZFBLAndConstrain.bCheckConstrain = true;
                            clsZFBLAndConstrain.strConstrainMsg = "限适应症且需部分负担";
                        }
                        else if (iConstrain == -999)
                        {
                            // The -999 test must come after the explicit codes. It catches only
                            // the untouched sentinel, and values such as 4 or -2 fall through to
                            // the final else.
                            clsZFBLAndConstrain.bCheckConstrain = true;
                            clsZFBLAndConstrain.strConstrainMsg = "范围外";
                        }
                        else
                        {
                            // The fallback for any other value, for example 5, keeps
                            // bCheckConstrain true with a generic message.
                            clsZFBLAndConstrain.bCheckConstrain = true;
                            clsZFBLAndConstrain.strConstrainMsg = "其它情况";
                        }
                    }
                    else
                    {
                        // Clears the message to string.Empty, so a reused output object does not
                        // keep an old constraint message.
                        clsZFBLAndConstrain.bCheckConstrain = false;
                        clsZFBLAndConstrain.strConstrainMsg = string.Empty;
                    }
                }
                
                //总
                if (objRes > 0)
                    iRes = 0;

                // The return code was set just above from objRes, the charge type check alone: a
                // positive result gives 0. Steps 2 and 3 never change the return code, even when
                // their lookups fail.
                StopSW("CommService.DictAdminService.GetZFBLAndConstrain");
                return iRes;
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
        /// 获取媒体类型字典
        /// </summary>
        /// <param name="clsListMediaType">媒体类型字典列表</param>
        /// <returns>操作结果 1[成功]，0[失败]</returns>
        public int GetMediaTypeList(ref IHDMediaTypeList clsListMediaType)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int iRes = 1;
                // The media type list comes from the MediaTypeDict types. GetMediaInfoByMediaName
                // below uses the separate MediaDict types.
                MediaTypeDictDAO objMediaTypeDictDAO = new MediaTypeDictDAO(session);
                MediaTypeDictRules objMediaTypeDictRules = new MediaTypeDictRules(objMediaTypeDictDAO);
                objMediaTypeDictRules.SetValidate(new MediaTypeDictValidate());
                int objRes = objMediaTypeDictRules.GetMediaTypeList(ref clsListMediaType);
                if (objRes > 0)
                {
                    iRes = 0;
                }

                StopSW("CommService.DictAdminService.GetMediaTypeList");
                return iRes;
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
        /// 获取媒体类型依据媒体名称
        /// </summary>
        /// <param name="strMediaName">媒体名称</param>
        /// <param name="clsMediaInfo">媒体信息</param>
        /// <returns>操作结果 1[成功]，0[失败]</returns>
        public int GetMediaInfoByMediaName(string strMediaName, ref IHDMediaInfo clsMediaInfo)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int iRes = 1;
                MediaDictDAO objMediaDictDAO = new MediaDictDAO(session);
                MediaDictRules objMediaDictRules = new MediaDictRules(objMediaDictDAO);
                objMediaDictRules.SetValidate(new MediaDictValidate());
                // strMediaName is passed unchanged, and clsMediaInfo receives the match by ref. A
                // result of 0 or below returns 1 and may leave clsMediaInfo as the caller sent it.
                int objRes = objMediaDictRules.GetMediaInfoByMediaName(strMediaName,ref clsMediaInfo);
                if (objRes > 0)
                {
                    iRes = 0;
                }

                StopSW("CommService.DictAdminService.GetMediaInfoByMediaName");
                return iRes;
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
        /// 获取对方科室列表
        /// </summary>
        /// <returns>成功为1,失败为0</returns>
        public int GetStaffGroupDeptList(string strGroupClass, ref IHDGroupDeptInfoList clsGroupDeptInfoList)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                int iRes = 1;
                IHDDeptInfoDAO objIHDDeptInfoDAO = new IHDDeptInfoDAO(session);
                IHDDeptInfoRules objIHDDeptInfoRules = new IHDDeptInfoRules(objIHDDeptInfoDAO);
                // This is the third IHDDeptInfoRules use in the class, and here the validator is
                // attached before the lookup.
                objIHDDeptInfoRules.SetValidate(new IHDDeptInfoValidate());
                // strGroupClass goes down unchanged as the selector. The department list comes
                // back in clsGroupDeptInfoList, and a positive result returns 0.
                int objRes = objIHDDeptInfoRules.GetStaffGroupDeptList(strGroupClass,ref clsGroupDeptInfoList);
                if (objRes > 0)
                {
                    iRes = 0;
                }

                StopSW("CommService.DictAdminService.GetStaffGroupDeptList");
                return iRes;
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
