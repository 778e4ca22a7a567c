/*
 * Serves outpatient registration requests: each method takes a fresh NHibernate session from
 * NHibernateDatabaseFactory, builds a DAO on it and wraps the DAO in a rules object with its
 * validator set. It then makes one or two rules calls and hands the results back through ref
 * parameters. Timing runs from StartSW to a StopSW labelled with the method name. Any exception is
 * logged and rethrown wrapped, and the session is disconnected in finally. The three write methods
 * also run inside a transaction that is committed after the rules call and rolled back on failure.
 */
using System;
using TALLEREN.IService;
using TALLEREN.DataModel;
using DataDeal;
using DataDeal.IHDOutDocOperation;
using NHibernate;
using DataDeal.DB_Destine;
using DataDeal.CIHDDictAdmin;
using DataDeal.IHDOutDocOperation.IHDHospitalDic;
using TALLEREN.ActCommon;
using DataDeal.IHDComp;
using TALLEREN.DataModel.CommonObject;
using DataDeal.IHDOutDocOperation.ClinicArrange;

namespace TALLEREN.Service
{
    /// <summary>
    /// Declares no fields, so no state passes between calls. Each call builds its own session, DAO
    /// and rules, and StartSW, StopSW and AddErrorLog come from IHDWSBase.
    /// </summary>
    public class ToRegisterService : IHDWSBase, IToRegisterService
    {
        #region IToRegisterService 成员

        /// <summary>
        /// Gets the card status and card runcode for strPatCode. Both strings come back through the
        /// ref parameters exactly as the rules call leaves them, and a failure reaches the caller
        /// only as an exception.
        /// </summary>
        public int GetPatCardStatus(string strPatCode, ref string strPatCardStatus, ref string strPatCardRuncode)
        {
            // The session is obtained before the try so the finally block can always disconnect
            // it; if GetISession itself throws, this method's catch does not see it.
            ISession session = NHibernateDatabaseFactory.GetISession();
           

            try
            {
                // StopSW below is reached only when every step succeeds; on an exception control
                // jumps to the catch and the stop call is skipped.
                StartSW();

                OutpToRegisterDAO dao = new OutpToRegisterDAO(session);//挂号业务DAO
                OutpToRegisterRules rules = new OutpToRegisterRules(dao);////挂号业务Rules
                // Every method builds a new rules object and sets its validator before the first
                // rules call on it.
                rules.SetValidate(new OutpToRegisterValidate());//设置验证类
                rules.GetPatCardStatus(strPatCode, ref  strPatCardStatus, ref  strPatCardRuncode);

                // nRet is fixed at 0 and nothing returned by the rules changes it, so the return
                // value carries no lookup result.
                int nRet = 0;
                StopSW("OutDocOperationService.ToRegisterService.GetPatCardStatus");

                return nRet;
            }
            catch (System.Exception ex)
            {

                AddErrorLog(ex);
                // The caller gets a plain Exception whose message is the TargetSite text of the
                // member that threw, not the original message. The original exception, of whatever
                // type, stays available as InnerException.
                throw new Exception(ex.TargetSite.ToString(), ex);
            }
            finally
            {
                // Runs on success and on failure alike, so the session's connection is released
                // after every call.
                session.Disconnect();

            }
        }

        /// <summary>
        /// 获取已收的预交金以及当日的医疗记账
        /// </summary>
        /// <param name="strPatCode"></param>
        /// <param name="dTotalPayment"></param>
        /// <param name="dTotalCharge"></param>
        /// <returns></returns>
        public int GetPrePay(string strPatCode, ref double dTotalPayment, ref double dTotalCharge)
        {
            // Fills two totals for strPatCode in sequence: prepaid receipts into dTotalPayment,
            // then bill charges into dTotalCharge.
            ISession session = NHibernateDatabaseFactory.GetISession();


            try
            {
                StartSW();

                OutpToRegisterDAO dao = new OutpToRegisterDAO(session);//挂号业务DAO
                OutpToRegisterRules rules = new OutpToRegisterRules(dao);////挂号业务Rules
                rules.SetValidate(new OutpToRegisterValidate());//设置验证类

                rules.GetOutpPrepayRcpt(strPatCode, ref dTotalPayment);
                // Both values are the caller's own variables passed on by ref. If this second call
                // throws, whatever the first call wrote into dTotalPayment stays in the caller's
                // variable even though the method ends with an exception.
                rules.GetOutpBillCharge(strPatCode, ref dTotalCharge);
                int nRet = 0;
                StopSW("OutDocOperationService.ToRegisterService.GetPrePay");

                return nRet;
            }
            catch (System.Exception ex) 
            {

                AddErrorLog(ex);
                throw new Exception (ex.TargetSite.ToString(), ex);
            }
            finally
            {
                session.Disconnect();
            }
        }
        /// <summary>
        /// 取得挂号排班看诊次数的上限
        /// </summary>
        /// <param name="nVisitCode"></param>
        /// <returns></returns>
        public int GetVisitCode(ref int nVisitCode)
        {
            // Uses the charge-type dictionary DAO and rules rather than the registration ones, and
            // takes no input besides its ref target.
            ISession session = NHibernateDatabaseFactory.GetISession();


            try
            {
                StartSW();

                ChargeTypeDictDAO dao = new ChargeTypeDictDAO(session);
                ChargeTypeDictRules rules = new ChargeTypeDictRules(dao);
                rules.SetValidate(new ChargeTypeDictValidate());

                // nVisitCode is both input and output: FetchVisitNo receives whatever value the
                // caller put in it, and the caller sees whatever it leaves there.
                rules.FetchVisitNo(ref nVisitCode);

                int nRet = 0;
                StopSW("OutDocOperationService.ToRegisterService.GetVisitCode");

                return nRet;
            }

            catch (System.Exception ex) 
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
        /// 病人的费别：从病人主索引读病人基本信息（含费别 strChargeType）交回 clsPatBasicInfo，返回 0；
        /// 没有该病人时 clsPatBasicInfo 不变，返回 1
        /// </summary>
        public int GetChargeTypeInfo(string strPatCode, ref IHDPatBasicInfo clsPatBasicInfo)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();


            try
            {
                StartSW();

                // Null and empty codes are rejected before any query. The CIHDDBInvalidParamExp
                // thrown here is caught by this method's own catch, logged and wrapped. For
                // example, strPatCode "" ends as an Exception whose InnerException is
                // CIHDDBInvalidParamExp. A code made only of spaces passes this check.
                if (strPatCode == null || strPatCode == string.Empty)
                {
                    throw new CIHDDBInvalidParamExp("strPatCode");
                }
                DataDeal.IHDPatInfo.PatMasterIndexRules rules = new DataDeal.IHDPatInfo.PatMasterIndexRules(new DataDeal.IHDPatInfo.PatMasterIndexDAO(session));
                rules.SetValidate(new DataDeal.IHDPatInfo.PatMasterIndexValidate());
                // Only strPatientId is set on the query here, so the lookup is keyed by the
                // patient code alone.
                IHDPatBasicQry clsPatBasicQry = new IHDPatBasicQry();
                clsPatBasicQry.strPatientId = strPatCode;
                IHDPatBasicInfoList clsPatBasicInfoList = new IHDPatBasicInfoList();

                // nRet starts at 1, meaning not found, and becomes 0 only when GetPatBasicInfo
                // reports more than zero rows.
                int nRet = 1;
                if (rules.GetPatBasicInfo(clsPatBasicQry, ref clsPatBasicInfoList) > 0)
                {
                    // When several records come back, only the first one is handed out. The
                    // caller's variable is reassigned to that list element.
                    clsPatBasicInfo = clsPatBasicInfoList[0];
                    nRet = 0;
                }
                StopSW("OutDocOperationService.ToRegisterService.GetChargeTypeInfo");

                return nRet;
            }
            catch (System.Exception ex)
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
        /// 获取保险信息列表
        /// </summary>
        /// <param name="strPatCode"></param>
        /// <returns></returns>
        public int GetInsuranceInfoList(string strPatCode, ref IHDInsuranceAccountsList clsInsuranceAccountsList)
        {
            // Passes clsInsuranceAccountsList to the rules by ref, so the rules may fill the
            // caller's list or replace it with another instance.
            ISession session = NHibernateDatabaseFactory.GetISession();


            try
            {
                StartSW();

                OutpToRegisterDAO dao = new OutpToRegisterDAO(session);//挂号业务DAO
                OutpToRegisterRules rules = new OutpToRegisterRules(dao);////挂号业务Rules
                rules.SetValidate(new OutpToRegisterValidate());//设置验证类
                rules.GetInsuranceInfoList(strPatCode,ref clsInsuranceAccountsList);

                int nRet = 0;
                StopSW("OutDocOperationService.ToRegisterService.GetInsuranceInfoList");

                return nRet;
            }
            catch (System.Exception e)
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
        /// 获取诊金价格
        /// </summary>
        /// <param name="strClinicType"></param>
        /// <returns></returns>
        public int GetIndagationPrice(string strClinicType, ref double dIndagationPrice)
        {
            // Looks up the examination price for one clinic type through the registration rules.
            ISession session = NHibernateDatabaseFactory.GetISession();


            try
            {
                StartSW();

                OutpToRegisterDAO dao = new OutpToRegisterDAO(session);//挂号业务DAO
                OutpToRegisterRules rules = new OutpToRegisterRules(dao);////挂号业务Rules
                rules.SetValidate(new OutpToRegisterValidate());//设置验证类
                // The price comes back only through dIndagationPrice; if the rules do not write
                // it, the caller keeps the value it passed in.
                rules.GetIndagationPrice(strClinicType, ref dIndagationPrice);
                int nRet = 0;
                StopSW("OutDocOperationService.ToRegisterService.GetIndagationPrice");

                return nRet;
            }
            catch (System.Exception e)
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
        /// 获取普通门诊价格
        /// </summary>
        /// <param name="strChargeType"></param>
        /// <returns></returns>
        public int GetOutpatientPrice(string strChargeType, ref double dOutpatientPrice)
        {
          
            // Same pattern as the examination price, but keyed by charge type instead of clinic
            // type.
            ISession session = NHibernateDatabaseFactory.GetISession();


            try
            {
                StartSW();

                OutpToRegisterDAO dao = new OutpToRegisterDAO(session);//挂号业务DAO
                OutpToRegisterRules rules = new OutpToRegisterRules(dao);////挂号业务Rules
                rules.SetValidate(new OutpToRegisterValidate());//设置验证类
                // strChargeType is passed on without any check here, so null or empty handling is
                // left to the rules and their validator.
                rules.GetOutpatientPrice(strChargeType, ref dOutpatientPrice);
                int nRet = 0;
                StopSW("OutDocOperationService.ToRegisterService.GetOutpatientPrice");

                return nRet;
            }
            catch (System.Exception e)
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
        /// 获取特殊科别门诊价格
        /// </summary>
        /// <param name="strDeptCode"></param>
        /// <param name="strChargeType"></param>
        /// <returns></returns>
        public int GetSpecialDepthPrice(string strDeptCode, string strChargeType, ref double dSpecialDepthPrice)
        {
         
            // Looks up a price keyed by both department and charge type.
            ISession session = NHibernateDatabaseFactory.GetISession();


            try
            {
                StartSW();

                OutpToRegisterDAO dao = new OutpToRegisterDAO(session);//挂号业务DAO
                OutpToRegisterRules rules = new OutpToRegisterRules(dao);////挂号业务Rules
                rules.SetValidate(new OutpToRegisterValidate());//设置验证类
                // The keys go to the rules in this order, department code first and charge type
                // second.
                rules.GetSpecialDepthPrice(strDeptCode, strChargeType, ref dSpecialDepthPrice);
                int nRet = 0;
                StopSW("OutDocOperationService.ToRegisterService.GetSpecialDepthPrice");

                return nRet;
            }
            catch (System.Exception e)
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
        /// 获取我院医改价格
        /// </summary>
        /// <param name="strClinicCode"></param>
        /// <param name="strChargeType"></param>
        /// <param name="dClinicPrice"></param>
        /// <param name="dChargePrice"></param>
        /// <returns></returns>
        public int GetArmyHealthCareReformPrice(string strClinicCode, string strChargeType, 
            ref double dClinicPrice, ref double dChargePrice)
        {
           
            // One rules call returns two prices, the clinic price and the charge price, each
            // through its own ref parameter.
            ISession session = NHibernateDatabaseFactory.GetISession();


            try
            {
                StartSW();

                OutpToRegisterDAO dao = new OutpToRegisterDAO(session);//挂号业务DAO
                OutpToRegisterRules rules = new OutpToRegisterRules(dao);////挂号业务Rules
                rules.SetValidate(new OutpToRegisterValidate());//设置验证类

                // If the rules throw after writing one of the two prices, that write stays in the
                // caller's variable even though the call fails.
                rules.GetArmyHealthCareReformPrice(strClinicCode, strChargeType, ref dClinicPrice, ref dChargePrice);

                int nRet = 0;
                StopSW("OutDocOperationService.ToRegisterService.GetArmyHealthCareReformPrice");

                return nRet;
            }
            catch (System.Exception e)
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
        /// 获取大于号否
        /// </summary>
        /// <param name="strClinicType"></param>
        /// <returns></returns>
        public int GetExtraCharge(string strClinicType, ref char chExtraCharge)
        {
            
            ISession session = NHibernateDatabaseFactory.GetISession();


            try
            {
                StartSW();

                OutpToRegisterDAO dao = new OutpToRegisterDAO(session);//挂号业务DAO
                OutpToRegisterRules rules = new OutpToRegisterRules(dao);////挂号业务Rules
                rules.SetValidate(new OutpToRegisterValidate());//设置验证类

                // The answer comes back as a single char in chExtraCharge rather than a bool, so
                // callers compare it against the flag characters the rules write.
                rules.GetExtraCharge(strClinicType, ref  chExtraCharge);

                int nRet = 0;
                StopSW("OutDocOperationService.ToRegisterService.GetExtraCharge");

                return nRet;
            }
            catch (System.Exception e)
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
        /// Loads the registration details for one clinic type into clsRegisterInfo through the
        /// registration rules.
        /// </summary>
        public int GetRegisterInfo(string strClinicType, ref IHDRegisterInfo clsRegisterInfo)
        {
          

            ISession session = NHibernateDatabaseFactory.GetISession();


            try
            {
                StartSW();

                OutpToRegisterDAO dao = new OutpToRegisterDAO(session);//挂号业务DAO
                OutpToRegisterRules rules = new OutpToRegisterRules(dao);////挂号业务Rules
                rules.SetValidate(new OutpToRegisterValidate());//设置验证类

                rules.GetRegisterInfo(strClinicType, ref clsRegisterInfo);
               
                int nRet = 0;
                StopSW("OutDocOperationService.ToRegisterService.GetRegisterInfo");

                return nRet;
            }
            catch (System.Exception e)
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
        /// nCount receives a count from the rules for strPatCode. Deciding what the count means is
        /// left to the caller, because this method returns 0 whenever it returns.
        /// </summary>
        public int IsFirstSeeDoctor(string strPatCode, ref int nCount)
        {
            // 取得ISession
            ISession session = NHibernateDatabaseFactory.GetISession();

            // 检查是否患者首诊
            try
            {
                StartSW();
                
                OutpToRegisterDAO dao = new OutpToRegisterDAO(session);//挂号业务DAO
                OutpToRegisterRules rules = new OutpToRegisterRules(dao);////挂号业务Rules
                rules.SetValidate(new OutpToRegisterValidate());//设置验证类

                rules.IsFirstSeeDoctor(strPatCode,ref nCount);
  
                int nRet = 0;
                StopSW("OutDocOperationService.ToRegisterService.IsFirstSeeDoctor");

                return nRet;
            }
            catch (System.Exception ex)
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
        ///  最大挂号序号
        /// </summary>
        /// <param name="strPatCode"></param>
        /// <param name="nMaxOutPatientCode"></param>
        /// <returns></returns>
        public int GetMaxOutPatientCode(string strPatCode, ref int nMaxOutPatientCode)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();


            try
            {
                StartSW();

                OutpToRegisterDAO dao = new OutpToRegisterDAO(session);//挂号业务DAO
                OutpToRegisterRules rules = new OutpToRegisterRules(dao);////挂号业务Rules
                rules.SetValidate(new OutpToRegisterValidate());//设置验证类

                // nMaxOutPatientCode is handed to the rules and returned as they leave it; this
                // method does not add one or derive a next number from it.
                rules.GetMaxOutPatientCode(strPatCode,ref nMaxOutPatientCode);

                int nRet = 0;
                StopSW("OutDocOperationService.ToRegisterService.GetMaxOutPatientCode");

                return nRet;
            }
            catch (System.Exception ex)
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
        /// 挂号：插入一条就诊记录（就诊日期、就诊号、病人ID必填），返回 0
        /// </summary>
        public int InsertRegister(IHDClinicMaster clsClinicMaster)
        {
            // Unlike the read methods, this one opens a transaction on the session before building
            // the rules, so the insert runs inside that transaction.
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction transaction = session.BeginTransaction())
            {
                try
                {
                    StartSW();
                    DataDeal.IHDDiagTreatAdmin.ClinicMasterRules rules = new DataDeal.IHDDiagTreatAdmin.ClinicMasterRules(
                        new DataDeal.IHDDiagTreatAdmin.ClinicMasterDAO(session));
                    rules.SetValidate(new DataDeal.IHDDiagTreatAdmin.ClinicMasterValidate());

                    // The record is passed as given. Any rejection or database error from the
                    // rules surfaces as an exception, which skips the commit and reaches the
                    // rollback below.
                    rules.InsertClinlicMaster(clsClinicMaster);

                    int nRet = 0;
                    // StartSW ran before the insert and StopSW runs after the commit, so the timed
                    // span includes the commit.
                    transaction.Commit();
                    StopSW("OutDocOperationService.ToRegisterService.InsertRegister");

                    return nRet;
                }
                catch (System.Exception ex)
                {
                    // Rollback runs before logging, so the transaction is already undone when the
                    // error is recorded and rethrown.
                    transaction.Rollback();

                    AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }

        // 医生更新患者状态
        public int UpdateClinicMasterState(string strDoctor, IHDClinicMaster clsClinicMaster)
        {
            // 取得ISession
            ISession session = NHibernateDatabaseFactory.GetISession();
            // The transaction is opened on the same session the DAO uses, so the rules' writes
            // belong to it.
            using (ITransaction transaction = session.BeginTransaction())
            {
                try
                {
                    StartSW();
                    OutpToRegisterDAO dao = new OutpToRegisterDAO(session);//挂号业务DAO
                    OutpToRegisterRules rules = new OutpToRegisterRules(dao);////挂号业务Rules
                    rules.SetValidate(new OutpToRegisterValidate());//设置验证类
               
                    // The doctor code and the visit record go to the rules together. Any exception
                    // from this call skips the commit and goes to the rollback.
                    rules.UpdateClinicMasterState(strDoctor,clsClinicMaster);

                    int nRet = 0;
                    // The commit happens only after UpdateClinicMasterState returns without
                    // throwing.
                    transaction.Commit();
                    StopSW("OutDocOperationService.ToRegisterService.UpdateClinicMasterState");

                    return nRet;
                }
                catch (System.Exception ex)
                {
                    transaction.Rollback();
                
                    AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }

        /// <summary>
        /// 保存门诊医嘱主记录（病人ID必填），返回 0
        /// </summary>
        public int SaveOrderDesc(IHDTBDOutpOrderDesc clsOutpOrderDesc)
        {
            // Writes one outpatient order description record in its own transaction on this
            // session, using the order-desc DAO and rules rather than the registration ones.
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction transaction = session.BeginTransaction())
            {
                try
                {
                    StartSW();
                    OutpOrderDescRules rules = new OutpOrderDescRules(new OutpOrderDescDAO(session));
                    rules.SetValidate(new OutpOrderDescValidate());

                    rules.InsertOutpOrderDesc(clsOutpOrderDesc);

                    int nRet = 0;
                    // The commit happens only once InsertOutpOrderDesc has returned; a failure
                    // there rolls back instead.
                    transaction.Commit();
                    StopSW("OutDocOperationService.ToRegisterService.SaveOrderDesc");

                    return nRet;
                }
                catch (System.Exception ex)
                {
                    transaction.Rollback();

                    AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }

        /// <summary>
        /// Fills clsClinicTypeDict with the price data for strClinicType. The ref lets the rules
        /// fill the caller's object or replace it.
        /// </summary>
        public int GetClinicPriceInfo(string strClinicType, ref TALLEREN.DataModel.IHDTBClinicTypeDict clsClinicTypeDict)
        {
            
            
            ISession session = NHibernateDatabaseFactory.GetISession();


            try
            {
                StartSW();

                OutpToRegisterDAO dao = new OutpToRegisterDAO(session);//挂号业务DAO
                OutpToRegisterRules rules = new OutpToRegisterRules(dao);////挂号业务Rules
                rules.SetValidate(new OutpToRegisterValidate());//设置验证类

                rules.GetClinicPriceInfo(strClinicType,ref clsClinicTypeDict);

                int nRet = 0;
                StopSW("OutDocOperationService.ToRegisterService.GetClinicPriceInfo");

                return nRet;
            }
            catch (System.Exception ex)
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
        /// Joins a visit record and a patient index record into clsPatAndClinicMaster in one rules
        /// call. Neither input is checked for null here; both go straight to the rules.
        /// </summary>
        public int GetClinicMasterState(
            TALLEREN.DataModel.IHDClinicMaster clsClinicMaster,
            TALLEREN.DataModel.IHDPatMasterIndex clsPatMasterIndex,
            ref TALLEREN.DataModel.IHDPatAndClinicMaster clsPatAndClinicMaster)
        {
           
            ISession session = NHibernateDatabaseFactory.GetISession();


            try
            {
                StartSW();

                OutpToRegisterDAO dao = new OutpToRegisterDAO(session);//挂号业务DAO
                OutpToRegisterRules rules = new OutpToRegisterRules(dao);////挂号业务Rules
                rules.SetValidate(new OutpToRegisterValidate());//设置验证类

                rules.GetClinicMasterState(clsClinicMaster,clsPatMasterIndex,ref clsPatAndClinicMaster);

                int nRet = 0;
                StopSW("OutDocOperationService.ToRegisterService.GetClinicMasterState");

                return nRet;
            }
            catch (System.Exception ex)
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
        /// Lists the visit records for one department code into clsClinicMasterList through the
        /// registration rules.
        /// </summary>
        public int GetClinicMasterInfoList(string strDeptCode, ref TALLEREN.DataModel.IHDClinicMasterList clsClinicMasterList)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();


            try
            {
                StartSW();

                OutpToRegisterDAO dao = new OutpToRegisterDAO(session);//挂号业务DAO
                OutpToRegisterRules rules = new OutpToRegisterRules(dao);////挂号业务Rules
                rules.SetValidate(new OutpToRegisterValidate());//设置验证类

                rules.GetClinicMasterInfoList(strDeptCode, ref clsClinicMasterList);

                int nRet = 0;
                StopSW("OutDocOperationService.ToRegisterService.GetClinicMasterInfoList");

                return nRet;
            }

            catch (System.Exception ex)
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
        /// Maps a charge type name to its number through the charge-type dictionary rules, as
        /// GetVisitCode does. nChargeType holds whatever the rules write.
        /// </summary>
        public int GetChargeTypeByName(string strChargeTypeName, ref int nChargeType)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();


            try
            {
                StartSW();

                ChargeTypeDictDAO dao = new ChargeTypeDictDAO(session);
                ChargeTypeDictRules rules = new ChargeTypeDictRules(dao);
                rules.SetValidate(new ChargeTypeDictValidate());

                rules.GetChargeTypeByName(strChargeTypeName, ref nChargeType);

                int nRet = 0;
                StopSW("OutDocOperationService.ToRegisterService.GetChargeTypeByName");

                return nRet;
            }
            catch (System.Exception ex) 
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
        /// Takes no key and asks the rules for the whole clinic type dictionary, returned through
        /// the ref list.
        /// </summary>
        public int GetClinicTypeDict(ref IHDTBClinicTypeDictList clsIHDTBClinicTypeDictList) 
        {
            ISession session = NHibernateDatabaseFactory.GetISession();


            try
            {
                StartSW();

                OutpToRegisterDAO dao = new OutpToRegisterDAO(session);//挂号业务DAO
                OutpToRegisterRules rules = new OutpToRegisterRules(dao);////挂号业务Rules
                rules.SetValidate(new OutpToRegisterValidate());//设置验证类

                // The list variable is passed by ref, so the caller may get back a different list
                // instance from the one it passed in.
                rules.GetClinicTypeDict(ref clsIHDTBClinicTypeDictList);

                int nRet = 0;
                StopSW("OutDocOperationService.ToRegisterService.GetClinicTypeDict");

                return nRet;
            }

            catch (System.Exception ex)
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
