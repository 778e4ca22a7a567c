/*
 * Exposes configuration and dictionary lookups as service operations: departments, exam classes
 * and items, lab sheets, specimens, ward mappings, charge and price items, group departments, app
 * update checks, notices and the sketch class index. Every operation opens its own NHibernate
 * session, builds the matching rules object over a DAO bound to that session, attaches a
 * validator, and hands the work to it. A rules result above zero becomes the return code 0, and
 * anything else becomes 1. Exceptions are logged, then rethrown wrapped in a new Exception whose
 * message is the failing method's TargetSite text. Only the two Save operations open a
 * transaction, and the session is disconnected in finally on both paths, except in
 * GetLocalHospital.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Activation;

using NHibernate;

using DataDeal;
using DataDeal.IHDConfigAdmin;
using DataDeal.IHDConfigAdmin.BillRules;
using DataDeal.CIHDDictAdmin;

using TALLEREN.DataModel;
using TALLEREN.IService;


namespace TALLEREN.Service
{
    /// <summary>
    /// ASP.NET compatibility is Allowed, so the service runs whether or not the host turns that
    /// mode on. The class keeps no per-call fields of its own; its only shared state is the members
    /// inherited from IHDWSBase, such as the local hospital fields and the StartSW, StopSW and
    /// AddErrorLog helpers.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class ConfigAdminService : IHDWSBase, IConfigAdminService
    {
        #region IConfigAdminService 成员

        /// <summary>
        /// Returns 0 when the department rules report a positive result for the query and 1
        /// otherwise, filling clsListDeptInfo by ref. How the query filters departments is decided
        /// by IHDDeptInfoRules.
        /// </summary>
        public Int32 GetExamDeptList(IHDDeptQry clsDeptQry, ref IHDDeptInfoList clsListDeptInfo)
        {
            // A fresh session per call means no entity state carries over between service calls;
            // the finally block disconnects it.
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                // Defaults to the failure code 1, so any path that does not reach the success
                // check returns failure.
                Int32 nManageReturn = 1;

                IHDDeptInfoRules rules = new IHDDeptInfoRules(new IHDDeptInfoDAO(session));
                rules.SetValidate(new IHDDeptInfoValidate());
                Int32 result = rules.GetExamDeptList(clsDeptQry, ref clsListDeptInfo);
                // A zero or negative rules result, for example an empty department list, gives 1.
                // Callers therefore cannot tell "nothing found" apart from "lookup failed" by the
                // code alone.
                if (result > 0)
                {
                    nManageReturn = 0;
                }

                StopSW("CommService.ConfigAdminService.GetExamDeptList");
                return nManageReturn;
            }
            catch (Exception e)
            {
                AddErrorLog(e);
                // The outer message carries only the TargetSite text, so the original message and
                // stack stay reachable only through the inner exception.
                throw new Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                // Runs after both the return and the rethrow, so the connection is released
                // whether the call succeeds or fails.
                session.Disconnect();
            }
        }

        /// <summary>
        /// Lists the exam classes through ExamClassDictRules, which takes no filter. The method
        /// returns 0 when the rules report a positive count and 1 otherwise.
        /// </summary>
        public Int32 GetExamClassList(ref IHDExamClassList clsListExamClass)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                Int32 nManageReturn = 1;

                ExamClassDictRules rules = new ExamClassDictRules(new ExamClassDictDAO(session));
                rules.SetValidate(new ExamClassDictValidate());
                Int32 result = rules.GetExamClassList(ref clsListExamClass);
                if (result > 0)
                {
                    nManageReturn = 0;
                }

                StopSW("CommService.ConfigAdminService.GetExamClassList");
                return nManageReturn;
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
        /// Merges two dictionaries into one list. The regular exam classes are loaded first, then
        /// every "other" exam class is converted to IHDExamClass and appended. Success depends on
        /// the merged count, not on either lookup's own result.
        /// </summary>
        public Int32 GetOtherExamClassList(ref IHDExamClassList clsListExamClass)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                Int32 nManageReturn = 1;

                ExamClassDictRules rulesEC = new ExamClassDictRules(new ExamClassDictDAO(session));
                rulesEC.SetValidate(new ExamClassDictValidate());

                OtherExamClassDictRules rulesOEC = new OtherExamClassDictRules(new OtherExamClassDictDAO(session));
                rulesOEC.SetValidate(new OtherExamClassDictValidate());

                // nResult is not consulted. If the regular lookup finds nothing, the method can
                // still succeed when "other" classes exist.
                int nResult =  rulesEC.GetExamClassList(ref clsListExamClass);

                // A local list is used so that the other classes can be reshaped field by field
                // before they are appended to the caller's list.
                IHDOtherExamClassDictList lstOtherExamClass = new IHDOtherExamClassDictList();
                rulesOEC.GetOtherExamClassList(ref lstOtherExamClass);
                // The order is kept: all regular classes come first, then the other classes in the
                // order their rules returned them. With 3 regular and 2 other classes the caller
                // gets 5 entries, and index 3 is the first other class.
                foreach (IHDOtherExamClassDict clsOtherExamClass in lstOtherExamClass)
                {
                    IHDExamClass clsExamClass = new IHDExamClass();
                    clsExamClass.nSerialNo = clsOtherExamClass.nSerialNo;
                    // chOtherClassCode is converted with ToString() to fit the string code field.
                    // Serial number, name and input code are copied unchanged.
                    clsExamClass.strExamClassCode = clsOtherExamClass.chOtherClassCode.ToString();
                    clsExamClass.strExamClassName = clsOtherExamClass.strOtherClassName;
                    clsExamClass.strInputCode = clsOtherExamClass.strInputCode;

                    clsListExamClass.Add(clsExamClass);
                }
                // 0 is returned if the merged list holds at least one entry; it is 1 only when
                // both sources together yield nothing.
                if (clsListExamClass.Count > 0)
                {
                    nManageReturn = 0;
                }

                StopSW("CommService.ConfigAdminService.GetOtherExamClassList");
                return nManageReturn;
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
        /// Fetches the subclasses of the exam class given in strExamClass. The filtering happens
        /// inside ExamSubclassDictRules, and a positive rules result maps to 0.
        /// </summary>
        public Int32 GetExamSubClassList(string strExamClass, ref IHDExamSubClassList clsListExamSubClass)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                Int32 nManageReturn = 1;

                ExamSubclassDictRules rules = new ExamSubclassDictRules(new ExamSubclassDictDAO(session));
                rules.SetValidate(new ExamSubclassDictValidate());
                Int32 result = rules.GetExamSubClassList(strExamClass, ref clsListExamSubClass);
                if (result > 0)
                {
                    nManageReturn = 0;
                }

                StopSW("CommService.ConfigAdminService.GetExamSubClassList");
                return nManageReturn;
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
        /// Exam items are read through the report-pattern rules, narrowed by both class and
        /// subclass strings. The result fills clsListExamItem, and the method returns 0 on a
        /// positive count.
        /// </summary>
        public Int32 GetExamItemList(string strExamClass, string strExamSubClass, ref IHDExamItemList clsListExamItem)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                Int32 nManageReturn = 1;
                ExamRptPatternRules rules = new ExamRptPatternRules(new ExamRptPatternDAO(session));
                rules.SetValidate(new ExamRptPatternValidate());
                Int32 result = rules.GetExamItemList(strExamClass, strExamSubClass, ref clsListExamItem);
                if (result > 0)
                {
                    nManageReturn = 0;
                }

                StopSW("CommService.ConfigAdminService.GetExamItemList");
                return nManageReturn;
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
        /// Same report-pattern rules as GetExamItemList, but filtered by class only. The output is
        /// the generic dictionary list type IHDDictList rather than IHDExamItemList.
        /// </summary>
        public Int32 GetExamItemListByExamClass(string strExamClass, ref IHDDictList clsListExamItem)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                Int32 nManageReturn = 1;
                ExamRptPatternRules rules = new ExamRptPatternRules(new ExamRptPatternDAO(session));
                rules.SetValidate(new ExamRptPatternValidate());
                Int32 result = rules.GetExamItemListByExamClass(strExamClass, ref clsListExamItem);
                if (result > 0)
                {
                    nManageReturn = 0;
                }
                StopSW("CommService.ConfigAdminService.GetExamItemListByExamClass");
                return nManageReturn;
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
        /// Resolves one exam code to arrays of classes and subclasses through the report-pattern
        /// rules. Both arrays are replaced by ref, so values the caller passed in are not kept.
        /// </summary>
        public Int32 GetExamClassAndSubClassList(string strExamCode, ref string[] aryExamClass, ref string[] aryExamSubClass)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                Int32 nManageReturn = 1;
                ExamRptPatternRules rules = new ExamRptPatternRules(new ExamRptPatternDAO(session));
                rules.SetValidate(new ExamRptPatternValidate());
                Int32 result = rules.GetExamClassAndSubClassList(strExamCode, ref aryExamClass, ref aryExamSubClass);
                if (result > 0)
                {
                    nManageReturn = 0;
                }

                StopSW("CommService.ConfigAdminService.GetExamClassAndSubClassList");
                return nManageReturn;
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
        /// Single-value form of GetExamClassAndSubClassList: one exam code gives one class string
        /// and one subclass string, written back by ref.
        /// </summary>
        public Int32 GetExamClassAndSubClass(string strExamCode, ref string strExamClass, ref string strExamSubClass)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                Int32 nManageReturn = 1;
                ExamRptPatternRules rules = new ExamRptPatternRules(new ExamRptPatternDAO(session));
                rules.SetValidate(new ExamRptPatternValidate());
                Int32 result = rules.GetExamClassAndSubClass(strExamCode, ref strExamClass, ref strExamSubClass);
                if (result > 0)
                {
                    nManageReturn = 0;
                }

                StopSW("CommService.ConfigAdminService.GetExamClassAndSubClass");
                return nManageReturn;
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
        /// Batch form that takes several exam codes at once. How the output array entries line up
        /// with aryExamCode is set by ExamRptPatternRules, not here.
        /// </summary>
        public Int32 GetExamClassAndSubClassAry(string[] aryExamCode, ref string[] aryExamClass, ref string[] aryExamSubClass)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                Int32 nManageReturn = 1;
                ExamRptPatternRules rules = new ExamRptPatternRules(new ExamRptPatternDAO(session));
                rules.SetValidate(new ExamRptPatternValidate());
                Int32 result = rules.GetExamClassAndSubClassAry(aryExamCode, ref aryExamClass, ref aryExamSubClass);
                if (result > 0)
                {
                    nManageReturn = 0;
                }

                StopSW("CommService.ConfigAdminService.GetExamClassAndSubClassAry");
                return nManageReturn;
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
        /// Lab departments come from the same department rules as exam departments, but through a
        /// separate query that takes no filter.
        /// </summary>
        public Int32 GetLabDeptList(ref IHDDeptInfoList clsListDeptInfo)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                Int32 nManageReturn = 1;

                IHDDeptInfoRules rules = new IHDDeptInfoRules(new IHDDeptInfoDAO(session));
                rules.SetValidate(new IHDDeptInfoValidate());
                Int32 result = rules.GetLabDeptList(ref clsListDeptInfo);
                if (result > 0)
                {
                    nManageReturn = 0;
                }

                StopSW("CommService.ConfigAdminService.GetLabDeptList");
                return nManageReturn;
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
        /// Lists the lab sheets of the department given in strDeptID. A positive rules count maps
        /// to 0.
        /// </summary>
        public Int32 GetLabSheetList(string strDeptID, ref IHDLabSheetList clsListLabSheet)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                Int32 nManageReturn = 1;

                LabSheetMasterRules rules = new LabSheetMasterRules(new LabSheetMasterDAO(session));
                rules.SetValidate(new LabSheetMasterValidate());
                Int32 result = rules.GetLabSheetList(strDeptID, ref clsListLabSheet);
                if (result > 0)
                {
                    nManageReturn = 0;
                }

                StopSW("CommService.ConfigAdminService.GetLabSheetList");
                return nManageReturn;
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
        /// Specimen dictionary lookup driven by the query object clsSpecimanQry. The rules fill
        /// clsListSpeciman by ref.
        /// </summary>
        public Int32 GetSpecimanList(IHDSpecimanQry clsSpecimanQry, ref IHDSpecimanList clsListSpeciman)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                Int32 nManageReturn = 1;

                SpecimanDictRules rules = new SpecimanDictRules(new SpecimanDictDAO(session));
                rules.SetValidate(new SpecimanDictValidate());
                Int32 result = rules.GetSpecimanList(clsSpecimanQry, ref clsListSpeciman);
                if (result > 0)
                {
                    nManageReturn = 0;
                }

                StopSW("CommService.ConfigAdminService.GetSpecimanList");
                return nManageReturn;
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
        /// Maps one department code to a single ward code through DeptVsWardRules. strWardCode is
        /// written by ref, and 1 is returned when the rules report no positive result.
        /// </summary>
        public Int32 GetWardCodeByDeptCode(string strDeptCode, ref string strWardCode)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                Int32 nManageReturn = 1;

                DeptVsWardRules rules = new DeptVsWardRules(new DeptVsWardDAO(session));
                rules.SetValidate(new DeptVsWardValidate());
                Int32 result = rules.GetWardCodeByDeptCode(strDeptCode, ref strWardCode);
                if (result > 0)
                {
                    nManageReturn = 0;
                }

                StopSW("CommService.ConfigAdminService.GetWardCodeByDeptCode");
                return nManageReturn;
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
        /// The reverse of GetWardCodeByDeptCode: one ward can map to several departments, so the
        /// result is the list type IHDStrGroupCodeList instead of a single string.
        /// </summary>
        public Int32 GetDeptCodeByWardCode(string strWardCode, ref IHDStrGroupCodeList strListDeptCode)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                Int32 nManageReturn = 1;

                DeptVsWardRules rules = new DeptVsWardRules(new DeptVsWardDAO(session));
                rules.SetValidate(new DeptVsWardValidate());
                Int32 result = rules.GetDeptCodeByWardCode(strWardCode, ref strListDeptCode);
                if (result > 0)
                {
                    nManageReturn = 0;
                }

                StopSW("CommService.ConfigAdminService.GetDeptCodeByWardCode");
                return nManageReturn;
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
        /// Finds the charge types allowed for one identity and fills strListChargeType.
        /// </summary>
        public Int32 GetChargeTypeByIdentity(string strIdentity, ref List<string> strListChargeType)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                Int32 nManageReturn = 1;

                ChargeTypeVsIdentityRules rules = new ChargeTypeVsIdentityRules(new ChargeTypeVsIdentityDAO(session));
                rules.SetValidate(new ChargeTypeVsIdentityValidate());
                Int32 result = rules.GetChargeTypeByIdentity(strIdentity, ref strListChargeType);
                if (result > 0)
                {
                    nManageReturn = 0;
                }

                StopSW("CommService.ConfigAdminService.GetChargeTypeByIdentity");
                return nManageReturn;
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
        /// Loads the charge items mapped to one clinic item, then prices each one for
        /// strChargeType. That charge type is used only in the pricing step, not in the mapping
        /// lookup.
        /// </summary>
        public Int32 GetClinicVSCharge(string strChargeType,  TALLEREN.DataModel.IHDEnumClinicItemClass eClinicItemClass, string strClinicItemCode, ref IHDClinicVSChargeList clsListClinicVSCharge)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                Int32 nManageReturn = 1;
                // blResult carries success across both steps. It starts true, is cleared by an
                // empty or failed mapping lookup, and can also be cleared by CalculatePriceList
                // through its ref parameter.
                bool blResult = true;

                IHDClinicVSChargeRules rules = new IHDClinicVSChargeRules(new IHDClinicVSChargeDAO(session));
                rules.SetValidate(new IHDClinicVSChargeValidate());
                Int32 result = rules.GetClinicVSCharge(eClinicItemClass, strClinicItemCode, ref clsListClinicVSCharge);
                // When no mapping rows come back, pricing is skipped entirely and the method
                // returns 1.
                if (result <= 0)
                {
                    blResult = false;
                }

                // 根据chargeType, 动态生成价格
                if (blResult == true)
                {
                    // Builds one price request per mapping row at the same index. Index alignment
                    // is what lets the loop below write prices back by position.
                    IHDChargeItemPrice[] iHDChargeItemPrice = new IHDChargeItemPrice[clsListClinicVSCharge.Count];
                    for (int i = 0; i < clsListClinicVSCharge.Count; i++)
                    {
                        iHDChargeItemPrice[i] = new IHDChargeItemPrice();
                        // eChargeItemClass is nullable. Reading .Value on a row with no class
                        // throws InvalidOperationException, which is logged and rethrown like any
                        // other failure.
                        iHDChargeItemPrice[i].eChargeItemClass = clsListClinicVSCharge[i].eChargeItemClass.Value;
                        iHDChargeItemPrice[i].strItemCode = clsListClinicVSCharge[i].strChargeItemCode;
                        iHDChargeItemPrice[i].strItemSpec = clsListClinicVSCharge[i].strChargeItemSpec;
                        iHDChargeItemPrice[i].strUnits = clsListClinicVSCharge[i].strUnits;
                    }
                    IHDChargeItemPriceList clsListChargeItemPrice = new IHDChargeItemPriceList();
                    clsListChargeItemPrice.AddRange(iHDChargeItemPrice);
                    // CalculatePriceList fills dBasicPrice and dPriceOut in place. It must keep
                    // the list length and order, or the copy-back loop below would misalign prices
                    // or run out of range.
                    CalculatePriceList(session, strChargeType, ref clsListChargeItemPrice, ref blResult);
                    // Prices are copied back by index. With two mapping rows, request 0's prices
                    // go to row 0 and request 1's to row 1. This copy happens even when
                    // CalculatePriceList has cleared blResult.
                    for (int i = 0; i < clsListClinicVSCharge.Count; i++)
                    {
                        clsListClinicVSCharge[i].dBasicPrice = clsListChargeItemPrice[i].dBasicPrice;
                        clsListClinicVSCharge[i].dPriceout = clsListChargeItemPrice[i].dPriceOut;
                    }
                }

                if (blResult)
                {
                    nManageReturn = 0;
                }
                StopSW("CommService.ConfigAdminService.GetClinicVSCharge");
                return nManageReturn;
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
        /// Fetches current price rows for one charge item class and code, then reprices them in
        /// place for strChargeType. This is the same two-step flow as GetClinicVSCharge, without
        /// the mapping translation.
        /// </summary>
        public Int32 GetCurrentPriceList(string strChargeType, IHDEnumChargeItemClass eChargeItemClass, string strItemCode, ref IHDChargeItemPriceList clsListChargeItemPrice)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                Int32 nManageReturn = 1;
                bool blResult = true;

                CurrentPriceListRules rules = new CurrentPriceListRules(new CurrentPriceListDAO(session));
                rules.SetValidate(new CurrentPriceListValidate());
                // The rules fill clsListChargeItemPrice by ref. This same list object is then
                // passed straight to CalculatePriceList.
                Int32 result = rules.GetCurrentPrice(eChargeItemClass, strItemCode, ref clsListChargeItemPrice);
                if (result <= 0)
                {
                    blResult = false;
                }

                // Pricing runs only when the lookup returned rows. If CalculatePriceList then
                // clears blResult, the caller gets 1 even though the list was already filled.
                if (blResult == true)
                {
                    CalculatePriceList(session, strChargeType, ref clsListChargeItemPrice, ref blResult);
                }

                if (blResult)
                {
                    nManageReturn = 0;
                }
                StopSW("CommService.ConfigAdminService.GetCurrentPriceList");
                return nManageReturn;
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
        /// Clinic item name lookup driven by the query object clsClinicItemQry. A positive rules
        /// count maps to 0.
        /// </summary>
        public Int32 GetClinicItemList(IHDClinicItemQry clsClinicItemQry, ref IHDClinicItemList clsListClinicItem)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                Int32 nManageReturn = 1;

                ClinicItemNameDictRules rules = new ClinicItemNameDictRules(new ClinicItemNameDictDAO(session));
                rules.SetValidate(new ClinicItemNameDictValidate());
                Int32 result = rules.GetClinicItemList(clsClinicItemQry, ref clsListClinicItem);
                if (result > 0)
                {
                    nManageReturn = 0;
                }

                StopSW("CommService.ConfigAdminService.GetClinicItemList");
                return nManageReturn;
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
        /// Returns the operating departments from the department rules, with no filter. The method
        /// name's spelling matches the rules method it calls.
        /// </summary>
        public Int32 GetOperateingDept(ref IHDDeptInfoList clsListDeptInfo)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                Int32 nManageReturn = 1;

                IHDDeptInfoRules rules = new IHDDeptInfoRules(new IHDDeptInfoDAO(session));
                rules.SetValidate(new IHDDeptInfoValidate());
                Int32 result = rules.GetOperateingDept(ref clsListDeptInfo);
                if (result > 0)
                {
                    nManageReturn = 0;
                }

                StopSW("CommService.ConfigAdminService.GetOperateingDept");
                return nManageReturn;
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
        /// Operating room lookup driven by clsOperatingRoomQry. The list is filled by
        /// IHDOperatingRoomRules.
        /// </summary>
        public Int32 GetOperatingRoomList(IHDOperatingRoomQry clsOperatingRoomQry, ref IHDOperatingRoomList clsListOperatingRoom)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                Int32 nManageReturn = 1;

                IHDOperatingRoomRules rules = new IHDOperatingRoomRules(new IHDOperatingRoomDAO(session));
                rules.SetValidate(new IHDOperatingRoomValidate());
                Int32 result = rules.GetOperatingRoomList(clsOperatingRoomQry, ref clsListOperatingRoom);
                if (result > 0)
                {
                    nManageReturn = 0;
                }

                StopSW("CommService.ConfigAdminService.GetOperatingRoomList");
                return nManageReturn;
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
        /// Unlike GetDeptCodeByWardCode, this returns full department info records for the ward,
        /// read from the department rules instead of the dept-ward mapping rules.
        /// </summary>
        public Int32 GetDeptListByWardCode(string strWardCode, ref IHDDeptInfoList clsListDeptInfo)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                Int32 nManageReturn = 1;

                IHDDeptInfoRules rules = new IHDDeptInfoRules(new IHDDeptInfoDAO(session));
                rules.SetValidate(new IHDDeptInfoValidate());
                Int32 result = rules.GetDeptListByWardCode(strWardCode, ref clsListDeptInfo);
                if (result > 0)
                {
                    nManageReturn = 0;
                }

                StopSW("CommService.ConfigAdminService.GetDeptListByWardCode");
                return nManageReturn;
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
        /// Reads price items for one charge item class and code from the current price list rules.
        /// No charge-type repricing is done here.
        /// </summary>
        public Int32 GetPriceItemList(IHDEnumChargeItemClass eChargeItemClass, string strItemCode, ref IHDPriceItemList clsListPriceItem)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                Int32 nManageReturn = 1;

                CurrentPriceListRules rules = new CurrentPriceListRules(new CurrentPriceListDAO(session));
                rules.SetValidate(new CurrentPriceListValidate());
                Int32 result = rules.GetPriceItemList(eChargeItemClass, strItemCode, ref clsListPriceItem);
                if (result > 0)
                {
                    nManageReturn = 0;
                }

                StopSW("CommService.ConfigAdminService.GetPriceItemList");
                return nManageReturn;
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
        /// Same price rules as GetPriceItemList, but the item is selected by the query object
        /// clsPriceItemQry, which the method name ties to spec.
        /// </summary>
        public Int32 GetPriceItemListBySpec(IHDPriceItemQry clsPriceItemQry, ref IHDPriceItemList clsListPriceItem)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                Int32 nManageReturn = 1;

                CurrentPriceListRules rules = new CurrentPriceListRules(new CurrentPriceListDAO(session));
                rules.SetValidate(new CurrentPriceListValidate());
                Int32 result = rules.GetPriceItemListBySpec(clsPriceItemQry, ref clsListPriceItem);
                if (result > 0)
                {
                    nManageReturn = 0;
                }

                StopSW("CommService.ConfigAdminService.GetPriceItemListBySpec");
                return nManageReturn;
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
        /// Single-record form of the price item query: the rules write one IHDPriceItem by ref
        /// instead of a list.
        /// </summary>
        public Int32 GetPriceItem(IHDPriceItemQry clsPriceItemQry, ref IHDPriceItem clsPriceItem)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                Int32 nManageReturn = 1;

                CurrentPriceListRules rules = new CurrentPriceListRules(new CurrentPriceListDAO(session));
                rules.SetValidate(new CurrentPriceListValidate());
                Int32 result = rules.GetPriceItem(clsPriceItemQry, ref clsPriceItem);
                if (result > 0)
                {
                    nManageReturn = 0;
                }

                StopSW("CommService.ConfigAdminService.GetPriceItem");
                return nManageReturn;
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
        /// Looks up the group department info for one user and group class. A single record is
        /// written by ref.
        /// </summary>
        public Int32 GetUserGroupDeptInfo(string strUserName, string strGroupClass, ref IHDGroupDeptInfo clsGroupDeptInfo)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                Int32 nManageReturn = 1;

                IHDGroupDeptRules rules = new IHDGroupDeptRules(new IHDGroupDeptDAO(session));
                rules.SetValidate(new IHDGroupDeptValidate());
                Int32 result = rules.GetUserGroupDeptInfo(strUserName, strGroupClass, ref clsGroupDeptInfo);
                if (result > 0)
                {
                    nManageReturn = 0;
                }

                StopSW("CommService.ConfigAdminService.GetUserGroupDeptInfo");
                return nManageReturn;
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
        /// List form of GetUserGroupDeptInfo. It takes the same user and group class inputs and
        /// returns every matching group department.
        /// </summary>
        public Int32 GetDeptInfoList(string strUserName, string strGroupClass, ref IHDGroupDeptInfoList clsListGroupDeptInfo)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                Int32 nManageReturn = 1;

                IHDGroupDeptRules rules = new IHDGroupDeptRules(new IHDGroupDeptDAO(session));
                rules.SetValidate(new IHDGroupDeptValidate());
                Int32 result = rules.GetDeptInfoList(strUserName, strGroupClass, ref clsListGroupDeptInfo);
                if (result > 0)
                {
                    nManageReturn = 0;
                }

                StopSW("CommService.ConfigAdminService.GetDeptInfoList");
                return nManageReturn;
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

        // 门诊索引诊断功能获取科室信息
        public Int32 GetClinicIndexDeptInfo(ref IHDDictAndLength clsDictAndLength)
        {
            // Two rules objects share this session. One loads the department dictionary rows, and
            // the other looks up the configured outer code length for the department dictionary,
            // which is stored on the same result object.
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                Int32 nManageReturn = 1;

                IHDDictAndLengthRules rules = new IHDDictAndLengthRules(new IHDDictAndLengthDAO(session));
                rules.SetValidate(new IHDDictAndLengthValidate());
                OuterCodingConfigRules RulesLength = new OuterCodingConfigRules(new OuterCodingConfigDAO(session));
                RulesLength.SetValidate(new OuterCodingConfigValidate());

                // The length lookup runs only if department rows were found. Otherwise result
                // stays at or below zero and the method returns 1.
                Int32 result = rules.GetClinicIndexDeptInfo(ref clsDictAndLength);
                if (result > 0)
                {
                    int nOuterCodeLength = 0;
                    // This overwrites result, so success now depends on the length lookup. Rows
                    // found (5) but a length result of 0 still returns 1.
                    result = RulesLength.GetLengthByDictName("DEPT_DICT", ref nOuterCodeLength);
                    // Assigned whatever the lookup returned, or left at 0 if the lookup set
                    // nothing, even when the lookup reports failure.
                    clsDictAndLength.nOuterCodeLength = nOuterCodeLength;
                }

                // Success needs both steps to report a positive result.
                if (result > 0)
                {
                    nManageReturn = 0;
                }

                StopSW("CommService.ConfigAdminService.GetClinicIndexDeptInfo");
                return nManageReturn;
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

        // 门诊索引诊断功能
        public Int32 GetClinicIndexInfo(string strDeptCode, ref IHDClinicIndexList clsListClinicIndexInfo)
        {
            // Loads the clinic index entries for the department in strDeptCode. This single lookup
            // has no length step, unlike GetClinicIndexDeptInfo.
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                Int32 nManageReturn = 1;

                IHDClinicIndexRules rules = new IHDClinicIndexRules(new IHDClinicIndexDAO(session));
                rules.SetValidate(new IHDClinicIndexValidate());

                Int32 result = rules.GetClinicIndexInfo(strDeptCode, ref clsListClinicIndexInfo);
               
                if (result > 0)
                {
                    nManageReturn = 0;
                }

                StopSW("CommService.ConfigAdminService.GetClinicIndexInfo");
                return nManageReturn;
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
        /// Loads drug stock rows for storage strStorage. It then attaches the outer code length
        /// configured for the price item name dictionary, in the same two-step way as
        /// GetClinicIndexDeptInfo.
        /// </summary>
        public Int32 GetDrugStockInfo(string strStorage, ref IHDDictAndLength clsDictAndLength)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                Int32 nManageReturn = 1;

                IHDDictAndLengthRules rules = new IHDDictAndLengthRules(new IHDDictAndLengthDAO(session));
                rules.SetValidate(new IHDDictAndLengthValidate());
                OuterCodingConfigRules RulesLength = new OuterCodingConfigRules(new OuterCodingConfigDAO(session));
                RulesLength.SetValidate(new OuterCodingConfigValidate());

                Int32 result = rules.GetDrugStockInfo(strStorage, ref clsDictAndLength);
                if (result > 0)
                {
                    int nOuterCodeLength = 0;
                    // Overwrites result as in GetClinicIndexDeptInfo, so a failed length lookup
                    // turns a successful stock read into the return code 1.
                    result = RulesLength.GetLengthByDictName("price_item_name_dict", ref nOuterCodeLength);
                    clsDictAndLength.nOuterCodeLength = nOuterCodeLength;
                }

                if (result > 0)
                {
                    nManageReturn = 0;
                }

                StopSW("CommService.ConfigAdminService.GetDrugStockInfo");
                return nManageReturn;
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
        /// Reports whether the newest recorded version of strAppName differs from the caller's
        /// version, returning the new version and package path by ref. It returns a bool rather
        /// than the 0/1 code used elsewhere.
        /// </summary>
        public bool IsUpdateAvailable(string strAppName, string strOldVer, ref string strNewVer, ref string strPackagePath)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                bool bUpdateAvailable = false;

                AppUpdateRules rules = new AppUpdateRules(new AppUpdateDAO(session));
                rules.SetValidate(new AppUpdateValidate());
                List<string> lstPatchFile = new List<string>();
                // lstPatchFile is passed in and then dropped, so any patch file names the rules
                // add to it never reach the caller.
                Int32 result = rules.GetNewVer(strAppName, lstPatchFile, ref strNewVer, ref strPackagePath);
                if (result > 0)
                {
                    // Any case-insensitive difference counts as an update, not only a higher
                    // version. "1.2" against "1.10" gives true, while "V1.0" against "v1.0" gives
                    // false.
                    if (string.Compare(strOldVer, strNewVer, true) != 0)
                    {
                        bUpdateAvailable = true;
                    }
                }

                StopSW("CommService.ConfigAdminService.IsUpdateAvailable");
                return bUpdateAvailable;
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
        /// Records one update outcome along with the caller's IP address. No transaction is begun
        /// here, unlike SaveSketchClassIndex and SaveStaffGroupList.
        /// </summary>
        public bool LogUpdateResult(string strAppName, string strOldVer, string strNewVer)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                bool bManageReturn = true;

                UpdateHistoryRules rules = new UpdateHistoryRules(new UpdateHistoryDAO(session));
                rules.SetValidate(new UpdateHistoryValidate());

                ClientInfo clsClientInfo = new ClientInfo();
                // The IP is taken from a ClientInfo object created for this call rather than from
                // a parameter.
                string strClientIP = clsClientInfo.IP;

                // The insert's return value is not checked, so a write that reports failure
                // without throwing still leaves the method returning true.
                rules.InsertUpdateHistory(strAppName, strClientIP, strOldVer, strNewVer);

                StopSW("CommService.ConfigAdminService.LogUpdateResult");
                return bManageReturn;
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
        /// Fetches app update records that match the query object clsAppUpdateInfoQry, filled into
        /// clsListAppUpdateInfo.
        /// </summary>
        public Int32 GetUpdateInfo(IHDAppUpdateInfoQry clsAppUpdateInfoQry, ref IHDAppUpdateInfoList clsListAppUpdateInfo)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                Int32 nManageReturn = 1;

                AppUpdateInfoRules rules = new AppUpdateInfoRules(new AppUpdateInfoDAO(session));
                rules.SetValidate(new AppUpdateInfoValidate());
                Int32 result = rules.GetUpdateInfo(clsAppUpdateInfoQry, ref clsListAppUpdateInfo);
                if (result > 0)
                {
                    nManageReturn = 0;
                }

                StopSW("CommService.ConfigAdminService.GetUpdateInfo");
                return nManageReturn;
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
        /// Fetches information records that match clsInformationQry through InformationRules. A
        /// positive count maps to 0.
        /// </summary>
        public Int32 GetInformation(IHDInformationQry clsInformationQry, ref IHDInformationList clsListInformation)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                Int32 nManageReturn = 1;

                InformationRules rules = new InformationRules(new InformationDAO(session));
                rules.SetValidate(new InformationValidate());
                Int32 result = rules.GetInformation(clsInformationQry, ref clsListInformation);
                if (result > 0)
                {
                    nManageReturn = 0;
                }

                StopSW("CommService.ConfigAdminService.GetInformation");
                return nManageReturn;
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
        /// Copies the three local hospital values from inherited fields into the ref parameters. No
        /// rules or database call runs, so this returns 0 unless an exception is thrown. The timing
        /// helpers are not called here.
        /// </summary>
        public Int32 GetLocalHospital(ref string strLocalHospital, ref string strLocalHospitalName, ref string strLocalViceHospitalName)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                // The m_ fields belong to the base class, so their values depend on how IHDWSBase
                // sets them up.
                strLocalHospital = m_strLocalHospital;
                strLocalHospitalName = m_strLocalHospitalName;
                strLocalViceHospitalName = m_strLocalViceHospitalName;

                int nManageReturn = 0; 
                return nManageReturn;
            }
            catch (Exception e)
            {
                AddErrorLog(e);
                throw new Exception(e.TargetSite.ToString(), e);
            }
        }

        /// <summary>
        /// Reads the stored sketch class index as raw bytes into content. A positive rules result
        /// maps to 0.
        /// </summary>
        public Int32 GetSketchClassIndex(ref byte[] content)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();

                Int32 nManageReturn = 1;
                SketchClassIndexRules rules = new SketchClassIndexRules(new SketchClassIndexDAO(session));
                rules.SetValidate(new SketchClassIndexValidate());
                Int32 ret = rules.GetSketchClassIndex(ref content);
                if (ret > 0)
                {
                    nManageReturn = 0;
                }

                StopSW("CommService.ConfigAdminService.GetSketchClassIndex");
                return nManageReturn;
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
        /// Writes the sketch class index bytes inside a transaction, so the update is either
        /// committed whole or rolled back.
        /// </summary>
        public Int32 SaveSketchClassIndex(byte[] content)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            // The transaction is begun before the try, so a failure while starting it is neither
            // logged nor rolled back here.
            ITransaction sessionTransaction = session.BeginTransaction();
            try
            {
                StartSW();

                Int32 nManageReturn = 1;
                SketchClassIndexRules rules = new SketchClassIndexRules(new SketchClassIndexDAO(session));
                rules.SetValidate(new SketchClassIndexValidate());
                Int32 ret = rules.UpdateSketchClassIndex(content);
                if (ret > 0)
                {
                    nManageReturn = 0;
                }
                StopSW("CommService.ConfigAdminService.SaveSketchClassIndex");
                // The commit happens even when ret is not positive, so a non-positive update
                // result still commits and returns 1 rather than rolling back.
                sessionTransaction.Commit();
                return nManageReturn;
            }
            catch (Exception e)
            {
                AddErrorLog(e);
                // The rollback happens after logging and before the rethrow, so nothing from the
                // failed update is committed.
                sessionTransaction.Rollback();
                throw new Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// Saves the group department codes of one database user and group class inside a
        /// transaction. The using block disposes the transaction when the call ends, after the
        /// commit or rollback.
        /// </summary>
        public Int32 SaveStaffGroupList(string strDBUser, string strGroupClass, List<string> lstGroupDeptCode)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            // The using block wraps the try, so the disconnect in finally runs before the
            // transaction is disposed.
            using (ITransaction sessionTransaction = session.BeginTransaction())
            {
                try
                {
                    StartSW();

                    Int32 nManageReturn = 1;

                    IHDGroupDeptRules rules = new IHDGroupDeptRules(new IHDGroupDeptDAO(session));
                    rules.SetValidate(new IHDGroupDeptValidate());
                    Int32 result = rules.SaveStaffGroupList(strDBUser, strGroupClass, lstGroupDeptCode);
                    if (result > 0)
                    {
                        nManageReturn = 0;
                    }
                    // The commit is not tied to result, so a non-positive save result is still
                    // committed while the caller receives 1.
                    sessionTransaction.Commit();
                    StopSW("CommService.DictAdminService.SaveStaffGroupList");
                    return nManageReturn;
                }
                catch (Exception e)
                {
                    // Here the rollback comes before the logging, the reverse of
                    // SaveSketchClassIndex; either way nothing is committed before the exception
                    // is rethrown.
                    sessionTransaction.Rollback();
                    AddErrorLog(e);
                    throw new Exception(e.TargetSite.ToString(), e);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }
        #endregion
    }
}
