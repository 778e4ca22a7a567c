/*
 * Serves the drug-related service calls: stock, drug dictionary, dispensing, price and doctor or
 * department proportion queries, stock and dispensing updates, and a pharmacological
 * incompatibility check. Every method takes an NHibernate session from NHibernateDatabaseFactory,
 * builds one or more rules objects over it, delegates the work, and disconnects the session in a
 * finally block. The query and update methods turn a positive row count from the rules into 0 and
 * anything else into 1. Methods that write open a transaction on the same session and commit only
 * on success. Failures are logged through AddErrorLog and rethrown wrapped, with StartSW and
 * StopSW timing each call.
 */
using System;
using System.Collections.Generic;
using DataDeal;
using TALLEREN.IService;
using TALLEREN.DataModel;
using NHibernate;
using DataDeal.IHDChargeInfo;
using DataDeal.IHDConfigAdmin;
using DataDeal.IHDCostsTreat;
using DataDeal.IHDInpNursingCare;
using DataDeal.IHDLabTreat;
using DataDeal.IHDMateriaTreat;
using DataDeal.IHDOrdersTreat;
using DataDeal.IHDOutpReg;
using DataDeal.IHDPatInfo;
using DataDeal.IHDPublic;
using DataDeal.IHDRisTreat;
using DataDeal.IHDSystemInfo;
using DataDeal.IHDOutpTreat;
using DataDeal.IHDHealthCardTreat;

namespace TALLEREN.Service
{
    /// <summary>
    /// Implements IDrugService on top of IHDWSBase, which supplies the StartSW, StopSW, AddErrorLog
    /// and CalculatePriceList helpers used below. The class declares no fields, so no state carries
    /// from one call to the next; each call gets its own session.
    /// </summary>
    public class DrugService : IHDWSBase, IDrugService
    {
        #region IIHDMateriaTreat 成员 药品管理

        /// <summary>
        /// 查询库存
        /// </summary>
        /// <param name="clsDrugStockQry"></param>
        /// <param name="clsListDrugStockInfo"></param>
        public int SearchDrugStock(IHDDrugStockQry clsDrugStockQry, ref IHDDrugStockInfoList clsListDrugStockInfo)
        {
            // Starts as 1, the failure code, and becomes 0 only when the storages together report
            // a positive count.
            int iRet = 1;
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                DrugStockRules clsDrugStockRules = new DrugStockRules(session);
                int iReturnValue = 0;
                // Runs one stock search per storage code by writing each code into the query
                // object's strStorage before the call. The caller's query object is left holding
                // the last storage in the list. With an empty storage list the rules are never
                // called, the sum stays 0 and the method returns 1. A null list makes the foreach
                // throw, and that exception is logged and wrapped below.
                foreach (string Storage in clsDrugStockQry.strListStorage)
                {
                    clsDrugStockQry.strStorage = Storage;
                    // The same ref list goes to every per-storage call and the counts are summed.
                    // For example, 3 rows from one storage and 0 from another give 3, so the
                    // method returns 0.
                    iReturnValue = iReturnValue + clsDrugStockRules.SearchDrugStock(clsDrugStockQry, ref clsListDrugStockInfo);
                }
                if (iReturnValue > 0)
                {
                    iRet = 0;
                }
                StopSW("ClinicService.DrugService.SearchDrugStock");
            }
            catch (Exception ex)
            {
                // Logs the original exception first, then throws a new one whose message is the
                // failing method's TargetSite text and whose inner exception is the original.
                // Callers therefore get both the location and the full cause.
                AddErrorLog(ex);
                throw new Exception(ex.TargetSite.ToString(),ex);

            }
            finally
            {
                // Runs on success and on failure, so the session's connection is released even
                // when the rules or the logging throw.
                session.Disconnect();
            }
            return iRet;
        }

        /// <summary>
        /// 判断药品是否存在与医生药品库
        /// </summary>
        /// <param name="strDrugCode"></param>
        /// <param name="doctorDrugInfo"></param>
        /// <returns></returns>
        public int GetDrugInformationByDrugCode(string strDrugCode, ref IHDDoctorDrugInfoList doctorDrugInfo)
        {
            int iRet = 1;
            ISession session = NHibernateDatabaseFactory.GetISession();

            try
            {
                StartSW();
                DrugStockRules clsDrugStockRules = new DrugStockRules(session);
                // The rules fill doctorDrugInfo through the ref parameter. A positive count maps
                // to 0; zero or a negative count leaves the return value at 1.
                int iReturnValue = clsDrugStockRules.GetDrugInformationByDrugCode(strDrugCode, ref doctorDrugInfo);
                if (iReturnValue > 0)
                {
                    iRet = 0;
                }
                StopSW("ClinicService.DrugService.SearchDrugStockDetail");
            }

            catch (Exception ex)
            {
                AddErrorLog(ex);
                throw new Exception(ex.TargetSite.ToString(),ex);
            }
            finally
            {
                session.Disconnect();
            }
            return iRet;
        }

        /// <summary>
        /// 查询库存明细
        /// </summary>
        /// <param name="clsDrugStockQry"></param>
        /// <param name="clsListDrugStockInfo"></param>
        /// <returns></returns>
        public int SearchDrugStockDetail(IHDDrugStockQry clsDrugStockQry, ref IHDDrugStockInfoList clsListDrugStockInfo)
        {
            int iRet = 1;
            ISession session = NHibernateDatabaseFactory.GetISession();

            try
            {
                StartSW();
                DrugStockRules clsDrugStockRules = new DrugStockRules(session);
                // Fills the detail list through the ref parameter. The result code follows the
                // same rule: a positive count means 0, otherwise 1.
                int iReturnValue = clsDrugStockRules.SearchDrugStockDetail(clsDrugStockQry, ref clsListDrugStockInfo);
                if (iReturnValue > 0)
                {
                    iRet = 0;
                }
                StopSW("ClinicService.DrugService.SearchDrugStockDetail");
            }

            catch (Exception ex)
            {
                AddErrorLog(ex);
                throw new Exception(ex.TargetSite.ToString(),ex);
            }
            finally
            {
                session.Disconnect();
            }
            return iRet;
        }

        /// <summary>
        /// 查询医院药典表
        /// </summary>
        /// <param name="clsDrugDictQry"></param>
        /// <param name="clsListDrugDict"></param>
        /// <returns></returns>
        public int GetDrugDict(IHDDrugDictQry clsDrugDictQry, ref IHDDrugDictList clsListDrugDict)
        {
            int iRet = 1;
            ISession session = NHibernateDatabaseFactory.GetISession();

            try
            {
                StartSW();
                DrugDictRules clsDrugDictRules = new DrugDictRules(session);
                // Queries the drug dictionary with the given filter object and fills
                // clsListDrugDict by ref. An empty result returns 1 rather than throwing.
                int iReturnValue = clsDrugDictRules.GetDrugDict(clsDrugDictQry, ref clsListDrugDict);
                if (iReturnValue > 0)
                {
                    iRet = 0;
                }
                StopSW("ClinicService.DrugService.GetDrugDict");
            }

            catch (Exception ex)
            {
                AddErrorLog(ex);
                throw new Exception(ex.TargetSite.ToString(),ex);
            }
            finally
            {
                session.Disconnect();
            }
            return iRet;
        }

        /// <summary>
        /// 详细药品目录
        /// </summary>
        /// <param name="strDrugCode"></param>
        /// <param name="clsDrugInfo"></param>
        /// <returns></returns>
        public int GetDrugInfo(string strDrugCode, ref IHDDrugInfo clsDrugInfo)
        {
            int iRet = 1;
            ISession session = NHibernateDatabaseFactory.GetISession();

            try
            {
                StartSW();
                DrugInfoRules clsDrugInfoRules = new DrugInfoRules(session);
                // Fills a single drug record by ref for the given code. No matching row leaves the
                // return value at 1, and the caller's object keeps whatever the rules left in it.
                int iReturnValue = clsDrugInfoRules.GetDrugInfo(strDrugCode, ref clsDrugInfo);
                if (iReturnValue > 0)
                {
                    iRet = 0;
                }
                StopSW("ClinicService.DrugService.GetDrugInfo");
            }

            catch (Exception ex)
            {
                AddErrorLog(ex);
                throw new Exception(ex.TargetSite.ToString(),ex);
            }
            finally
            {
                session.Disconnect();
            }
            return iRet;
        }

        /// <summary>
        /// 查询药品配伍表
        /// </summary>
        /// <param name="clsDrugInfoQry"></param>
        /// <param name="clsListDrugMixedInfo"></param>
        /// <returns></returns>
        public int GetDrugMixedInfo(IHDDrugInfoQry clsDrugInfoQry, ref IHDDrugMixedInfoList clsListDrugMixedInfo)
        {
            int iRet = 1;
            ISession session = NHibernateDatabaseFactory.GetISession();

            try
            {
                StartSW();
                IHDDrugMixedInfoListRules clsDrugInfoRules = new IHDDrugMixedInfoListRules(session);
                // Compatibility rows come from IHDDrugMixedInfoListRules rather than
                // DrugStockRules. The count-to-code mapping is the same as in the other queries.
                int iReturnValue = clsDrugInfoRules.GetDrugMixedInfo(clsDrugInfoQry, ref clsListDrugMixedInfo);
                if (iReturnValue > 0)
                {
                    iRet = 0;
                }
                StopSW("ClinicService.DrugService.GetDrugMixedInfo");
            }

            catch (Exception ex)
            {
                AddErrorLog(ex);
                throw new Exception(ex.TargetSite.ToString(),ex);

            }
            finally
            {
                session.Disconnect();
            }
            return iRet;
        }

        /// <summary>
        /// 查询药品剂量及单位
        /// </summary>
        /// <param name="strDrugCode"></param>
        /// <param name="strListDrugDose"></param>
        /// <returns></returns>
        public int GetDrugDose(string strDrugCode, ref List<string> strListDrugDose)
        {
            int iRet = 1;
            ISession session = NHibernateDatabaseFactory.GetISession();

            try
            {
                StartSW();
                DrugDictRules clsDrugDictRules = new DrugDictRules(session);
                // Dose and unit strings are returned as a plain string list by ref. A count of 0
                // gives a return value of 1.
                int iReturnValue = clsDrugDictRules.GetDrugDose(strDrugCode, ref strListDrugDose);
                if (iReturnValue > 0)
                {
                    iRet = 0;
                }
                StopSW("ClinicService.DrugService.GetDrugDose");
            }

            catch (Exception ex)
            {
                AddErrorLog(ex);
                throw new Exception(ex.TargetSite.ToString(),ex);

            }
            finally
            {
                session.Disconnect();
            }
            return iRet;
        }

        /// <summary>
        /// 药品发药汇总表
        /// </summary>
        /// <param name="strWardCode">病区代码</param>
        /// <param name="strDispensary">药房代码</param>
        /// <returns></returns>
        public int DrugDispence(string strWardCode, string strDispensary)
        {
            int iRet = 1;
            ISession session = NHibernateDatabaseFactory.GetISession();
            // The transaction covers both the delete and the insert, so the ward's summary is
            // either replaced as a whole or left as it was.
            using (ITransaction ts = session.BeginTransaction())
            {
                try
                {
                    StartSW();
                    DrugDispenseReqRules clsDrugDispenseReqRules = new DrugDispenseReqRules(session);
                    // Clears the ward's existing summary rows before inserting new ones. This
                    // return value is overwritten by the insert below, so only the insert decides
                    // success.
                    iRet = clsDrugDispenseReqRules.DeleteDrugDispense(strWardCode);

                    // Starts as the default DateTime and is filled with the database server's
                    // current time through the ref parameter. The new rows are stamped with the
                    // database clock, not the web server clock.
                    DateTime dtSysDate = new DateTime();
                    SystemPolicyRules clsSystemPolicyRules = new SystemPolicyRules(new SystemPolicyDAO(session));
                    clsSystemPolicyRules.GetDBSysDate(ref  dtSysDate);
                    // Commits only when the insert reports at least one row. An insert of 0 rows
                    // rolls back, and that also undoes the delete above, so the old summary
                    // survives.
                    iRet = clsDrugDispenseReqRules.InsertDrugDispense(strWardCode, dtSysDate, strDispensary);
                    if (iRet > 0)
                    {
                        iRet = 0;//返回0为成功,返回1为失败。
                        ts.Commit();
                    }
                    else
                    {
                        iRet = 1;
                        ts.Rollback();
                    }
                    StopSW("ClinicService.DrugService.DrugDispence");
                }
                catch (Exception ex)
                {
                    // Rolls back the delete and any partial insert before logging. The using block
                    // then disposes the transaction.
                    ts.Rollback();
                    AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(),ex);

                }
                finally
                {
                    session.Disconnect();
                }
            }
            return iRet;
        }

        /// <summary>
        /// 更新一药库存
        /// </summary>
        /// <param name="strDrugCode"></param>
        /// <param name="strDrugSpecandFirmId"></param>
        /// <param name="strStorage"></param>
        /// <param name="dQuanty"></param>
        /// <returns></returns>
        public int UpdateDrugStockQuanty(string strDrugCode, string strDrugSpecandFirmId, string strStorage, double dQuanty)
        {
            int iRet = 1;
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction ts = session.BeginTransaction())
            {
                try
                {
                    StartSW();
                    DrugStockRules clsDrugStockRules = new DrugStockRules(session);
                    // Applies dQuanty to the stock row matching the drug code, spec-and-firm id
                    // and storage. The rules decide how the quantity is combined. If no row
                    // matches, the count is 0, the transaction is rolled back and 1 is returned.
                    iRet = clsDrugStockRules.UpdateDrugStockQuanty(strDrugCode, strDrugSpecandFirmId, strStorage, dQuanty);
                    if (iRet > 0)
                    {
                        iRet = 0;//返回0为成功,返回1为失败。
                        ts.Commit();
                    }
                    else
                    {
                        iRet = 1;
                        ts.Rollback();
                    }
                    StopSW("ClinicService.DrugService.UpdateDrugStockQuanty");
                }
                catch (Exception ex)
                {
                    ts.Rollback();
                    AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(),ex);

                }
                finally
                {
                    session.Disconnect();
                }
            }
            return iRet;
        }

        /// <summary>
        /// 查询药品效期信息(药房药库管理)
        /// </summary>
        /// <param name="clsStockExpQry"></param>
        /// <param name="clslistDrugStockExpInfo"></param>
        /// <returns></returns>
        public int SearchDrugStockExp(DrugStockExpQry clsStockExpQry, ref IHDDrugStockExpInfoList clslistDrugStockExpInfo)
        {
            int iRet = 1;
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                IHDDrugStockExpInfoListRules clsDrugStockExpInfoRules = new IHDDrugStockExpInfoListRules(session);
                // Expiry information is filled into the ref list. A positive count gives 0,
                // anything else gives 1.
                int iReturnValue = clsDrugStockExpInfoRules.SearchDrugStockExp(clsStockExpQry, ref  clslistDrugStockExpInfo);
                if (iReturnValue > 0)
                {
                    iRet = 0;
                }
                StopSW("ClinicService.DrugService.SearchDrugStockExp");
            }
            catch (Exception ex)
            {
                AddErrorLog(ex);
                throw new Exception(ex.TargetSite.ToString(),ex);

            }
            finally
            {
                session.Disconnect();
            }
            return iRet;
        }

        /// <summary>
        /// 查询药品发药记录
        /// </summary>
        /// <param name="clsDrugDispenseQry"></param>
        /// <param name="clsListDrugDispense"></param>
        /// <returns></returns>
        public int SearchDrugDispenseListByPID(IHDDrugDispenseQuery clsDrugDispenseQry, ref IHDDrugDispenseList clsListDrugDispense)
        {
            int iRet = 1;
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                IHDDrugDispenseListRules clsDrugDispenseListRules = new IHDDrugDispenseListRules(session);
                // Looks up dispensing records by patient through the rules. The result list is
                // filled by ref, with the usual 0 or 1 code.
                int iReturnValue = clsDrugDispenseListRules.SearchDrugDispenseListByPID(clsDrugDispenseQry, ref  clsListDrugDispense);
                if (iReturnValue > 0)
                {
                    iRet = 0;
                }
                StopSW("ClinicService.DrugService.SearchDrugDispenseListByPID");
            }
            catch (Exception ex)
            {
                AddErrorLog(ex);
                throw new Exception(ex.TargetSite.ToString(),ex);

            }
            finally
            {
                session.Disconnect();
            }
            return iRet;
        }

        /// <summary>
        /// 药品发药记录(按科室查询)(药房药库管理)
        /// </summary>
        /// <param name="clsDrugDispenseQry"></param>
        /// <param name="clsListDrugDispense"></param>
        /// <returns></returns>
        public int SearchDrugDispenseListByDept(IHDDrugDispenseQuery clsDrugDispenseQry, ref IHDDrugDispenseList clsListDrugDispense)
        {
            int iRet = 1;
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                IHDDrugDispenseListRules clsDrugDispenseListRules = new IHDDrugDispenseListRules(session);
                // Same rules class as the patient search, but filtered by department. An empty
                // result returns 1.
                int iReturnValue = clsDrugDispenseListRules.SearchDrugDispenseListByDept(clsDrugDispenseQry, ref  clsListDrugDispense);
                if (iReturnValue > 0)
                {
                    iRet = 0;
                }
                StopSW("ClinicService.DrugService.SearchDrugDispenseListByDept");
            }
            catch (Exception ex)
            {
                AddErrorLog(ex);
                throw new Exception(ex.TargetSite.ToString(),ex);

            }
            finally
            {
                session.Disconnect();
            }
            return iRet;
        }

        /// <summary>
        /// 插入药品发药记录
        /// </summary>
        /// <param name="clsDrugDispenseRec"></param>
        /// <returns></returns>
        public int InsertDrugDispenseRec(IHDDrugDispenseRec clsDrugDispenseRec)
        {
            int iRet = 1;
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction ts = session.BeginTransaction())
            {
                try
                {
                    StartSW();

                    // Finds the patient's visit so that its charge type can drive pricing. The
                    // patient ID and visit number are copied from the dispensing record into the
                    // query.
                    IHDPatVisitQry clsPatVisitQry = new IHDPatVisitQry();
                    clsPatVisitQry.strPatientID = clsDrugDispenseRec.strPatientId;
                    clsPatVisitQry.nVisitID = clsDrugDispenseRec.nVisitID;
                    IHDPatVisitInfoList listPatVisitInfo = new IHDPatVisitInfoList();
                    PatMasterIndexRules clsPatMasterIndexRulesByPatVisitInfo = new PatMasterIndexRules(new PatMasterIndexDAO(session));
                    // The validator is attached before the lookup.
                    clsPatMasterIndexRulesByPatVisitInfo.SetValidate(new PatMasterIndexValidate());
                    int iPatVisitRet = clsPatMasterIndexRulesByPatVisitInfo.GetPatVisitInfo(clsPatVisitQry, ref listPatVisitInfo);
                    string strChargeType = string.Empty;
                    // Only the first visit row's charge type is used when several are returned.
                    if (iPatVisitRet > 0)
                    {
                        strChargeType = listPatVisitInfo[0].strChargeType; 
                    }
                    else
                    {
                        // A missing visit throws inside the try block. The catch below rolls back,
                        // logs and rethrows it wrapped, so nothing is written.
                        throw new IHDWSException(clsDrugDispenseRec.strPatientId + "病人" + clsDrugDispenseRec.nVisitID + "次就诊信息不存在");
                    }

                    IHDChargeItemPriceList priceItemList = new IHDChargeItemPriceList();
                    IHDChargeItemPrice priceItem = new IHDChargeItemPrice();
                    priceItem.eChargeItemClass = IHDEnumChargeItemClass.Drug;
                    priceItem.strItemCode = clsDrugDispenseRec.strDrugCode;
                    // The price key's spec is the drug spec followed directly by the firm ID, with
                    // no separator between them.
                    priceItem.strItemSpec = clsDrugDispenseRec.strDrugSpec + clsDrugDispenseRec.strFirmId;
                    priceItem.strUnits = clsDrugDispenseRec.strDrugUnits;
                    priceItemList.Add(priceItem);
                    bool blnFlag = true;
                    // Fills the prices of the single item in the list. blnFlag is passed by ref,
                    // but its value after the call is not read here.
                    CalculatePriceList(session, strChargeType, ref priceItemList, ref blnFlag);
                    // Cost uses the basic price and charge uses the outgoing price, each times the
                    // dispensed amount. For example, a basic price of 2.5 and an outgoing price of
                    // 3.0 with an amount of 4 give a cost of 10 and a charge of 12.
                    clsDrugDispenseRec.dCosts = priceItemList[0].dBasicPrice * clsDrugDispenseRec.nDispensaryAmount;
                    clsDrugDispenseRec.dCharges = priceItemList[0].dPriceOut * clsDrugDispenseRec.nDispensaryAmount;
                    DrugDispenseRecRules clsDrugDispenseRecRules = new DrugDispenseRecRules(session);
                    // The record is inserted with the computed cost and charge. The transaction
                    // commits only if the insert reports a positive count.
                    iRet = clsDrugDispenseRecRules.InsertDrugDispenseRec(clsDrugDispenseRec);
                    if (iRet > 0)
                    {
                        iRet = 0;//返回0为成功,返回1为失败。
                        ts.Commit();
                    }
                    else
                    {
                        iRet = 1;
                        ts.Rollback();
                    }
                    StopSW("ClinicService.DrugService.InsertDrugDispenseRec");
                }
                catch (Exception ex)
                {
                    ts.Rollback();
                    AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(),ex);

                }
                finally
                {
                    session.Disconnect();
                }
            }
            return iRet;
        }

        /// <summary>
        /// 根据药品代码及药品规格厂家ID查询药品剂型
        /// </summary>
        /// <param name="strDrugCode"></param>
        /// <param name="strDrugSpecAndFirmID"></param>
        /// <param name="strUnits"></param>
        /// <param name="strDoseUnits"></param>
        /// <param name="dDosePerUnits"></param>
        /// <returns></returns>
        public int GetDrugDictByDrugCodeAndFirmID(string strDrugCode, string strDrugSpecAndFirmID, ref string strUnits,
                                                  ref string strDoseUnits, ref double? dDosePerUnits)
        {
            int iRet = 1;
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                IHDDosageInfoListRules clsDrugDictRules = new IHDDosageInfoListRules(session);
                // Unit, dose unit and dose per unit come back through the three ref parameters.
                // dDosePerUnits is nullable, so it can come back without a value.
                int iReturnValue = clsDrugDictRules.GetDrugDictByDrugCodeAndFirmID(strDrugCode, strDrugSpecAndFirmID, ref strUnits, ref strDoseUnits, ref dDosePerUnits);
                if (iReturnValue > 0)
                {
                    iRet = 0;
                }
                StopSW("ClinicService.DrugService.GetDrugDictByDrugCodeAndFirmID");
            }

            catch (Exception ex)
            {
                AddErrorLog(ex);
                throw new Exception(ex.TargetSite.ToString(),ex);

            }
            finally
            {
                session.Disconnect();
            }
            return iRet;
        }

        /// <summary>
        /// 药品发药处理（含所有业务的数据保存，删除判断）
        /// </summary>
        /// <param name="clsListInpChargeItem"></param>
        /// <param name="clsListDrugStockQuanty"></param>
        /// <param name="clsListDrugDispenseRec"></param>
        /// <param name="clsListOrder"></param>
        /// <returns></returns>
        public int SaveDrugDispence(IHDInpChargeItemTempList clsListInpChargeItem,
                                    IHDDrugStockQuantyList clsListDrugStockQuanty,
                                    IHDDrugDispenseRecList clsListDrugDispenseRec, IHDOrderList clsListOrder)
        {
            int iRet = 1;
            ISession session = NHibernateDatabaseFactory.GetISession();
            // One transaction spans all four phases: charges, stock, dispensing records and
            // orders. Any exception in any phase undoes the earlier phases too.
            using (ITransaction ts = session.BeginTransaction())
            {
                try
                {
                    StartSW();
                    // Every rules object is built over the same session, so all of their writes
                    // join the transaction opened above.
                    PatMasterIndexRules clsPatMasterIndexRules = new PatMasterIndexRules(new PatMasterIndexDAO(session));
                    IHDChargeInfoRules clsChargeInfoRules = new IHDChargeInfoRules(new IHDChargeInfoDAO(session));
                    InpChargeItemTempRules clsInpChargeItemTempRules = new InpChargeItemTempRules(new InpChargeItemTempDAO(session));
                    DrugStockRules clsDrugStockRules = new DrugStockRules(session);
                    DrugDispenseRecRules clsDrugDispenseRecRules = new DrugDispenseRecRules(session);
                    OrdersRules clsOrdersRules = new OrdersRules(new OrdersDAO(session));

                    //产生病人费用
                    foreach (IHDInpChargeItemTemp inpChargeItemTemp in clsListInpChargeItem)
                    {
                        long lSerialNo = 0;
                        // Each temporary charge item gets a new serial number from the charge
                        // rules just before it is inserted. Unlike the stock updates, the insert's
                        // return value is not checked; only an exception aborts the save.
                        clsChargeInfoRules.FetchInpChargeItemTempSeriesNo(ref lSerialNo);
                        inpChargeItemTemp.lSerialNo = lSerialNo;
                        clsInpChargeItemTempRules.InsertInpChargeItemTemp(inpChargeItemTemp);
                    }

                    //更新药品库存
                    int iRetTemp;
                    foreach (IHDDrugStockQuanty clsDrugStockQuanty in clsListDrugStockQuanty)
                    {
                        // dQuanty is nullable. A null quantity aborts the whole save before the
                        // cast to double below can fail.
                        if (clsDrugStockQuanty.dQuanty == null)
                        {
                            throw new IHDWSException("clsDrugStockQuanty.dQuanty不允许为NULL");
                        }
                        iRetTemp = clsDrugStockRules.UpdateDrugStockQuanty(clsDrugStockQuanty.strDrugCode,
                                                                       clsDrugStockQuanty.strDrugSpecandFirmId,
                                                                       clsDrugStockQuanty.strStorage,
                                                                       (double)clsDrugStockQuanty.dQuanty);
                        // A stock update that touches no row throws with the drug code,
                        // spec-and-firm id and storage. The rollback then also removes the charge
                        // items already inserted.
                        if (iRetTemp <= 0)
                        {
                            throw new IHDWSException(string.Format("更新以下药品库存时数据不存在:药品代码:{0},药品规格厂家:{1},库存单位:{2}", clsDrugStockQuanty.strDrugCode, clsDrugStockQuanty.strDrugSpecandFirmId, clsDrugStockQuanty.strStorage));
                        }
                    }
                    //产生药品发药记录
                    //增加药品发药的时候，处理一下药品费用的计算
                    string strPatientIDTemp = string.Empty;
                    // Start values for the last looked-up patient and visit. They make the first
                    // record trigger a visit lookup unless it has an empty patient ID and visit
                    // -1.
                    int? iVisitIDTemp =  -1;
                    string strChargeType = string.Empty;
                    foreach (IHDDrugDispenseRec drugDispenseRec in clsListDrugDispenseRec)
                    {
                        // The charge type is reused only when a record has the same patient and
                        // visit as the record just before it. For example, records P1/1, P1/1,
                        // P2/1, P1/1 cause three lookups, because P1/1 is looked up again after
                        // P2/1.
                        if (!(strPatientIDTemp == drugDispenseRec.strPatientId && iVisitIDTemp==drugDispenseRec.nVisitID))
                        {
                        IHDPatVisitQry clsPatVisitQry = new IHDPatVisitQry();
                        clsPatVisitQry.strPatientID = drugDispenseRec.strPatientId;
                        clsPatVisitQry.nVisitID = drugDispenseRec.nVisitID;
                        IHDPatVisitInfoList listPatVisitInfo = new IHDPatVisitInfoList();
                        int iPatVisitRet = clsPatMasterIndexRules.GetPatVisitInfo(clsPatVisitQry, ref listPatVisitInfo);
                            if (iPatVisitRet > 0)
                            {
                                strChargeType = listPatVisitInfo[0].strChargeType;
                            }
                            else
                            {
                                throw new IHDWSException(drugDispenseRec.strPatientId + "病人" + drugDispenseRec.nVisitID + "次就诊信息不存在");
                            }
                            strPatientIDTemp = drugDispenseRec.strPatientId;
                            iVisitIDTemp = drugDispenseRec.nVisitID;
                        }

                        // Prices each record the same way as InsertDrugDispenseRec: a single drug
                        // item keyed by code, spec plus firm ID, and units, priced under the
                        // cached charge type.
                        IHDChargeItemPriceList priceItemList = new IHDChargeItemPriceList();
                        IHDChargeItemPrice priceItem = new IHDChargeItemPrice();
                        priceItem.eChargeItemClass = IHDEnumChargeItemClass.Drug;
                        priceItem.strItemCode = drugDispenseRec.strDrugCode;
                        priceItem.strItemSpec = drugDispenseRec.strDrugSpec + drugDispenseRec.strFirmId;
                        priceItem.strUnits = drugDispenseRec.strDrugUnits;
                        priceItemList.Add(priceItem);
                        bool blnFlag = true;
                        CalculatePriceList(session, strChargeType, ref priceItemList, ref blnFlag);
                        drugDispenseRec.dCosts = priceItemList[0].dBasicPrice * drugDispenseRec.nDispensaryAmount;
                        drugDispenseRec.dCharges = priceItemList[0].dPriceOut * drugDispenseRec.nDispensaryAmount;
                        // The insert's return value is not checked here; only an exception rolls
                        // the save back.
                        clsDrugDispenseRecRules.InsertDrugDispenseRec(drugDispenseRec);
                    }
                    IHDInPatBasicInfo clsInPatBasicInfo = new IHDInPatBasicInfo();
                    // With an empty order list the order phase is skipped and the method still
                    // commits.
                    if (clsListOrder.Count > 0)
                    {
                        // Only the first order's status is tested. When it is ward-accepted or
                        // audited, the inpatient record for that order's patient is loaded and its
                        // department is checked against the care perform department list.
                        if (clsListOrder[0].eOrderStatus == IHDEnumOrderStatus.AcceptedbyWard ||
                            clsListOrder[0].eOrderStatus == IHDEnumOrderStatus.Aduited)
                        {
                            clsPatMasterIndexRules.GetInPatBasicInfo(new IHDInPatQry() { strPatientID = clsListOrder[0].strPatientID }, ref clsInPatBasicInfo);
                            CarePerformDeptDictRules CarePerformDeptDictrules = new CarePerformDeptDictRules(new CarePerformDeptDictDAO(session));
                            int iResult = 0;
                            CarePerformDeptDictrules.ExistCareDept(clsInPatBasicInfo.strDeptCode, ref iResult);
                        }

                        foreach (IHDOrder clsOrder in clsListOrder)
                        {
                            // Each order is deleted and then inserted, so the stored order is
                            // replaced by the one passed in. The delete has to run first so the
                            // insert is not stored next to the old row.
                            clsOrdersRules.DeleteOrder(clsOrder);
                            clsOrdersRules.InsertOrder(clsOrder);
                        }
                    }

                    // Reaching this point means no step threw, so 0 is returned and everything is
                    // committed together.
                    iRet = 0; //返回0为成功,返回1为失败。
                    ts.Commit();
                    StopSW("ClinicService.DrugService.SaveDrugDispence");
                }
                catch (Exception ex)
                {
                    ts.Rollback();
                    AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(),ex);

                }
                finally
                {
                    session.Disconnect();
                }
            }
            return iRet;
        }

        /// <summary>
        /// 查询发药明细
        /// </summary>
        /// <param name="clsDrugDispenseQry"></param>
        /// <param name="clslistDrugDispenseRec"></param>
        /// <returns></returns>
        public int SearchDrugDispenseRec(IHDDrugDispenseQry clsDrugDispenseQry,
                                         ref IHDDrugDispenseRecList clslistDrugDispenseRec)
        {
            int iRet = 1;
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                IHDDrugDispenseRecListRules clsDrugDispenseRecListRules = new IHDDrugDispenseRecListRules(session);
                int iReturnValue = clsDrugDispenseRecListRules.SearchDrugDispenseRec(clsDrugDispenseQry, ref  clslistDrugDispenseRec);
                if (iReturnValue > 0)
                {
                    iRet = 0;
                }
                StopSW("ClinicService.DrugService.SearchDrugDispenseRec");
            }
            catch (Exception ex)
            {
                AddErrorLog(ex);
                throw new Exception(ex.TargetSite.ToString(),ex);

            }
            finally
            {
                session.Disconnect();
            }
            return iRet;
        }

        /// <summary>
        /// 科室药品比例表的查询
        /// </summary>
        /// <param name="clsDeptDrugProportionQry"></param>
        /// <param name="clsListDeptDrugProportion"></param>
        /// <returns></returns>
        public int SearchDeptDrugProportion(IHDDeptDrugProportionQry clsDeptDrugProportionQry,
                                            ref IHDDeptDrugProportionList clsListDeptDrugProportion)
        {
            int iRet = 1;
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                QuDeptDrugRules clsQuDeptDrugRules = new QuDeptDrugRules(session);
                int iReturnValue = clsQuDeptDrugRules.SearchDeptDrugProportion(clsDeptDrugProportionQry, ref  clsListDeptDrugProportion);
                if (iReturnValue > 0)
                {
                    iRet = 0;
                }
                StopSW("ClinicService.DrugService.SearchDeptDrugProportion");
            }
            catch (Exception ex)
            {
                AddErrorLog(ex);
                throw new Exception(ex.TargetSite.ToString(),ex);

            }
            finally
            {
                session.Disconnect();
            }
            return iRet;
        }

        /// <summary>
        /// 查询医生药品比例
        /// </summary>
        /// <param name="clsDoctorDrugProportionQry"></param>
        /// <param name="clsListDoctorDrugProportion"></param>
        /// <returns></returns>
        public int SearchDoctorDrugProportion(IHDDoctorDrugProportionQry clsDoctorDrugProportionQry, ref IHDDoctorDrugProportionList clsListDoctorDrugProportion)
        {
            int iRet = 1;
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                IHDDoctorDrugProportionListRules clsDoctorDrugProportionListRules = new IHDDoctorDrugProportionListRules(session);
                int iReturnValue = clsDoctorDrugProportionListRules.SearchDoctorDrugProportion(clsDoctorDrugProportionQry, ref  clsListDoctorDrugProportion);
                if (iReturnValue > 0)
                {
                    iRet = 0;
                }
                StopSW("ClinicService.DrugService.SearchDoctorDrugProportion");
            }
            catch (Exception ex)
            {
                AddErrorLog(ex);
                throw new Exception(ex.TargetSite.ToString(),ex);

            }
            finally
            {
                session.Disconnect();
            }
            return iRet;
        }

        /// <summary>
        /// 判断器药理学配伍禁忌.
        /// </summary>
        /// <param name="clsListDrugDict">药品基本信息</param>
        ///<param name="strIncompatibilityDrugs">发生禁忌的药品名称</param>
        /// <returns>true/false</returns>
        public bool IsPharmacologicalIncompatibility(IHDDrugDictList clsListDrugDict, ref string strIncompatibilityDrugs)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                DrugStockRules clsDrugStockRules = new DrugStockRules(session);
                // Stays false unless some group of drugs is reported as incompatible.
                bool result = false;
                //药品信息升序排序
                clsListDrugDict.Sort(delegate(IHDDrugDict drug1, IHDDrugDict drug2)
                { return Comparer<string>.Default.Compare(drug1.strDrugCode, drug2.strDrugCode); });

                //对药品信息列表按药品分组，查找存在配伍禁忌的药品组合
                for (int i = 0; i < clsListDrugDict.Count - 1; i++)
                {
                    // After sorting by drug code, i is the start and i + j is the end of a run of
                    // adjacent drugs. Every run of two or more consecutive drugs is tested in
                    // turn. With sorted codes A, B, C the calls check A;B;, then A;B;C;, then
                    // B;C;. A and C are only tested together inside A;B;C;. With fewer than two
                    // drugs the loops never run, the method returns false and
                    // strIncompatibilityDrugs is left unchanged.
                    for (int j = 1; j < clsListDrugDict.Count - i; j++)
                    {
                        string strDrugCodes = string.Empty;
                        string strDrugNames = string.Empty;
                        // Builds codes and names for the run, each one followed by a semicolon.
                        // For example, A and B give "A;B;".
                        for (int k = i; k <= i + j; k++)
                        {
                            strDrugCodes += clsListDrugDict[k].strDrugCode + ";";
                            strDrugNames +=clsListDrugDict[k].strDrugName+";";
                        }
                        int nIncompatibleCount = 0;
                        // The count of incompatibility matches for the code string comes back by
                        // ref. Any value above 0 counts as incompatible.
                        clsDrugStockRules.GetPharmacologicalIncompatibility(strDrugCodes, ref nIncompatibleCount);
                        if (nIncompatibleCount > 0)
                        {
                            result = true;
                            // Reports the names from the first run that matches, in drug-code
                            // order. The inner loop then stops.
                            strIncompatibilityDrugs = strDrugNames;
                            break;
                        }
                    }
                    // Also leaves the outer loop, so no later runs are queried once one has
                    // matched.
                    if (result)
                    {
                        break;
                    }
                }
                StopSW("ClinicService.DrugService.SearchDrugStock");
                return result;

            }
            catch (Exception ex)
            {
                AddErrorLog(ex);
                throw new Exception(ex.TargetSite.ToString(),ex);
            }
            finally
            {
                session.Disconnect();
            }
		}
        #endregion
    }



}
