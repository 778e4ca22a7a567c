/*
 * Serves exam and lab order requests by opening an NHibernate session per call, wrapping DAOs
 * bound to that session in rules objects, and handing the data work to them. Query methods turn
 * the rules' row count into a status code: 0 when rows came back, 1 otherwise. Most write methods
 * run all their steps in one transaction and commit only after the last step. New orders are
 * stored as appointments with apply status, and cancelling or replacing an order moves an
 * appointment into the master table when the number is found only there. The two integration
 * methods work on a session the caller supplies and neither commit nor disconnect it.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Configuration;

using NHibernate;
using TALLEREN.IService;
using TALLEREN.DataModel;
using DataDeal;
using DataDeal.IHDSystemInfo;
using DataDeal.IHDDiagTreatAdmin;
using DataDeal.IHDExamInfo;
using DataDeal.IHDOrdersTreat;
using TALLEREN.Service.ActIndex;

namespace TALLEREN.Service
{
    /// <summary>
    /// Holds no instance fields. Each method creates its session, rules and DAOs locally, so calls
    /// share nothing here except the ActServiceAccess.Instance singleton used for activity indexes.
    /// Most methods bracket their work with StartSW and StopSW, but StopSW is reached only on the
    /// success path, so a failed call never records a stop. Each catch logs through AddErrorLog and
    /// then throws a new Exception. Its message is the failing method's TargetSite text, and the
    /// original exception is kept as InnerException.
    /// </summary>
    public class ExamService : IHDWSBase,IExamService
    {
        /// <summary>
        /// Returns master-table exams and pending appointments as one list for the same query
        /// object. clsListPatExam is filled by the master query first, and the appointment rows are
        /// appended after it, so callers see master entries before appointment entries. The
        /// appointment query runs on the same session, so both reads go over one connection before
        /// it is disconnected.
        /// </summary>
        public int GetPatExamList(IHDPatExamQry clsPatExamQry, ref IHDPatExamList clsListPatExam)
        {
            // The session is disconnected in finally rather than closed. Its ADO connection is
            // released on every exit path, normal or exceptional, while the ISession object itself
            // is not disposed here.
            ISession session = NHibernateDatabaseFactory.GetISession();
            // nRet starts at 1 and drops to 0 only when the rules report rows. An empty result is
            // therefore reported as 1 rather than as an exception, and callers must check the code
            // to tell "nothing found" from success.
            int nRet = 1;
            try
            {
                StartSW();
                IHDPatExamRules clsRules = new IHDPatExamRules(new IHDPatExamDAO(session));
                clsRules.SetValidate(new IHDPatExamValidate());

                IHDPatExamAppointListRules clsListRules = new IHDPatExamAppointListRules(new IHDPatExamAppointListDAO(session));
                clsListRules.SetValidate(new IHDPatExamAppointListValidate());
                // The row counts of both queries add up in result; any row turns the returned code
                // into 0.
                int result = clsRules.GetPatExamMasterList(clsPatExamQry, ref clsListPatExam);
                // The appointment rows go into a separate list so they can be restamped before
                // merging. If they were written straight into clsListPatExam, the loop below could
                // not tell them apart from the master rows already there.
                IHDPatExamList clsListPatExamAppoint = new IHDPatExamList();

                result += clsListRules.GetPatExamAppointsList(clsPatExamQry, ref clsListPatExamAppoint);
                // Every appointment row is set to emIHDExamApplyStatus whatever status the query
                // loaded. The caller can then tell a pending application from a master-table exam
                // by its status field alone.
                foreach (IHDPatExam clsPatExam in clsListPatExamAppoint)
                {
                    clsPatExam.eResultStatus = IHDEnumResultStatus.emIHDExamApplyStatus;
                }
                // AddRange appends after the master rows. For example, 3 master rows and 2
                // appointments give the caller 5 entries, the last 2 carrying apply status.
                clsListPatExam.AddRange(clsListPatExamAppoint);
                if (result > 0)
                {
                    nRet = 0;
                }

                StopSW("IHDClinic.IHDWSExam.GetPatExamList");
                return nRet;
            }
            catch (Exception ex)
            {
                AddErrorLog(ex);
                // Wrapping with TargetSite text puts the failing method's signature in the outer
                // message, while the original exception, with its stack trace, stays reachable as
                // InnerException for whoever reads the error.
                throw (new Exception(ex.TargetSite.ToString(), ex));
            }
            finally
            {       
                session.Disconnect();
            }
        }
        #region 代填医生和护士消息中心相关
        /// <summary>
        /// Fills the doctor message list through ExamAppointsRules. The nurse variant below goes
        /// through IHDPatExamAppointListRules instead, so the two lists come from different rules
        /// classes even though they share the query and result types. The return is 0 when the
        /// rules report rows and 1 when none.
        /// </summary>
        public int SearchDoctorMessageInfoList(IHDMessageQry clsIHDMessageQry, ref IHDMessageInfoList clsListMessageInfo)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            int nRet = 1;
            try
            {
                StartSW();
                ExamAppointsRules clsRules = new ExamAppointsRules(new ExamAppointsDAO(session));
                clsRules.SetValidate(new ExamAppointsValidate());
                int result = clsRules.SearchDoctorMessageInfoList(clsIHDMessageQry, ref clsListMessageInfo);     
                if (result > 0)
                {
                    nRet = 0;
                }
                StopSW("IHDClinic.IHDWSExam.SearchDoctorMessageInfoList");
                return nRet;
            }
            catch (Exception ex)
            {
                AddErrorLog(ex);
                throw (new Exception(ex.TargetSite.ToString(), ex));
            }
            finally
            {

                session.Disconnect();
            }
        }
        /// <summary>
        /// Nurse counterpart of the method above: same query type, same result list type and same
        /// 0/1 return code. The rows come from the appointment-list rules rather than from
        /// ExamAppointsRules.
        /// </summary>
        public int SearchNurseMessageInfoList(IHDMessageQry clsIHDMessageQry, ref IHDMessageInfoList clsListMessageInfo)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            int nRet = 1;
            try
            {
                StartSW();
                IHDPatExamAppointListRules clsRules = new IHDPatExamAppointListRules(new IHDPatExamAppointListDAO(session));
                clsRules.SetValidate(new IHDPatExamAppointListValidate());
                int result = clsRules.SearchNurseMessageInfoList(clsIHDMessageQry, ref clsListMessageInfo);
                if (result > 0)
                {
                    nRet = 0;
                }
                StopSW("IHDClinic.IHDWSExam.SearchNurseMessageInfoList");
                return nRet;
            }
            catch (Exception ex)
            {
                AddErrorLog(ex);
                throw (new Exception(ex.TargetSite.ToString(), ex));
            }
            finally
            {

                session.Disconnect();
            }
        }
        #endregion
        /// <summary>
        /// Saves a new exam order in one transaction. The header goes to the appointment store,
        /// then each exam item, then the bill rows if configured, then the activity index. Commit
        /// comes only after all of these, so an exception from any step, including the activity
        /// index write, rolls back every row written before it. Success returns 0; failures surface
        /// only as exceptions, never as a nonzero code.
        /// </summary>
        public int InsertPatExamOrder(IHDPatExamOrder clsPatExamOrder, IHDActIndexTempList clsListActIndexTemp, ref IHDActIndexInfoList clsListActIndex)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            // The using block disposes the transaction after Commit or Rollback. The finally that
            // disconnects the session sits inside it, so the session is disconnected before the
            // transaction object is disposed.
            using (ITransaction transaction = session.BeginTransaction())
            {
                try
                {
                    StartSW();
                    int nRet= 1;
                     ExamAppointsRules clsRules = new ExamAppointsRules(new ExamAppointsDAO(session));
                        clsRules.SetValidate(new ExamAppointsValidate());

                        // The header is copied field by field from the order into a master entity.
                        // Unlike CopyAppointToMaster, this copy includes strInpNo, the patient ID
                        // inside clsPatBasicInfo and strTreatProcess. The status is fixed to
                        // emIHDExamApplyStatus whatever the order carried, and strPhoneNumber on
                        // the order lands in strPhoneNumberHome on the patient info.
                        IHDPatExamMaster lsPatExamMaster = new IHDPatExamMaster();
                        lsPatExamMaster.chLocalIDClass = clsPatExamOrder.chLocalIDClass;
                        lsPatExamMaster.clsPatBasicInfo.dtDateOfBirth = clsPatExamOrder.dtDateOfBirth;
                        lsPatExamMaster.clsPatBasicInfo.strBirthPlace = clsPatExamOrder.strBirthPlace;
                        lsPatExamMaster.clsPatBasicInfo.strChargeType = clsPatExamOrder.strChargeType;
                        lsPatExamMaster.clsPatBasicInfo.strIdentity = clsPatExamOrder.strIdentity;
                        lsPatExamMaster.clsPatBasicInfo.strInpNo = clsPatExamOrder.strInpNo;
                        lsPatExamMaster.clsPatBasicInfo.strMailingAddress = clsPatExamOrder.strMailingAddress;
                        lsPatExamMaster.clsPatBasicInfo.strName = clsPatExamOrder.strName;
                        lsPatExamMaster.clsPatBasicInfo.strNamePhonetic = clsPatExamOrder.strNamePhonetic;
                        lsPatExamMaster.clsPatBasicInfo.strPatientID = clsPatExamOrder.strPatientID;
                        lsPatExamMaster.clsPatBasicInfo.strPhoneNumberHome = clsPatExamOrder.strPhoneNumber;
                        lsPatExamMaster.clsPatBasicInfo.strSex = clsPatExamOrder.strSex;
                        lsPatExamMaster.clsPatBasicInfo.strZipCode = clsPatExamOrder.strZipCode;
                        lsPatExamMaster.dCharges = clsPatExamOrder.dCharges;
                        lsPatExamMaster.dCosts = clsPatExamOrder.dCosts;
                        lsPatExamMaster.dtReqDateTime = clsPatExamOrder.dtReqDateTime;
                        lsPatExamMaster.dtScheduledDate = clsPatExamOrder.dtScheduledDate;
                        lsPatExamMaster.dtVisitDate = clsPatExamOrder.dtVisitDate;
                        lsPatExamMaster.eExamMode = clsPatExamOrder.eExamMode;
                        lsPatExamMaster.ePriorityIndicator = clsPatExamOrder.ePriorityIndicator;
                        lsPatExamMaster.eResultStatus = IHDEnumResultStatus.emIHDExamApplyStatus;
                        lsPatExamMaster.nVisitID = clsPatExamOrder.nVisitID;
                        lsPatExamMaster.nVisitNo = clsPatExamOrder.nVisitNo;
                        lsPatExamMaster.strClinDiag = clsPatExamOrder.strClinDiag;
                        lsPatExamMaster.strClinSymp = clsPatExamOrder.strClinSymp;
                        lsPatExamMaster.strExamClass = clsPatExamOrder.strExamClass;
                        lsPatExamMaster.strExamGroup = clsPatExamOrder.strExamGroup;
                        lsPatExamMaster.strExamNo = clsPatExamOrder.strExamNo;
                        lsPatExamMaster.strExamReason = clsPatExamOrder.strExamReason;
                        lsPatExamMaster.strExamSubClass = clsPatExamOrder.strExamSubClass;
                        lsPatExamMaster.strNotice = clsPatExamOrder.strNotice;
                        lsPatExamMaster.strPatientID = clsPatExamOrder.strPatientID;
                        lsPatExamMaster.strPatientLocalID = clsPatExamOrder.strPatientLocalID;
                        lsPatExamMaster.ePatientSource=clsPatExamOrder.ePatientSource;
                        lsPatExamMaster.strPerformedBy = clsPatExamOrder.strPerformedBy;
                        lsPatExamMaster.strPhysSign = clsPatExamOrder.strPhysSign;
                        lsPatExamMaster.strRelevantDiag = clsPatExamOrder.strRelevantDiag;
                        lsPatExamMaster.strRelevantLabTest = clsPatExamOrder.strRelevantLabTest;
                        lsPatExamMaster.strReqDept = clsPatExamOrder.strReqDept;
                        lsPatExamMaster.strReqMemo = clsPatExamOrder.strReqMemo;
                        lsPatExamMaster.strReqPhysician = clsPatExamOrder.strReqPhysician;
                        lsPatExamMaster.strTreatProcess= clsPatExamOrder.strTreatProcess;
                        lsPatExamMaster.strFacility = clsPatExamOrder.strFacility;



                        // Although it is built as an IHDPatExamMaster, the header goes in through
                        // InsertPatExamAppoints. A freshly saved order therefore lives in the
                        // appointment store until a cancel or an update moves it into the master
                        // table.
                        clsRules.InsertPatExamAppoints(lsPatExamMaster);
                        ExamItemsRules clsExamItemRules = new ExamItemsRules(new ExamItemsDAO(session));
                        clsExamItemRules.SetValidate(new ExamItemsValidate());
                        // The items are inserted exactly as received; no field on them is set from
                        // the header here. An empty item list saves a header with no items, and
                        // the bill step below then writes nothing.
                        foreach (IHDPatExamItem peItem in clsPatExamOrder.clsListExamItem)
                        {
                             clsExamItemRules.InsertPatExamItem(peItem);
                        }
                        // Bill rows are written only when the appSettings value is exactly the
                        // string "1". A missing key yields null, and any other value, such as
                        // "true", also skips them. Passing session keeps the bill inserts inside
                        // this method's transaction, so they roll back with the order.
                        if (ConfigurationManager.AppSettings["ISInsertExamBillItems"] == "1") InsertIntoExamBillItems(session, clsPatExamOrder);
                        //----写记录活动索引表
                        ActServiceAccess.Instance.WriteActIndex(clsListActIndexTemp);
             

                    nRet = 0;
                    transaction.Commit();
                    StopSW("IHDClinic.IHDWSExam.InsertPatExamOrder");
                    return nRet;
                }
                catch (Exception ex)
                {
                    // Rollback comes before logging, so the database changes are undone even if
                    // AddErrorLog itself throws.
                    transaction.Rollback();
                    AddErrorLog(ex);
                    throw (new Exception(ex.TargetSite.ToString(), ex));
                }
                finally
                {
                    session.Disconnect();
                }
            }
        }
        /// <summary>
        /// 在检查检验收费项目明细表中插入一条新记录
        /// </summary>
        /// <param name="clsPatExamOrder">检查检验申请单实体类</param>
        /// <returns></returns>
        public int InsertIntoExamBillItems(IHDPatExamOrder clsPatExamOrder)
        {            
            ISession session = NHibernateDatabaseFactory.GetISession();
            int nRet = 0;
            // The Count check only guards the setup of the rules objects. With zero items the loop
            // would do nothing anyway, and the method returns 0 either way.
            if (clsPatExamOrder.clsListExamItem.Count > 0)
            {
                IHDExamBillItemsListRules clsBillItemsListRules = new IHDExamBillItemsListRules(new IHDExamBillItemsListDAO(session));
                clsBillItemsListRules.SetValidate(new IHDExamBillItemsListValidate());

                ExamBillItemsRules clsBillItemsRules = new ExamBillItemsRules(new ExamBillItemsDAO(session));
                clsBillItemsRules.SetValidate(new ExamBillItemsValidate());
                foreach (IHDPatExamItem peItem in clsPatExamOrder.clsListExamItem)
                {
                    // A fresh list for each exam item keeps rows found for an earlier item from
                    // being stamped and inserted a second time.
                    IHDExamBillItemsList clsListBillItems = new IHDExamBillItemsList();
                    clsBillItemsListRules.SearchPatExamBillItemsByItemCode(peItem.strExamItemCode,ref clsListBillItems);
                    foreach(IHDExamBillItems clsBillItems in clsListBillItems)
                    {                        
                        // Each row found by item code is stamped with this order's exam number,
                        // the current item's number, and the patient and visit before it is
                        // inserted. Every matching row becomes one new bill row.
                        clsBillItems.strExamNo=clsPatExamOrder.strExamNo;
                        clsBillItems.nExamItemNo=peItem.nExamItemNo;
                        clsBillItems.strPatientID=clsPatExamOrder.strPatientID;
                        clsBillItems.nVisitID = clsPatExamOrder.nVisitID;
                        clsBillItems.strOrderedBy= clsPatExamOrder.strReqDept;//开单科室；
                        //首次的科室
                        clsBillItems.strPerformedBy = clsPatExamOrder.strPerformedBy;//执行科室；
                        //待定的科室
                        clsBillItems.dCharges = clsBillItems.dCosts.GetValueOrDefault() * clsBillItems.dAmount.GetValueOrDefault();//计费金额；
                        //计费金额=单价×数量
                        clsBillItems.dtBillDateTime = clsPatExamOrder.dtReqDateTime;//计费日期；
                        //检查/检验申请日期lsPatExamOrder.dtReqDateTime
                        clsBillItems.nVerifiedIndicator = 0;//核实标志 0--未核实 1--核实

                        // dCosts is overwritten only after dCharges has been computed from it;
                        // swapping the two lines would multiply the quantity in twice for
                        // dCharges. With dCosts 12.5 and dAmount 2, both become 25. A null dCosts
                        // or dAmount counts as 0, giving 0.
                        clsBillItems.dCosts = clsBillItems.dCosts.GetValueOrDefault() * clsBillItems.dAmount.GetValueOrDefault();                        
                        //价格 =单价*数量                        
                        clsBillItemsRules.InsertExamBillItems(clsBillItems);
                        // nRet counts inserted bill rows, not exam items. An order with 2 items
                        // that match 3 and 1 bill rows returns 4.
                        nRet++;
                    }                    
                }                
            }
            return nRet;
        }
        /// <summary>
        /// Does the same stamping as the method above, but on the caller's session, so its inserts
        /// join whatever transaction the caller has open. InsertPatExamOrder, SaveOutpExamOrder,
        /// SaveInpExamOrder and SaveInpExamOrderForIntegration all call this form.
        /// </summary>
        public int InsertIntoExamBillItems(ISession session, IHDPatExamOrder clsPatExamOrder)
        {
            int nRet = 0;
            if (clsPatExamOrder.clsListExamItem.Count > 0)
            {
                IHDExamBillItemsListRules clsBillItemsListRules = new IHDExamBillItemsListRules(new IHDExamBillItemsListDAO(session));
                clsBillItemsListRules.SetValidate(new IHDExamBillItemsListValidate());

                ExamBillItemsRules clsBillItemsRules = new ExamBillItemsRules(new ExamBillItemsDAO(session));
                clsBillItemsRules.SetValidate(new ExamBillItemsValidate());
                foreach (IHDPatExamItem peItem in clsPatExamOrder.clsListExamItem)
                {
                    IHDExamBillItemsList clsListBillItems = new IHDExamBillItemsList();
                    clsBillItemsListRules.SearchPatExamBillItemsByItemCode(peItem.strExamItemCode, ref clsListBillItems);
                    foreach (IHDExamBillItems clsBillItems in clsListBillItems)
                    {
                        clsBillItems.strExamNo = clsPatExamOrder.strExamNo;
                        clsBillItems.nExamItemNo = peItem.nExamItemNo;
                        clsBillItems.strPatientID = clsPatExamOrder.strPatientID;
                        clsBillItems.nVisitID = clsPatExamOrder.nVisitID;
                        clsBillItems.strOrderedBy = clsPatExamOrder.strReqDept;//开单科室；
                        //首次的科室
                        clsBillItems.strPerformedBy = clsPatExamOrder.strPerformedBy;//执行科室；
                        //待定的科室
                        clsBillItems.dCharges = clsBillItems.dCosts.GetValueOrDefault() * clsBillItems.dAmount.GetValueOrDefault();//计费金额；
                        //计费金额=单价×数量
                        clsBillItems.dtBillDateTime = clsPatExamOrder.dtReqDateTime;//计费日期；
                        //检查/检验申请日期lsPatExamOrder.dtReqDateTime
                        clsBillItems.nVerifiedIndicator = 0;//核实标志 0--未核实 1--核实

                        // The same order rule holds here: dCharges is taken from the unit cost
                        // before dCosts is replaced by the product.
                        clsBillItems.dCosts = clsBillItems.dCosts.GetValueOrDefault() * clsBillItems.dAmount.GetValueOrDefault();
                        //价格 =单价*数量                        
                        clsBillItemsRules.InsertExamBillItems(clsBillItems);
                        nRet++;
                    }
                }
            }
            return nRet;
        }
        #region 收费系统接口

        /// <summary>
        /// 通过项目代码检索与其相关的检查检验收费项目
        /// 一个检验检查项目会有两个或者两个以上的检查费用项目，此函数对所有相关的费用项目进行遍历
        /// </summary>
        /// <param name="strExamItemCode">检查项目代码</param>
        /// <param name="dCosts">返回的费用</param>
        /// <returns></returns>
        public int GetExamBillItemsCostsByItemCode(string strExamItemCode, ref double? dCosts)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            int nRet = 1;
            try
            {
                StartSW();
                IHDExamBillItemsListRules clsBillItemsListRules = new IHDExamBillItemsListRules(new IHDExamBillItemsListDAO(session));
                clsBillItemsListRules.SetValidate(new IHDExamBillItemsListValidate());
                int result = clsBillItemsListRules.GetExamBillItemsCostsByItemCode(strExamItemCode, ref dCosts);
                if (result > 0)
                {
                    nRet = 0;
                }

                StopSW("IHDClinic.IHDWSExam.GetExamBillItemsCostsByItemCode");
                return nRet;
            }
            catch (Exception ex)
            {
                AddErrorLog(ex);
                throw (new Exception(ex.TargetSite.ToString(), ex));
            }
            finally
            {

                session.Disconnect();
            }
        }

        #endregion

        /// <summary>
        /// 检查检验预约申请单移入检查主表时的字段：不同于新建申请单，strInpNo、clsPatBasicInfo.strPatientID 和 strTreatProcess 不复制
        /// </summary>
        private void CopyAppointToMaster(IHDPatExamOrder clsAppoint, IHDPatExamMaster clsPatExamMaster)
        {
            clsPatExamMaster.chLocalIDClass = clsAppoint.chLocalIDClass;
            clsPatExamMaster.clsPatBasicInfo.dtDateOfBirth = clsAppoint.dtDateOfBirth;
            clsPatExamMaster.clsPatBasicInfo.strBirthPlace = clsAppoint.strBirthPlace;
            clsPatExamMaster.clsPatBasicInfo.strChargeType = clsAppoint.strChargeType;
            clsPatExamMaster.clsPatBasicInfo.strIdentity = clsAppoint.strIdentity;
            clsPatExamMaster.clsPatBasicInfo.strMailingAddress = clsAppoint.strMailingAddress;
            clsPatExamMaster.clsPatBasicInfo.strName = clsAppoint.strName;
            clsPatExamMaster.clsPatBasicInfo.strNamePhonetic = clsAppoint.strNamePhonetic;
            clsPatExamMaster.clsPatBasicInfo.strPhoneNumberHome = clsAppoint.strPhoneNumber;
            clsPatExamMaster.clsPatBasicInfo.strSex = clsAppoint.strSex;
            clsPatExamMaster.clsPatBasicInfo.strZipCode = clsAppoint.strZipCode;
            clsPatExamMaster.dCharges = clsAppoint.dCharges;
            clsPatExamMaster.dCosts = clsAppoint.dCosts;
            clsPatExamMaster.dtReqDateTime = clsAppoint.dtReqDateTime;
            clsPatExamMaster.dtScheduledDate = clsAppoint.dtScheduledDate;
            clsPatExamMaster.dtVisitDate = clsAppoint.dtVisitDate;
            clsPatExamMaster.eExamMode = clsAppoint.eExamMode;
            clsPatExamMaster.ePriorityIndicator = clsAppoint.ePriorityIndicator;
            // The moved row is stored with emIHDExamStatus, not the emIHDCancellation a master row gets.
            clsPatExamMaster.eResultStatus = IHDEnumResultStatus.emIHDExamStatus;
            clsPatExamMaster.nVisitID = clsAppoint.nVisitID;
            clsPatExamMaster.nVisitNo = clsAppoint.nVisitNo;
            clsPatExamMaster.strClinDiag = clsAppoint.strClinDiag;
            clsPatExamMaster.strClinSymp = clsAppoint.strClinSymp;
            clsPatExamMaster.strExamClass = clsAppoint.strExamClass;
            clsPatExamMaster.strExamGroup = clsAppoint.strExamGroup;
            clsPatExamMaster.strExamNo = clsAppoint.strExamNo;
            clsPatExamMaster.strExamReason = clsAppoint.strExamReason;
            clsPatExamMaster.strExamSubClass = clsAppoint.strExamSubClass;
            clsPatExamMaster.strNotice = clsAppoint.strNotice;
            clsPatExamMaster.strPatientID = clsAppoint.strPatientID;
            clsPatExamMaster.strPatientLocalID = clsAppoint.strPatientLocalID;
            clsPatExamMaster.ePatientSource = clsAppoint.ePatientSource;
            clsPatExamMaster.strPerformedBy = clsAppoint.strPerformedBy;
            clsPatExamMaster.strPhysSign = clsAppoint.strPhysSign;
            clsPatExamMaster.strRelevantDiag = clsAppoint.strRelevantDiag;
            clsPatExamMaster.strRelevantLabTest = clsAppoint.strRelevantLabTest;
            clsPatExamMaster.strReqDept = clsAppoint.strReqDept;
            clsPatExamMaster.strReqMemo = clsAppoint.strReqMemo;
            clsPatExamMaster.strReqPhysician = clsAppoint.strReqPhysician;
            clsPatExamMaster.strFacility = clsAppoint.strFacility;
        }

        /// <summary>
        /// 作废检查检验申请单
        /// </summary>
        /// <param name="strExamNo">检查检验申请单号</param>
        /// <returns>-1--失败 0--成功 1-- 没有检索到检查检验申请单可取消</returns>
        public int CancelPatExamOrder(string strExamNo, IHDActIndexTempList clsListActIndexTemp, ref IHDActIndexInfoList clsListActIndex)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction transaction = session.BeginTransaction())
            {
                try
                {
                    StartSW();
                    int nRet = 0;
                    ExamMasterRules examMasterRules = new ExamMasterRules(new ExamMasterDAO(session));
                    examMasterRules.SetValidate(new ExamMasterValidate());

                    IHDPatExamMaster lsPatExamMaster = new IHDPatExamMaster();
                    // n is the number of master rows updated. 0 means no master row carries this
                    // number, and that is what sends the call to the appointment lookup.
                    int n = examMasterRules.UpdateExamOrderStatusByExamNo(strExamNo, IHDEnumResultStatus.emIHDCancellation);
                    //如果没有通过检查申请单号查得任何记录，则将检查检验预约申请单置成无效
                    if (n == 0)//更新失败
                    {
                        #region 删除检查检验预约申请单
                        IHDPatExamOrder lsPatExamOrder = new IHDPatExamOrder();
                        ExamAppointsRules appointRules = new ExamAppointsRules(new ExamAppointsDAO(session));
                        appointRules.SetValidate(new ExamAppointsValidate());
                        // GetAppointInfoByExamNo returns a count. 0 means no appointment has the
                        // number either, and then nothing is moved or deleted.
                        int result = appointRules.GetAppointInfoByExamNo(strExamNo, ref lsPatExamOrder);
                        if (result == 0)
                        {
                            nRet = 1;
                        }
                        else
                        {
                            // The appointment is moved into the master table so the cancelled
                            // order keeps a record there.
                            CopyAppointToMaster(lsPatExamOrder, lsPatExamMaster);
                            examMasterRules.InsertPatExamMaster(lsPatExamMaster);//删除检查记录，先插入到检查总表中

                            // Deleting only after the master insert has succeeded, inside the same
                            // transaction, means a failed insert rolls back with the appointment
                            // still intact.
                            appointRules.DeletePatExamAppoint(strExamNo);

                        #endregion
                        }
                    }
                    else
                    {
                        //查询被修改后的检查申请单,用于写日志
                        examMasterRules.GetPatExamMaster(strExamNo, ref lsPatExamMaster);
                    }

                    ActServiceAccess.Instance.WriteActIndex(clsListActIndexTemp);

                    nRet = 0;

                    transaction.Commit();


                    StopSW("IHDClinic.IHDWSExam.CancelPatExamOrder");
                    return nRet;
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    AddErrorLog(ex);
                    throw (new Exception(ex.TargetSite.ToString(), ex));
                }
                finally
                {

                    session.Disconnect();
                }
            }
        }

        /// <summary>
        /// 作废检查检验申请单-供三级手术系统集成服务调用
        /// </summary>
        /// <param name="strExamNo">检查检验申请单号</param>
        /// <returns>-1--失败 0--成功 1-- 没有检索到检查检验申请单可取消</returns>
        public int CancelPatExamOrderForIntegration(ISession session,string strExamNo, IHDActIndexTempList clsListActIndexTemp, ref IHDActIndexInfoList clsListActIndex)
        {
            try
            {
                StartSW();
                int nRet = 0;
                ExamMasterRules examMasterRules = new ExamMasterRules(new ExamMasterDAO(session));
                examMasterRules.SetValidate(new ExamMasterValidate());

                IHDPatExamMaster lsPatExamMaster = new IHDPatExamMaster();
                int n = examMasterRules.UpdateExamOrderStatusByExamNo(strExamNo, IHDEnumResultStatus.emIHDExamStatus);
                //如果没有通过检查申请单号查得任何记录，则将检查检验预约申请单置成无效
                if (n == 0)//更新失败
                {
                    #region 删除检查检验预约申请单
                    IHDPatExamOrder lsPatExamOrder = new IHDPatExamOrder();
                    ExamAppointsRules appointRules = new ExamAppointsRules(new ExamAppointsDAO(session));
                    appointRules.SetValidate(new ExamAppointsValidate());
                    int result = appointRules.GetAppointInfoByExamNo(strExamNo, ref lsPatExamOrder);
                    if (result == 0)
                    {
                        nRet = 1;
                    }
                    else
                    {
                        CopyAppointToMaster(lsPatExamOrder, lsPatExamMaster);
                        examMasterRules.InsertPatExamMaster(lsPatExamMaster);//删除检查记录，先插入到检查总表中

                        appointRules.DeletePatExamAppoint(strExamNo);

                    #endregion
                    }
                }
                else
                {
                    //查询被修改后的检查申请单,用于写日志
                    examMasterRules.GetPatExamMaster(strExamNo, ref lsPatExamMaster);
                }
                ActServiceAccess.Instance.WriteActIndex(clsListActIndexTemp);
                StopSW("IHDClinic.IHDWSExam.CancelPatExamOrder");
                return nRet;
            }
            catch (Exception ex)
            {
                // There is no rollback here. The exception goes back to the caller, which owns the
                // session and any transaction on it.
                AddErrorLog(ex);
                throw (new Exception(ex.TargetSite.ToString(), ex));
            }
        }

        /// <summary>
        /// 查询PatExamAppoint表，返回IHDPatExam集
        /// </summary>
        /// <param name="nPageIndex">显示页的索引号 0--第1页 1--第2页</param>
        /// <param name="nPageSize">每页记录数</param>
        /// <param name="nRecordCount">记录总数</param>
        /// <param name="nPageCount">分页数</param>
        /// <param name="clsExamAppointQry">指定检索条件</param>
        /// <param name="clsListPatExamAppoint">返回的IHDPatExamAppoint集</param>
        /// <returns></returns>
        public int SearchPatExamAppoint(int nPageIndex, int nPageSize, int nRecordCount, ref int nPageCount, IHDPatExamAppointQry clsExamAppointQry, ref IHDPatExamAppointList clsListPatExamAppoint)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            int nRet = 1;
            try
            {
                StartSW();
                IHDPatExamAppointListRules clsRules = new IHDPatExamAppointListRules(new IHDPatExamAppointListDAO(session));
                clsRules.SetValidate(new IHDPatExamAppointListValidate());

                int result;
                //(默认)显示第1页
                if (nPageIndex == 0)
                {
                    // On the first page nPageCount is never assigned, so it keeps whatever value
                    // the caller passed in.
                    result = clsRules.SearchPatExamAppoint(clsExamAppointQry, ref clsListPatExamAppoint);

                    #region 如果查询条件筛选里有申请状态条件

                    // A null or empty status list means no filter and takes the else branch, which
                    // always adds appointments. A non-empty list adds them only if
                    // emIHDExamApplyStatus is one of its entries.
                    if (clsExamAppointQry.eListResultStatus != null && clsExamAppointQry.eListResultStatus.Count>0)
                    {
                        // The loop does not stop at the first match. A filter naming
                        // emIHDExamApplyStatus twice runs the appointment query twice and appends
                        // the same appointments twice.
                        foreach(IHDEnumResultStatus ers in clsExamAppointQry.eListResultStatus)
                        {
                            if(IHDEnumResultStatus.emIHDExamApplyStatus==ers)//且包含申请单
                            {

                                IHDPatExamAppointList lePatExamAppointList = new IHDPatExamAppointList();
                                result += clsRules.SearchAppoints(clsExamAppointQry, ref lePatExamAppointList);
                                foreach (IHDPatExamAppoint appoint in lePatExamAppointList)
                                {
                                    // Appointment rows carry their status in eReultStatus. Setting
                                    // it here is what makes them show as applications in the
                                    // merged list.
                                    appoint.eReultStatus = IHDEnumResultStatus.emIHDExamApplyStatus;
                                }
                                clsListPatExamAppoint.AddRange(lePatExamAppointList);
                            }
                        }
                    }
                    else//无条件时
                    {


                        IHDPatExamAppointList lePatExamAppointList = new IHDPatExamAppointList();
                        result += clsRules.SearchAppoints(clsExamAppointQry, ref lePatExamAppointList);
                        foreach (IHDPatExamAppoint appoint in lePatExamAppointList)
                        {
                            appoint.eReultStatus = IHDEnumResultStatus.emIHDExamApplyStatus;
                        }
                        clsListPatExamAppoint.AddRange(lePatExamAppointList);
                    }
                    #endregion

                }
                else//显示非起始页
                {
                    result = clsRules.SearchPatExamAppoint(nPageIndex, nPageSize, nRecordCount, ref nPageCount, clsExamAppointQry, ref clsListPatExamAppoint);
                    if (clsExamAppointQry.eListResultStatus != null && clsExamAppointQry.eListResultStatus.Count>0)
                    {
                        foreach (IHDEnumResultStatus ers in clsExamAppointQry.eListResultStatus)
                        {
                            if (IHDEnumResultStatus.emIHDExamApplyStatus==ers)//且包含申请单
                            {

                                IHDPatExamAppointList lePatExamAppointList = new IHDPatExamAppointList();
                                // nAppointPageCount starts at 0 so it has a definite value for the
                                // ref call, and it keeps the appointment page count apart from the
                                // master count until the two are added.
                                int nAppointPageCount = 0;
                                result += clsRules.SearchAppoints(nPageIndex, nPageSize, nRecordCount, ref nAppointPageCount, clsExamAppointQry, ref lePatExamAppointList);
                                foreach (IHDPatExamAppoint appoint in lePatExamAppointList)
                                {
                                    appoint.eReultStatus = IHDEnumResultStatus.emIHDExamApplyStatus;
                                }
                                clsListPatExamAppoint.AddRange(lePatExamAppointList);
                                // The page counts of the two sources are added, so 3 master pages
                                // plus 2 appointment pages gives nPageCount 5. Both queries
                                // receive the same nPageIndex and nPageSize, so one returned page
                                // can hold rows from both sources.
                                nPageCount += nAppointPageCount;
                            }
                        }
                    }
                    else
                    {


                        IHDPatExamAppointList lePatExamAppointList = new IHDPatExamAppointList();
                        int nAppointPageCount = 0;
                        result += clsRules.SearchAppoints(nPageIndex, nPageSize, nRecordCount, ref nAppointPageCount, clsExamAppointQry, ref lePatExamAppointList);
                        foreach (IHDPatExamAppoint appoint in lePatExamAppointList)
                        {
                            appoint.eReultStatus = IHDEnumResultStatus.emIHDExamApplyStatus;
                        }
                        clsListPatExamAppoint.AddRange(lePatExamAppointList);
                        nPageCount += nAppointPageCount;
                    }
                }

                if (result > 0)
                {
                    nRet = 0;
                }

                StopSW("IHDClinic.IHDWSExam.SearchPatExamAppoint");
                return nRet;
            }
            catch (Exception ex)
            {
                AddErrorLog(ex);
                throw (new Exception(ex.TargetSite.ToString(), ex));
            }
            finally
            {

                session.Disconnect();
            }
        }

        /// <summary>
        /// 取检查申请单的申请序号戒取得新的申请序号
        /// </summary>
        /// <param name="strExamNo">要返回的申请序号</param>
        /// <returns></returns>
        public int FetchNewExamNo(ref string strExamNo)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            int nRet;
            try
            {
                StartSW();              
                IHDPatExamRules clsRules = new IHDPatExamRules(new IHDPatExamDAO(session));
                clsRules.SetValidate(new IHDPatExamValidate());
                clsRules.FetchNewExamNo(ref strExamNo);

                nRet = 0;
                StopSW("IHDClinic.IHDWSExam.FetchNewExamNo");
                return nRet;
            }
            catch (Exception ex)
            {
                AddErrorLog(ex);
                throw (new Exception(ex.TargetSite.ToString(), ex));
            }
            finally
            {

                session.Disconnect();
            }
        }   

        /// <summary>
        /// 取得检查检验申请单的状态
        /// </summary>
        /// <param name="strExamNo"></param>
        /// <param name="eResultStatus"></param>
        /// <returns></returns>
        public int GetExamOrderStatus(string strExamNo, ref IHDEnumResultStatus? eResultStatus)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            int nRet = 1;
            try
            {
                StartSW();
                IHDPatExamAppointListRules clsRules = new IHDPatExamAppointListRules(new IHDPatExamAppointListDAO(session));
                clsRules.SetValidate(new IHDPatExamAppointListValidate());
                int result = clsRules.GetExamOrderStatus(strExamNo, ref eResultStatus);
                if (result > 0)
                {
                    nRet = 0;
                }
                else
                {
                    ExamAppointsRules appointRules = new ExamAppointsRules(new ExamAppointsDAO(session));
                    appointRules.SetValidate(new ExamAppointsValidate());
                    result = appointRules.ExistExamAppoint(strExamNo);
                    if (result > 0)
                    {
                        eResultStatus = IHDEnumResultStatus.emIHDExamApplyStatus;
                        nRet = 0;
                    }
                }
                StopSW("IHDClinic.IHDWSExam.GetExamOrderStatus");
                return nRet;
            }
            catch (Exception ex)
            {
                AddErrorLog(ex);
                throw (new Exception(ex.TargetSite.ToString(), ex));
            }
            finally
            {       
                session.Disconnect();
            }
        }

        /// <summary>
        /// 1.将旧检查申请单的状态置为检查申请已取消（将检查检验审核结果附加在旧检查检验申请单上）
        /// 2.将指定检查检验申请单数据更新或插入到检查主表和检查项目表上
        /// </summary>
        /// <param name="strOldExamNo">旧检查检验申请单号</param>
        /// <param name="clsPatExamOrder">指定检查检验申请单（包含检查检验申请单总表及检查检验申请单项目表上的数据）</param>
        /// <returns></returns>
        public int UpdatePatExamOrder(string strOldExamNo, IHDPatExamOrder clsPatExamOrder)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction transaction = session.BeginTransaction())
            {
                try
                {
                    StartSW();
                    int nRet = 0;

                    IHDPatExamMaster lsPatExamMaster = new IHDPatExamMaster();

                    ExamMasterRules examMasterRules = new ExamMasterRules(new ExamMasterDAO(session));
                    examMasterRules.SetValidate(new ExamMasterValidate());
                    //先将旧申请单置为无效，并将审核结果(旧附加给检查检验申请附加给新申请单)返回
                    int result = examMasterRules.UpdateExamOrderStatusByExamNo(strOldExamNo, IHDEnumResultStatus.emIHDCancellation);
                    if (result == 0)//如果旧申请单不是来自检查检验预约申请，则选旧检查检验主表中查询到旧检查检验申请单
                    {
                        #region 旧申请单来自预约申请
                        IHDPatExamOrder lsPatExamOrder = new IHDPatExamOrder();

                        ExamAppointsRules appointRules = new ExamAppointsRules(new ExamAppointsDAO(session));
                        appointRules.SetValidate(new ExamAppointsValidate());
                        int n = appointRules.GetAppointInfoByExamNo(strOldExamNo, ref lsPatExamOrder);

                        if (n == 0)
                        {
                            nRet = 1;
                        }
                        else
                        {
                            // The retiring copy is the old appointment, under the old number.
                            CopyAppointToMaster(lsPatExamOrder, lsPatExamMaster);
                            examMasterRules.InsertPatExamMaster(lsPatExamMaster);
                            appointRules.DeletePatExamAppoint(strOldExamNo);

                        }
                        #endregion
                    }
                    else//旧申请单来自检查主表
                    {
                        examMasterRules.GetPatExamMaster(strOldExamNo, ref lsPatExamMaster);
                    }

                    //新建新申请单到检查主表
                    lsPatExamMaster = new IHDPatExamMaster();
                    // lsPatExamMaster was just replaced by a new instance because it may hold the
                    // old order's row or the moved appointment. Reusing it would carry the old
                    // order's values into every field this copy does not assign.
                    lsPatExamMaster.chLocalIDClass = clsPatExamOrder.chLocalIDClass;
                    lsPatExamMaster.clsPatBasicInfo.dtDateOfBirth = clsPatExamOrder.dtDateOfBirth;
                    lsPatExamMaster.clsPatBasicInfo.strBirthPlace = clsPatExamOrder.strBirthPlace;
                    lsPatExamMaster.clsPatBasicInfo.strChargeType = clsPatExamOrder.strChargeType;
                    lsPatExamMaster.clsPatBasicInfo.strIdentity = clsPatExamOrder.strIdentity;
                    lsPatExamMaster.clsPatBasicInfo.strInpNo = clsPatExamOrder.strInpNo;
                    lsPatExamMaster.clsPatBasicInfo.strMailingAddress = clsPatExamOrder.strMailingAddress;
                    lsPatExamMaster.clsPatBasicInfo.strName = clsPatExamOrder.strName;
                    lsPatExamMaster.clsPatBasicInfo.strNamePhonetic = clsPatExamOrder.strNamePhonetic;
                    lsPatExamMaster.clsPatBasicInfo.strPatientID = clsPatExamOrder.strPatientID;
                    lsPatExamMaster.clsPatBasicInfo.strPhoneNumberHome = clsPatExamOrder.strPhoneNumber;
                    lsPatExamMaster.clsPatBasicInfo.strSex = clsPatExamOrder.strSex;
                    lsPatExamMaster.clsPatBasicInfo.strZipCode = clsPatExamOrder.strZipCode;
                    lsPatExamMaster.dCharges = clsPatExamOrder.dCharges;
                    lsPatExamMaster.dCosts = clsPatExamOrder.dCosts;
                    lsPatExamMaster.dtReqDateTime = clsPatExamOrder.dtReqDateTime;
                    lsPatExamMaster.dtScheduledDate = clsPatExamOrder.dtScheduledDate;
                    lsPatExamMaster.dtVisitDate = clsPatExamOrder.dtVisitDate;
                    lsPatExamMaster.eExamMode = clsPatExamOrder.eExamMode;
                    lsPatExamMaster.ePriorityIndicator = clsPatExamOrder.ePriorityIndicator;
                    lsPatExamMaster.eResultStatus = IHDEnumResultStatus.emIHDExamApplyStatus;
                    lsPatExamMaster.nVisitID = clsPatExamOrder.nVisitID;
                    lsPatExamMaster.nVisitNo = clsPatExamOrder.nVisitNo;
                    lsPatExamMaster.strClinDiag = clsPatExamOrder.strClinDiag;
                    lsPatExamMaster.strClinSymp = clsPatExamOrder.strClinSymp;
                    lsPatExamMaster.strExamClass = clsPatExamOrder.strExamClass;
                    lsPatExamMaster.strExamGroup = clsPatExamOrder.strExamGroup;
                    lsPatExamMaster.strExamNo = clsPatExamOrder.strExamNo;
                    lsPatExamMaster.strExamReason = clsPatExamOrder.strExamReason;
                    lsPatExamMaster.strExamSubClass = clsPatExamOrder.strExamSubClass;
                    lsPatExamMaster.strNotice = clsPatExamOrder.strNotice;
                    lsPatExamMaster.strPatientID = clsPatExamOrder.strPatientID;
                    lsPatExamMaster.strPatientLocalID = clsPatExamOrder.strPatientLocalID;
                    lsPatExamMaster.ePatientSource=clsPatExamOrder.ePatientSource;
                    lsPatExamMaster.strPerformedBy = clsPatExamOrder.strPerformedBy;
                    lsPatExamMaster.strPhysSign = clsPatExamOrder.strPhysSign;
                    lsPatExamMaster.strRelevantDiag = clsPatExamOrder.strRelevantDiag;
                    lsPatExamMaster.strRelevantLabTest = clsPatExamOrder.strRelevantLabTest;
                    lsPatExamMaster.strReqDept = clsPatExamOrder.strReqDept;
                    lsPatExamMaster.strReqMemo = clsPatExamOrder.strReqMemo;
                    lsPatExamMaster.strReqPhysician = clsPatExamOrder.strReqPhysician;
                    lsPatExamMaster.strTreatProcess = clsPatExamOrder.strTreatProcess;
                    lsPatExamMaster.strFacility = clsPatExamOrder.strFacility;
                    // Unlike InsertPatExamOrder, which writes new orders through
                    // InsertPatExamAppoints, the replacement goes directly into the master table.
                    // No bill rows or activity index are written in this method.
                    examMasterRules.InsertPatExamMaster(lsPatExamMaster);
                    //检查项目表
                    ExamItemsRules examItemsRules = new ExamItemsRules(new ExamItemsDAO(session));
                    examItemsRules.SetValidate(new ExamItemsValidate());
                    foreach (IHDPatExamItem pexamItem in clsPatExamOrder.clsListExamItem)
                    {
                        examItemsRules.InsertPatExamItem(pexamItem);
                    }
                    nRet = 0;
                    transaction.Commit();
                    StopSW("IHDClinic.IHDWSExam.UpdatePatExamOrder");
                    return nRet;
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    AddErrorLog(ex);
                    throw (new Exception(ex.TargetSite.ToString(), ex));
                }
                finally
                {

                    session.Disconnect();
                }
            }
        }

        /// <summary>
        /// 按科室过滤，显示科室的自定义检查模板
        /// </summary>
        /// <param name="strDeptCode"></param>
        /// <param name="clsListExamTemplate"></param>
        /// <returns></returns>
        public int GetExamTemplateList(string strDeptCode, ref IHDExamTemplateList clsListExamTemplate)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            int nRet = 1;
            try
            {
                StartSW();
                IHDExamTemplateListRules clsRules = new IHDExamTemplateListRules(new IHDExamTemplateListDAO(session));
                clsRules.SetValidate(new IHDExamTemplateListValidate());
                int result = clsRules.GetExamTemplateList(strDeptCode, ref clsListExamTemplate);
                if (result > 0)
                {
                    nRet = 0;
                }
                StopSW("IHDClinic.IHDWSExam.GetExamTemplateList");
                return nRet;
            }
            catch (Exception ex)
            {
                AddErrorLog(ex);
                throw (new Exception(ex.TargetSite.ToString(), ex));
            }
            finally
            {
                // Clear runs before Disconnect, and this is the only method that does it. It
                // evicts every entity the query loaded from the session's first-level cache, so
                // none of the returned templates stay tracked by the session.
                session.Clear();
                session.Disconnect();
            }
        }

        /// <summary>
        /// 取得相应模板下的自定义检查检验项目（不含项目的状态[适用检查、检验组合]）
        /// </summary>
        /// <param name="lExamTemplateID"></param>
        /// <param name="clsListExamTemplateItem"></param>
        /// <returns></returns>
        public int GetExamTemplateItemList(long lExamTemplateID, ref IHDExamTemplateItemList clsListExamTemplateItem)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            int nRet = 1;
            try
            {
                StartSW();
                ExamTemplateItemsRules clsRules = new ExamTemplateItemsRules(new ExamTemplateItemsDAO(session));
                clsRules.SetValidate(new ExamTemplateItemsValidate());
                int result =clsRules.GetExamTemplateItemList(lExamTemplateID, ref clsListExamTemplateItem);
                if (result > 0)
                {
                    nRet = 0;
                }
                StopSW("IHDClinic.IHDWSExam.GetExamTemplateItemList");
                return nRet;
            }
            catch (Exception ex)
            {
                AddErrorLog(ex);
                throw (new Exception(ex.TargetSite.ToString(), ex));
            }
            finally
            {       
                session.Disconnect();
            }
        }

        /// <summary>
        /// 检查是否已存在自定义模板名（在创建科室下）
        /// </summary>
        /// <param name="strCreateDept"></param>
        /// <param name="strExamTemplateName"></param>
        /// <param name="bExist"></param>
        /// <returns></returns>
        public int ExistsExamTemplate(string strCreateDept, string strExamTemplateName, ref bool  bExist)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nRet;
                ExamTemplateMasterRules clsRules = new ExamTemplateMasterRules(new ExamTemplateMasterDAO(session));
                clsRules.SetValidate(new ExamTemplateMasterValidate());
                clsRules.ExistsExamTemplate(strCreateDept, strExamTemplateName,ref bExist);

                nRet = 0;
                StopSW("IHDClinic.IHDWSExam.ExistsExamTemplate");
                return nRet;
            }
            catch (Exception ex)
            {
                AddErrorLog(ex);
                throw (new Exception(ex.TargetSite.ToString(), ex));
            }
            finally
            {

                session.Disconnect();
            }
        }

        /// <summary>
        /// 获得新的检查模板ID，供插入时用
        /// </summary>
        /// <param name="lExamTemplateID"></param>
        /// <returns></returns>
        public int FetchNewExamTemplateID(ref long lExamTemplateID)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nRet;
                ExamTemplateMasterRules clsRules = new ExamTemplateMasterRules(new ExamTemplateMasterDAO(session));
                clsRules.SetValidate(new ExamTemplateMasterValidate());
                clsRules.FetchNewExamTemplateID(ref lExamTemplateID);

                nRet = 0;
                StopSW("IHDClinic.IHDWSExam.FetchNewExamTemplateID");
                return nRet;
            }
            catch (Exception ex)
            {
                AddErrorLog(ex);
                throw (new Exception(ex.TargetSite.ToString(), ex));                
            }
            finally
            {

                session.Disconnect();
            }
        }
        
        /// <summary>
        /// 插入检查自定义模板及模板项目表
        /// </summary>
        /// <param name="clsExamTemplate"></param>
        /// <param name="clsListExamTemplateItem"></param>
        /// <returns></returns>
        public int InsertExamTemplate(IHDExamTemplate clsExamTemplate, IHDExamTemplateItemList clsListExamTemplateItem)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction transaction = session.BeginTransaction())
            {
                try
                {
                    StartSW();
                    int nRet;
                    ExamTemplateMasterRules clsExamTemplateRules = new ExamTemplateMasterRules(new ExamTemplateMasterDAO(session));
                    clsExamTemplateRules.SetValidate(new ExamTemplateMasterValidate());

                    ExamTemplateItemsRules clsExamTemplateItemRules = new ExamTemplateItemsRules(new ExamTemplateItemsDAO(session));
                    clsExamTemplateItemRules.SetValidate(new ExamTemplateItemsValidate());

                    clsExamTemplateRules.InsertExamTemplate(clsExamTemplate);
                    foreach (IHDExamTemplateItem clsExamTemplateItem in clsListExamTemplateItem)
                    {
                        clsExamTemplateItemRules.InsertExamTemplateItem(clsExamTemplateItem);
                    }
                    nRet = 0;
                    transaction.Commit();
                    StopSW("IHDClinic.IHDWSExam.InsertExamTemplate");
                    return nRet;
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    AddErrorLog(ex);
                    throw (new Exception(ex.TargetSite.ToString(), ex));
                }
                finally
                {

                    session.Disconnect();
                }
            }
        }

        /// <summary>
        /// 删除检查自定义模板
        /// </summary>
        /// <param name="lExamTemplateID"></param>
        /// <returns></returns>
        public int DeleteExamTemplate(long lExamTemplateID)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction transaction = session.BeginTransaction())
            {
                try
                {
                    StartSW();
                    int nRet;
                    ExamTemplateItemsRules clsExamTemplateItemRules = new ExamTemplateItemsRules(new ExamTemplateItemsDAO(session));
                    clsExamTemplateItemRules.SetValidate(new ExamTemplateItemsValidate());

                    ExamTemplateMasterRules clsExamTemplateRules = new ExamTemplateMasterRules(new ExamTemplateMasterDAO(session));
                    clsExamTemplateRules.SetValidate(new ExamTemplateMasterValidate());


                    // Items are deleted before the master under the same ID, so no item rows
                    // remain pointing at a master row that is already gone. A failure in either
                    // delete rolls both back.
                    clsExamTemplateItemRules.DeleteExamTemplateItem(lExamTemplateID);
                    clsExamTemplateRules.DeleteExamTemplateMaster(lExamTemplateID);

                    nRet = 0;
                    transaction.Commit();
                    StopSW("IHDClinic.IHDWSExam.DeleteExamTemplate");
                    return nRet;
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    AddErrorLog(ex);
                    throw (new Exception(ex.TargetSite.ToString(), ex));                
                }
                finally
                {

                    session.Disconnect();
                }
            }
        }

        /// <summary>
        /// 更新检查自定义模板名
        /// </summary>
        /// <param name="lExamTemplateID"></param>
        /// <param name="strExamTemplateName"></param>
        /// <returns></returns>
        public int UpdateExamTemplateName(long lExamTemplateID,string strExamTemplateName)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction transaction = session.BeginTransaction())
            {
                try
                {
                    StartSW();
                    int nRet = 1;
                    ExamTemplateMasterRules clsExamTemplateRules = new ExamTemplateMasterRules(new ExamTemplateMasterDAO(session));
                    clsExamTemplateRules.SetValidate(new ExamTemplateMasterValidate());
                    
                   int result= clsExamTemplateRules.UpdateExamTemplateMasterName(lExamTemplateID, strExamTemplateName);
                   if (result > 0)
                   {
                       nRet = 0;
                   }
                    transaction.Commit();
                    StopSW("IHDClinic.IHDWSExam.UpdateExamTemplateName");
                    return nRet;
                }
                catch (Exception ex)
                {
                    AddErrorLog(ex);
                    throw (new Exception(ex.TargetSite.ToString(), ex));                
                }
                finally
                {

                    session.Disconnect();
                }
            }
        }

        /// <summary>
        /// 更新检查申请单状态
        /// </summary>
        /// <param name="strExamNo"></param>
        /// <param name="strStatus"></param>
        /// <returns></returns>
        public int UpdateExamAppointsStatus(string strExamNo, string strStatus)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction transaction = session.BeginTransaction())
            {
                try
                {
                    StartSW();
                    int nRet = 1;
                    ExamAppointsRules clsRules = new ExamAppointsRules(new ExamAppointsDAO(session));
                    clsRules.SetValidate(new ExamAppointsValidate());

                    int result = clsRules.UpdateExamAppointsStatus(strExamNo,strStatus);
                    if (result > 0)
                    {
                        nRet = 0;
                    }
                    transaction.Commit();
                    StopSW("IHDClinic.IHDWSExam.UpdateExamAppointsStatus");
                    return nRet;
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    AddErrorLog(ex);
                    throw (new Exception(ex.TargetSite.ToString(), ex));                
                }
                finally
                {

                    session.Disconnect();
                }
            }
        }

        /// <summary>
        /// 合并检查自定义模板项目
        /// </summary>
        /// <param name="lExamTemplateID"></param>
        /// <param name="clsListExamTemplateItem"></param>
        /// <returns></returns>
        public int UpdateExamTemplateItem(long lExamTemplateID, IHDExamTemplateItemList clsListExamTemplateItem)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction transaction = session.BeginTransaction())
            {
                try
                {
                    StartSW();
                    int nRet;
                    ExamTemplateItemsRules clsExamTemplateItemRules = new ExamTemplateItemsRules(new ExamTemplateItemsDAO(session));
                    clsExamTemplateItemRules.SetValidate(new ExamTemplateItemsValidate());

                    // Deletion runs first so the merged items do not sit alongside leftovers of
                    // the old set. Both steps share the transaction, so a failed merge restores
                    // the old items.
                    clsExamTemplateItemRules.DeleteExamTemplateItem(lExamTemplateID);
                    foreach (IHDExamTemplateItem clsExamTemplateItem in clsListExamTemplateItem)
                    {
                        clsExamTemplateItemRules.MergeExamTemplateItem(clsExamTemplateItem);
                    }
                    nRet = 0;
                    transaction.Commit();
                    StopSW("IHDClinic.IHDWSExam.UpdateExamTemplateItem");
                    return nRet;
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    AddErrorLog(ex);
                    throw (new Exception(ex.TargetSite.ToString(), ex));                
                }
                finally
                {

                    session.Disconnect();
                }
            }
        }

        /// <summary>
        /// 查询检查申请单数量
        /// </summary>
        /// <param name="clsExamAppointQry"></param>
        /// <param name="nCount"></param>
        /// <returns></returns>
        public int SearchPatExamAppointCount(IHDPatExamAppointQry clsExamAppointQry, ref int nCount)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            int nRet = 1;
            try
            {
                StartSW();
                IHDPatExamAppointListRules clsRules = new IHDPatExamAppointListRules(new IHDPatExamAppointListDAO(session));
                clsRules.SetValidate(new IHDPatExamAppointListValidate());
                int result=clsRules.SearchPatExamAppointCount(clsExamAppointQry, ref nCount);
                if (clsExamAppointQry.eListResultStatus != null && clsExamAppointQry.eListResultStatus.Count>0)
                {
                    foreach (IHDEnumResultStatus ers in clsExamAppointQry.eListResultStatus)
                    {
                        if (IHDEnumResultStatus.emIHDExamApplyStatus==ers)//且包含申请单
                        {
                            // iCount is reset to 0 on each pass, so an apply status listed twice
                            // in the filter adds the appointment count once per occurrence.
                            int iCount = 0;
                            result += clsRules.SearchAppointsCount(clsExamAppointQry, ref iCount);
                            nCount += iCount;
                        }
                    }                  
                }
                else
                {
                    int iCount = 0;
                    result += clsRules.SearchAppointsCount(clsExamAppointQry, ref iCount);
                    nCount += iCount;
                }
                if (result > 0)
                {
                    nRet = 0;
                }

                StopSW("IHDClinic.IHDWSExam.SearchPatExamAppointCount");
                return nRet;
            }
            catch (Exception ex)
            {
                AddErrorLog(ex);
                throw (new Exception(ex.TargetSite.ToString(), ex));
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 取得检查申请单填写辅助信息
        /// </summary>
        /// <param name="clsListExamAppQry"></param>
        /// <param name="clsListExamApplyAssist"></param>
        /// <returns></returns>
        public int GetExamApplyAssist(IHDExamApplyAssistQryList clsListExamAppQry, ref IHDExamApplyAssistList clsListExamApplyAssist)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            int nRet =1;
            try
            {
                StartSW();
                ExamApplyAssistRules clsRules = new ExamApplyAssistRules(new ExamApplyAssistDAO(session));
                clsRules.SetValidate(new ExamApplyAssistValidate());
                foreach (IHDExamApplyAssistQry clsExamAppQry in clsListExamAppQry)
                {
                    IHDExamApplyAssist clsExamApplyAssist = new IHDExamApplyAssist();

                    if (0 < clsRules.GetExamApplyAssist(clsExamAppQry, ref clsExamApplyAssist)) nRet = 0;

                    clsListExamApplyAssist.Add(clsExamApplyAssist);
                }
                if (clsListExamApplyAssist.Count > 0)
                {
                    nRet = 0;
                }
                StopSW("IHDClinic.IHDWSExam.GetExamApplyAssist");
                return nRet;
            }
            catch (Exception ex)
            {
                AddErrorLog(ex);
                throw (new Exception(ex.TargetSite.ToString(), ex));
            }
            finally
            {       
                session.Disconnect();
            }
        }

        /// <summary>
        /// 给检查检验列表提供显示信息---申请状态显示
        /// </summary>
        /// <param name="clsListExamNo"></param>
        /// <param name="clsListExamResultStatusInfo"></param>
        /// <returns></returns>
        public int GetExamResultStatusList(IHDExamNoList clsListExamNo, ref IHDExamResultStatusInfoList clsListExamResultStatusInfo) 
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            int nRet = 1;
            try
            {
                StartSW();
                ExamMasterRules clsRules = new ExamMasterRules(new ExamMasterDAO(session));
                clsRules.SetValidate(new ExamMasterValidate());
                int result = clsRules.GetExamResultStatusList(clsListExamNo, ref clsListExamResultStatusInfo); 
                //补充ExamAppointListDAO部分
                IHDExamNoList examNoList = new IHDExamNoList();
                // Each input number is compared against every result so far. 100 numbers against
                // 100 results costs up to 10,000 comparisons, and a number appearing twice in the
                // input is queued twice.
                foreach (string strExamNo in clsListExamNo)
                {
                    bool bNotFound = true;
                    foreach (IHDExamResultStatusInfo clsResultStatusInfo in clsListExamResultStatusInfo)
                    {
                        if (clsResultStatusInfo.strExamNo == strExamNo)
                        {
                            bNotFound = false;
                            break;
                        }
                    }
                    if (bNotFound)
                    {
                        examNoList.Add(strExamNo);
                    }
                }
                // The appointment query runs only when some number is still unresolved, so a list
                // fully answered by the master table costs a single query.
                if (examNoList.Count > 0)
                {

                    ExamAppointsRules clsAppointsRules = new ExamAppointsRules(new ExamAppointsDAO(session));
                    clsAppointsRules.SetValidate(new ExamAppointsValidate());
                    IHDExamResultStatusInfoList objExamAppointStatusInfoList = new IHDExamResultStatusInfoList();
                    result += clsAppointsRules.GetExamAppointStatusList(examNoList, ref objExamAppointStatusInfoList);
                    clsListExamResultStatusInfo.AddRange(objExamAppointStatusInfoList);
                }
                if (result > 0)
                {
                    nRet = 0;
                }
                StopSW("IHDClinic.IHDWSExam.GetExamResultStatusList");
                return nRet;
            }
            catch (Exception ex)
            {
                AddErrorLog(ex);
                throw (new Exception(ex.TargetSite.ToString(), ex));
            }
            finally
            {

                session.Disconnect();
            }
        }

        /// <summary>
        /// 插入检查申请单信息及门诊项目信息
        /// </summary>
        /// <param name="clsPatExamOrder"></param>
        /// <param name="clsListOutpTreat"></param>
        /// <param name="clsOutpOrder"></param>
        /// <param name="clsListActIndexTemp"></param>
        /// <param name="clsListActIndex"></param>
        /// <returns></returns>
        public int SaveOutpExamOrder(IHDPatExamOrder clsPatExamOrder, IHDOutpTreatList clsListOutpTreat
            , ref IHDOutpOrder clsOutpOrder, IHDActIndexTempList clsListActIndexTemp, ref IHDActIndexInfoList clsListActIndex)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction transaction = session.BeginTransaction())
            {
                try
                {
                    StartSW();
                    int nRet=1;
                    // The null checks sit inside try. An IHDWSException here is rolled back,
                    // logged and rethrown wrapped in a plain Exception like any other failure, and
                    // callers find the IHDWSException as InnerException.
                    if (clsPatExamOrder == null)
                        throw new IHDWSException("clsPatExamOrder不能为空");
                    if (clsListOutpTreat == null)
                        throw new IHDWSException("clsListOutpTreat不能为空");
                    if (clsOutpOrder == null)
                        throw new IHDWSException("clsOutpOrder不能为空");

                    ExamAppointsRules appointRules = new ExamAppointsRules(new ExamAppointsDAO(session));
                    appointRules.SetValidate(new ExamAppointsValidate());
                    IHDPatExamMaster lsPatExamMaster = new IHDPatExamMaster();

                    lsPatExamMaster.chLocalIDClass = clsPatExamOrder.chLocalIDClass;
                    lsPatExamMaster.clsPatBasicInfo.dtDateOfBirth = clsPatExamOrder.dtDateOfBirth;
                    lsPatExamMaster.clsPatBasicInfo.strBirthPlace = clsPatExamOrder.strBirthPlace;
                    lsPatExamMaster.clsPatBasicInfo.strChargeType = clsPatExamOrder.strChargeType;
                    lsPatExamMaster.clsPatBasicInfo.strIdentity = clsPatExamOrder.strIdentity;
                    lsPatExamMaster.clsPatBasicInfo.strInpNo = clsPatExamOrder.strInpNo;
                    lsPatExamMaster.clsPatBasicInfo.strMailingAddress = clsPatExamOrder.strMailingAddress;
                    lsPatExamMaster.clsPatBasicInfo.strName = clsPatExamOrder.strName;
                    lsPatExamMaster.clsPatBasicInfo.strNamePhonetic = clsPatExamOrder.strNamePhonetic;
                    lsPatExamMaster.clsPatBasicInfo.strPatientID = clsPatExamOrder.strPatientID;
                    lsPatExamMaster.clsPatBasicInfo.strPhoneNumberHome = clsPatExamOrder.strPhoneNumber;
                    lsPatExamMaster.clsPatBasicInfo.strSex = clsPatExamOrder.strSex;
                    lsPatExamMaster.clsPatBasicInfo.strZipCode = clsPatExamOrder.strZipCode;
                    lsPatExamMaster.dCharges = clsPatExamOrder.dCharges;
                    lsPatExamMaster.dCosts = clsPatExamOrder.dCosts;
                    lsPatExamMaster.dtReqDateTime = clsPatExamOrder.dtReqDateTime;
                    lsPatExamMaster.dtScheduledDate = clsPatExamOrder.dtScheduledDate;
                    lsPatExamMaster.dtVisitDate = clsPatExamOrder.dtVisitDate;
                    lsPatExamMaster.eExamMode = clsPatExamOrder.eExamMode;
                    lsPatExamMaster.ePriorityIndicator = clsPatExamOrder.ePriorityIndicator;
                    lsPatExamMaster.eResultStatus = IHDEnumResultStatus.emIHDExamApplyStatus;
                    lsPatExamMaster.nVisitID = clsPatExamOrder.nVisitID;
                    lsPatExamMaster.nVisitNo = clsPatExamOrder.nVisitNo;
                    lsPatExamMaster.strClinDiag = clsPatExamOrder.strClinDiag;
                    lsPatExamMaster.strClinSymp = clsPatExamOrder.strClinSymp;
                    lsPatExamMaster.strExamClass = clsPatExamOrder.strExamClass;
                    lsPatExamMaster.strExamGroup = clsPatExamOrder.strExamGroup;
                    lsPatExamMaster.strExamNo = clsPatExamOrder.strExamNo;
                    lsPatExamMaster.strExamReason = clsPatExamOrder.strExamReason;
                    lsPatExamMaster.strExamSubClass = clsPatExamOrder.strExamSubClass;
                    lsPatExamMaster.strNotice = clsPatExamOrder.strNotice;
                    lsPatExamMaster.strPatientID = clsPatExamOrder.strPatientID;
                    lsPatExamMaster.strPatientLocalID = clsPatExamOrder.strPatientLocalID;
                    lsPatExamMaster.ePatientSource=clsPatExamOrder.ePatientSource;
                    lsPatExamMaster.strPerformedBy = clsPatExamOrder.strPerformedBy;
                    lsPatExamMaster.strPhysSign = clsPatExamOrder.strPhysSign;
                    lsPatExamMaster.strRelevantDiag = clsPatExamOrder.strRelevantDiag;
                    lsPatExamMaster.strRelevantLabTest = clsPatExamOrder.strRelevantLabTest;
                    lsPatExamMaster.strReqDept = clsPatExamOrder.strReqDept;
                    lsPatExamMaster.strReqMemo = clsPatExamOrder.strReqMemo;
                    lsPatExamMaster.strReqPhysician = clsPatExamOrder.strReqPhysician;
                    lsPatExamMaster.strTreatProcess = clsPatExamOrder.strTreatProcess;
                    lsPatExamMaster.strFacility = clsPatExamOrder.strFacility;
                    // The header takes the same route as in InsertPatExamOrder, into the
                    // appointment store with apply status. It includes strInpNo and
                    // strTreatProcess from the order.
                    appointRules.InsertPatExamAppoints(lsPatExamMaster);                    
                    //检查检验申请单-项目表
                    ExamItemsRules examItemsRules = new ExamItemsRules(new ExamItemsDAO(session));
                    examItemsRules.SetValidate(new ExamItemsValidate());
                    foreach (IHDPatExamItem p in clsPatExamOrder.clsListExamItem)
                    {
                        examItemsRules.InsertPatExamItem(p);
                    }
                    if (ConfigurationManager.AppSettings["ISInsertExamBillItems"] == "1") InsertIntoExamBillItems(session, clsPatExamOrder);
                    //门诊病人的记录增加
                    OutpTreatRecRules treatRecRules = new OutpTreatRecRules(new OutpTreatRecDAO(session));
                    treatRecRules.SetValidate(new OutpTreatRecValidate());
                    // The whole treatment list is handed over in one call, unlike exam items,
                    // which are inserted one by one above.
                    treatRecRules.InsertOutpTreatList(clsListOutpTreat);


                    {
                        // The bare block only scopes these rules objects. The order date is taken
                        // from GetDBSysDate rather than from the host clock; if that call left
                        // datetime untouched, it would stay at the value of new DateTime(), which
                        // is DateTime.MinValue.
                        SystemPolicyRules systemPolicyRules = new SystemPolicyRules(new SystemPolicyDAO(session));
                        systemPolicyRules.SetValidate(new SystemPolicyValidate());
                        DateTime datetime = new DateTime();

                        systemPolicyRules.GetDBSysDate(ref datetime);

                        // clsOutpOrder is modified in place, so the caller sees this order date
                        // after the call returns.
                        clsOutpOrder.dtOrderDate = datetime;

                        OutpOrdersRules outpOrderRules = new OutpOrdersRules(new OutpOrdersDAO(session));
                        outpOrderRules.SetValidate(new OutpOrdersValidate());
                        outpOrderRules.InsertOutpOrders(clsOutpOrder);

                    }
                    #region=====活动索引========

                    // The activity index is written last but before Commit, so an exception from
                    // it undoes the appointment, items, bill rows, treatment records and
                    // outpatient order together.
                    ActServiceAccess.Instance.WriteActIndex(clsListActIndexTemp);
                    nRet = 0;
                    transaction.Commit();
                    StopSW("IHDClinic.IHDWSExam.SaveOutpExamOrder");
                    return nRet;
                    #endregion
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    AddErrorLog(ex);
                    throw (new Exception(ex.TargetSite.ToString(), ex));                
                }
                finally
                {

                    session.Disconnect();
                }
            }
        }

        /// <summary>
        /// 医嘧查询
        /// </summary>
        /// <param name="clsDocOrderQry"></param>
        /// <param name="clsListDocOrder"></param>
        /// <returns></returns>
        public int SearchDoctorOrderList(IHDDocOrderQry clsDocOrderQry, ref IHDDocOrderList clsListDocOrder)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            int nRet =1;
            try
            {
                StartSW();
                OrdersRules clsRules = new OrdersRules(new OrdersDAO(session));
                int result = clsRules.SearchDoctorOrderList(clsDocOrderQry, ref clsListDocOrder);
                if (result > 0)
                {
                    nRet = 0;
                }
                StopSW("IHDClinic.IHDWSExam.SearchDoctorOrderList");
                return nRet;
            }
            catch (Exception ex)
            {
                AddErrorLog(ex);
                throw (new Exception(ex.TargetSite.ToString(), ex));                
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 添加检查检验申请单（医嘱形式）
        /// </summary>
        /// <param name="clsPatExamOrder"></param>
        /// <param name="clsListDocOrder"></param>
        /// <param name="clsListActIndexTemp"></param>
        /// <param name="clsListActIndex"></param>
        /// <returns></returns>
        public int SaveInpExamOrder(IHDPatExamOrder clsPatExamOrder, ref IHDDocOrderList clsListDocOrder, IHDActIndexTempList clsListActIndexTemp, ref IHDActIndexInfoList clsListActIndex)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction transaction = session.BeginTransaction())
            {
                try
                {
                    StartSW();
                    int nRet =1;
                    if (clsPatExamOrder == null)
                        throw new IHDWSException("clsPatExamOrder不能为空");
                    if (clsListDocOrder == null)
                        throw new IHDWSException("clsListDocOrder不能为空");
                    ExamAppointsRules appointRules = new ExamAppointsRules(new ExamAppointsDAO(session));
                    appointRules.SetValidate(new ExamAppointsValidate());
                    IHDPatExamMaster lsPatExamMaster = new IHDPatExamMaster();

                    lsPatExamMaster.chLocalIDClass = clsPatExamOrder.chLocalIDClass;
                    lsPatExamMaster.clsPatBasicInfo.dtDateOfBirth = clsPatExamOrder.dtDateOfBirth;
                    lsPatExamMaster.clsPatBasicInfo.strBirthPlace = clsPatExamOrder.strBirthPlace;
                    lsPatExamMaster.clsPatBasicInfo.strChargeType = clsPatExamOrder.strChargeType;
                    lsPatExamMaster.clsPatBasicInfo.strIdentity = clsPatExamOrder.strIdentity;
                    lsPatExamMaster.clsPatBasicInfo.strInpNo = clsPatExamOrder.strInpNo;
                    lsPatExamMaster.clsPatBasicInfo.strMailingAddress = clsPatExamOrder.strMailingAddress;
                    lsPatExamMaster.clsPatBasicInfo.strName = clsPatExamOrder.strName;
                    lsPatExamMaster.clsPatBasicInfo.strNamePhonetic = clsPatExamOrder.strNamePhonetic;
                    lsPatExamMaster.clsPatBasicInfo.strPatientID = clsPatExamOrder.strPatientID;
                    lsPatExamMaster.clsPatBasicInfo.strPhoneNumberHome = clsPatExamOrder.strPhoneNumber;
                    lsPatExamMaster.clsPatBasicInfo.strSex = clsPatExamOrder.strSex;
                    lsPatExamMaster.clsPatBasicInfo.strZipCode = clsPatExamOrder.strZipCode;
                    lsPatExamMaster.dCharges = clsPatExamOrder.dCharges;
                    lsPatExamMaster.dCosts = clsPatExamOrder.dCosts;
                    lsPatExamMaster.dtReqDateTime = clsPatExamOrder.dtReqDateTime;
                    lsPatExamMaster.dtScheduledDate = clsPatExamOrder.dtScheduledDate;
                    lsPatExamMaster.dtVisitDate = clsPatExamOrder.dtVisitDate;
                    lsPatExamMaster.eExamMode = clsPatExamOrder.eExamMode;
                    lsPatExamMaster.ePriorityIndicator = clsPatExamOrder.ePriorityIndicator;
                    lsPatExamMaster.eResultStatus = IHDEnumResultStatus.emIHDExamApplyStatus;
                    lsPatExamMaster.nVisitID = clsPatExamOrder.nVisitID;
                    lsPatExamMaster.nVisitNo = clsPatExamOrder.nVisitNo;
                    lsPatExamMaster.strClinDiag = clsPatExamOrder.strClinDiag;
                    lsPatExamMaster.strClinSymp = clsPatExamOrder.strClinSymp;
                    lsPatExamMaster.strExamClass = clsPatExamOrder.strExamClass;
                    lsPatExamMaster.strExamGroup = clsPatExamOrder.strExamGroup;
                    lsPatExamMaster.strExamNo = clsPatExamOrder.strExamNo;
                    lsPatExamMaster.strExamReason = clsPatExamOrder.strExamReason;
                    lsPatExamMaster.strExamSubClass = clsPatExamOrder.strExamSubClass;
                    lsPatExamMaster.strNotice = clsPatExamOrder.strNotice;
                    lsPatExamMaster.strPatientID = clsPatExamOrder.strPatientID;
                    lsPatExamMaster.strPatientLocalID = clsPatExamOrder.strPatientLocalID;
                    lsPatExamMaster.ePatientSource=clsPatExamOrder.ePatientSource;
                    lsPatExamMaster.strPerformedBy = clsPatExamOrder.strPerformedBy;
                    lsPatExamMaster.strPhysSign = clsPatExamOrder.strPhysSign;
                    lsPatExamMaster.strRelevantDiag = clsPatExamOrder.strRelevantDiag;
                    lsPatExamMaster.strRelevantLabTest = clsPatExamOrder.strRelevantLabTest;
                    lsPatExamMaster.strReqDept = clsPatExamOrder.strReqDept;
                    lsPatExamMaster.strReqMemo = clsPatExamOrder.strReqMemo;
                    lsPatExamMaster.strReqPhysician = clsPatExamOrder.strReqPhysician;
                    lsPatExamMaster.strTreatProcess= clsPatExamOrder.strTreatProcess;
                    lsPatExamMaster.strFacility = clsPatExamOrder.strFacility;
                    appointRules.InsertPatExamAppoints(lsPatExamMaster);
                    //检查检验申请单-项目表
                    ExamItemsRules examItemsRules = new ExamItemsRules(new ExamItemsDAO(session));
                    examItemsRules.SetValidate(new ExamItemsValidate());
                    foreach (IHDPatExamItem p in clsPatExamOrder.clsListExamItem)
                    {
                        examItemsRules.InsertPatExamItem(p);
                    }
                    if (ConfigurationManager.AppSettings["ISInsertExamBillItems"] == "1") InsertIntoExamBillItems(session, clsPatExamOrder);
                    //插入医嘱表中去

                    DoctorOrderRules clsDoctRules = new DoctorOrderRules(new DoctorOrderDAO(session));
                    clsDoctRules.SetValidate(new DoctorOrderValidate());
                    foreach (IHDDocOrder clsDocOrder in clsListDocOrder)
                    {                        
                        // Each doctor order is deleted and then inserted inside the transaction,
                        // so if the insert throws, the rollback also restores the deleted row. An
                        // empty list writes no doctor orders.
                        clsDoctRules.DeleteDoctorOrder(clsDocOrder);
                        clsDoctRules.InsertDoctorOrder(clsDocOrder);                        
                    }
                    ActServiceAccess.Instance.WriteActIndex(clsListActIndexTemp);
                    nRet = 0;
                    transaction.Commit();
                    StopSW("IHDClinic.IHDWSExam.SaveInpExamOrder");
                    return nRet;
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    AddErrorLog(ex);
                    throw (new Exception(ex.TargetSite.ToString(), ex));
                }
                finally
                {

                    session.Disconnect();
                }
            }
        }

        /// <summary>
        /// 插入检查检验申请单：只用来做三级手术同步服务调用。
        /// </summary>
        /// <param name="clsPatExamOrder"></param>
        /// <param name="clsListDocOrder"></param>
        /// <param name="clsListActIndexTemp"></param>
        /// <param name="clsListActIndex"></param>
        /// <returns></returns>
        public int SaveInpExamOrderForIntegration(ISession session,IHDPatExamOrder clsPatExamOrder, ref IHDDocOrderList clsListDocOrder, IHDActIndexTempList clsListActIndexTemp, ref IHDActIndexInfoList clsListActIndex)
        {
            try
            {
                StartSW();
                int nRet = 1;
                if (clsPatExamOrder == null)
                    throw new IHDWSException("clsPatExamOrder不能为空");
                if (clsListDocOrder == null)
                    throw new IHDWSException("clsListDocOrder不能为空");
                ExamAppointsRules appointRules = new ExamAppointsRules(new ExamAppointsDAO(session));
                appointRules.SetValidate(new ExamAppointsValidate());
                IHDPatExamMaster lsPatExamMaster = new IHDPatExamMaster();

                lsPatExamMaster.chLocalIDClass = clsPatExamOrder.chLocalIDClass;
                lsPatExamMaster.clsPatBasicInfo.dtDateOfBirth = clsPatExamOrder.dtDateOfBirth;
                lsPatExamMaster.clsPatBasicInfo.strBirthPlace = clsPatExamOrder.strBirthPlace;
                lsPatExamMaster.clsPatBasicInfo.strChargeType = clsPatExamOrder.strChargeType;
                lsPatExamMaster.clsPatBasicInfo.strIdentity = clsPatExamOrder.strIdentity;
                lsPatExamMaster.clsPatBasicInfo.strInpNo = clsPatExamOrder.strInpNo;
                lsPatExamMaster.clsPatBasicInfo.strMailingAddress = clsPatExamOrder.strMailingAddress;
                lsPatExamMaster.clsPatBasicInfo.strName = clsPatExamOrder.strName;
                lsPatExamMaster.clsPatBasicInfo.strNamePhonetic = clsPatExamOrder.strNamePhonetic;
                lsPatExamMaster.clsPatBasicInfo.strPatientID = clsPatExamOrder.strPatientID;
                lsPatExamMaster.clsPatBasicInfo.strPhoneNumberHome = clsPatExamOrder.strPhoneNumber;
                lsPatExamMaster.clsPatBasicInfo.strSex = clsPatExamOrder.strSex;
                lsPatExamMaster.clsPatBasicInfo.strZipCode = clsPatExamOrder.strZipCode;
                lsPatExamMaster.dCharges = clsPatExamOrder.dCharges;
                lsPatExamMaster.dCosts = clsPatExamOrder.dCosts;
                lsPatExamMaster.dtReqDateTime = clsPatExamOrder.dtReqDateTime;
                lsPatExamMaster.dtScheduledDate = clsPatExamOrder.dtScheduledDate;
                lsPatExamMaster.dtVisitDate = clsPatExamOrder.dtVisitDate;
                lsPatExamMaster.eExamMode = clsPatExamOrder.eExamMode;
                lsPatExamMaster.ePriorityIndicator = clsPatExamOrder.ePriorityIndicator;
                lsPatExamMaster.eResultStatus = IHDEnumResultStatus.emIHDExamApplyStatus;
                lsPatExamMaster.nVisitID = clsPatExamOrder.nVisitID;
                lsPatExamMaster.nVisitNo = clsPatExamOrder.nVisitNo;
                lsPatExamMaster.strClinDiag = clsPatExamOrder.strClinDiag;
                lsPatExamMaster.strClinSymp = clsPatExamOrder.strClinSymp;
                lsPatExamMaster.strExamClass = clsPatExamOrder.strExamClass;
                lsPatExamMaster.strExamGroup = clsPatExamOrder.strExamGroup;
                lsPatExamMaster.strExamNo = clsPatExamOrder.strExamNo;
                lsPatExamMaster.strExamReason = clsPatExamOrder.strExamReason;
                lsPatExamMaster.strExamSubClass = clsPatExamOrder.strExamSubClass;
                lsPatExamMaster.strNotice = clsPatExamOrder.strNotice;
                lsPatExamMaster.strPatientID = clsPatExamOrder.strPatientID;
                lsPatExamMaster.strPatientLocalID = clsPatExamOrder.strPatientLocalID;
                lsPatExamMaster.ePatientSource = clsPatExamOrder.ePatientSource;
                lsPatExamMaster.strPerformedBy = clsPatExamOrder.strPerformedBy;
                lsPatExamMaster.strPhysSign = clsPatExamOrder.strPhysSign;
                lsPatExamMaster.strRelevantDiag = clsPatExamOrder.strRelevantDiag;
                lsPatExamMaster.strRelevantLabTest = clsPatExamOrder.strRelevantLabTest;
                lsPatExamMaster.strReqDept = clsPatExamOrder.strReqDept;
                lsPatExamMaster.strReqMemo = clsPatExamOrder.strReqMemo;
                lsPatExamMaster.strReqPhysician = clsPatExamOrder.strReqPhysician;
                lsPatExamMaster.strTreatProcess = clsPatExamOrder.strTreatProcess;
                lsPatExamMaster.strFacility = clsPatExamOrder.strFacility;
                appointRules.InsertPatExamAppoints(lsPatExamMaster);
                //检查检验申请单-项目表
                ExamItemsRules examItemsRules = new ExamItemsRules(new ExamItemsDAO(session));
                examItemsRules.SetValidate(new ExamItemsValidate());
                foreach (IHDPatExamItem p in clsPatExamOrder.clsListExamItem)
                {
                    examItemsRules.InsertPatExamItem(p);
                }
                if (ConfigurationManager.AppSettings["ISInsertExamBillItems"] == "1") InsertIntoExamBillItems(session, clsPatExamOrder);
              ActServiceAccess.Instance.WriteActIndex(clsListActIndexTemp);
                    nRet = 0;
                    StopSW("IHDClinic.IHDWSExam.SaveInpExamOrder");
                    return nRet;
                
            }
            catch (Exception ex)
            {
                AddErrorLog(ex);
                throw (new Exception(ex.TargetSite.ToString(), ex));
            }
            
        }
        /// <summary>
        /// 更新自定义检查模板及模板项目（如果有项目，全部先删除再插入所有）
        /// </summary>
        /// <param name="lExamTemplateID"></param>
        /// <param name="strExamTemplateName"></param>
        /// <param name="clsListExamTemplateItem"></param>
        /// <returns></returns>
        public int UpdateExamTemplate(long lExamTemplateID, string strExamTemplateName, IHDExamTemplateItemList clsListExamTemplateItem)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction transaction = session.BeginTransaction())
            {
                try
                {
                    StartSW();
                    int nRet;
                    ExamTemplateMasterRules clsExamTemplateRules = new ExamTemplateMasterRules(new ExamTemplateMasterDAO(session));
                    clsExamTemplateRules.SetValidate(new ExamTemplateMasterValidate());
                   int result= clsExamTemplateRules.UpdateExamTemplateMasterName(lExamTemplateID, strExamTemplateName); 
                    //首先更新检查自定义模板主表
                    if (result == 0)
                    {
                        // Throwing here, rather than returning 1, sends the call through the catch
                        // and rollback, so no items are deleted or merged for a template ID that
                        // matched nothing.
                        throw (new Exception("找不到对应记录，更新模板名称失败"));
                    }
                    if (clsListExamTemplateItem != null && clsListExamTemplateItem.Count > 0)
                    {
                        ExamTemplateItemsRules clsExamTemplateItemRules = new ExamTemplateItemsRules(new ExamTemplateItemsDAO(session));
                        clsExamTemplateItemRules.SetValidate(new ExamTemplateItemsValidate());

                        clsExamTemplateItemRules.DeleteExamTemplateItem(lExamTemplateID);
                        foreach (IHDExamTemplateItem clsExamTemplateItem in clsListExamTemplateItem)
                        {
                            clsExamTemplateItemRules.MergeExamTemplateItem(clsExamTemplateItem);
                        }
                    }       
                    nRet = 0;
                    transaction.Commit();
                    StopSW("IHDClinic.IHDWSExam.UpdateExamTemplate");  
                    return nRet;
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    AddErrorLog(ex);
                    throw (new Exception(ex.TargetSite.ToString(), ex));                
                }
                finally
                {

                    session.Disconnect();
                }
            }
        }

        /// <summary>
        /// 更新自定义检查模板及模板项目添加医保标识字段
        /// </summary>
        /// <param name="IHDExamTemplate"></param>
        /// <param name="clsListExamTemplateItem"></param>
        /// <returns></returns>
        public int UpdateIHDExamTemplate(IHDExamTemplate IHDExamTemplate, IHDExamTemplateItemList clsListExamTemplateItem)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction transaction = session.BeginTransaction())
            {
                try
                {
                    StartSW();
                    int nRet;
                    ExamTemplateMasterRules clsExamTemplateRules = new ExamTemplateMasterRules(new ExamTemplateMasterDAO(session));
                    clsExamTemplateRules.SetValidate(new ExamTemplateMasterValidate());
                    int result = clsExamTemplateRules.UpdateExamTemplateMaster(IHDExamTemplate);
                    //首先更新检查自定义模板主表
                    if (result == 0)
                    {
                        throw (new Exception("找不到对应记录，更新模板名称失败"));
                    }
                    if (clsListExamTemplateItem != null && clsListExamTemplateItem.Count > 0)
                    {
                        ExamTemplateItemsRules clsExamTemplateItemRules = new ExamTemplateItemsRules(new ExamTemplateItemsDAO(session));
                        clsExamTemplateItemRules.SetValidate(new ExamTemplateItemsValidate());

                        // lExamTemplateID is nullable. If it is null while items are supplied,
                        // .Value throws InvalidOperationException, which rolls back the master
                        // update already made.
                        clsExamTemplateItemRules.DeleteExamTemplateItem(IHDExamTemplate.lExamTemplateID.Value);
                        foreach (IHDExamTemplateItem clsExamTemplateItem in clsListExamTemplateItem)
                        {
                            clsExamTemplateItemRules.MergeExamTemplateItem(clsExamTemplateItem);
                        }
                    }
                    nRet = 0;
                    transaction.Commit();
                    StopSW("IHDClinic.IHDWSExam.UpdateExamTemplate");
                    return nRet;
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    AddErrorLog(ex);
                    throw (new Exception(ex.TargetSite.ToString(), ex));
                }
                finally
                {

                    session.Disconnect();
                }
            }
        }

        /// <summary>
        /// 查询风险体检申请单数据
        /// </summary>
        /// <param name="clsPatExamQry"></param>
        /// <param name="clsListPatExam"></param>
        /// <returns></returns>
        public int GetFZPatExamMasterList(IHDPatExamQry clsPatExamQry, ref IHDPatExamList clsListPatExam)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            int nRet = 1;
            try
            {
                StartSW();
                IHDPatExamRules clsRules = new IHDPatExamRules(new IHDPatExamDAO(session));
                clsRules.SetValidate(new IHDPatExamValidate());
                int result = clsRules.GetFZPatExamMasterList(clsPatExamQry, ref clsListPatExam);
                if (result > 0)
                {
                    nRet = 0;
                }

                StopSW("IHDClinic.IHDWSExam.GetFZPatExamMasterList");
                return nRet;
            }
            catch (Exception ex)
            {
                AddErrorLog(ex);
                throw (new Exception(ex.TargetSite.ToString(), ex));
            }
            finally
            {

                session.Disconnect();
            }
        }

        /// <summary>
        /// strExamNo is cleared to an empty string before the lookup, so any value passed in is
        /// discarded. If the rules find nothing and leave it alone, the caller gets the empty
        /// string back with return 1.
        /// </summary>
        public int GetEcgExamData(ref string strExamNo)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                strExamNo = "";
                StartSW();
                int nRet = 1;
                EcgExamDataRules clsRules = new EcgExamDataRules(new EcgExamDataDAO(session));
                clsRules.SetValidate(new EcgExamDataValidate());
                int result = clsRules.GetEcgExamData(ref strExamNo);
                if (result > 0)
                {
                    nRet = 0;
                }
                StopSW("IHDClinic.IHDWSExam.GetEcgExamData");
                return nRet;
            }
            catch (Exception ex)
            {
                AddErrorLog(ex);
                throw (new Exception(ex.TargetSite.ToString(), ex));
            }
            finally
            {

                session.Disconnect();
            }
        }

        /// <summary>
        /// Stores the media and path for an exam number in one transaction and returns 0 on
        /// success. Nothing is read back to confirm the insert.
        /// </summary>
        public int InsertEcgPathInfo(string strExamNo, string strMedia, string strPath)
        {

            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction transaction = session.BeginTransaction())
            {
                try
                {
                    StartSW();
                    int nRet;
                    EcgPathDataRules clsRules = new EcgPathDataRules(new EcgPathDataDAO(session));
                    clsRules.SetValidate(new EcgPathDataValidate());
                    clsRules.InsertEcgPathInfo(strExamNo, strMedia, strPath);
                    nRet = 0;
                    transaction.Commit();
                    StopSW("IHDClinic.IHDWSExam.InsertEcgPathInfo");
                    return nRet;
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    AddErrorLog(ex);
                    throw (new Exception(ex.TargetSite.ToString(), ex));
                }
                finally
                {

                    session.Disconnect();
                }
            }
        }

        /// <summary>
        /// nStatus is passed straight through. The return is 0 when the rules report updated rows
        /// and 1 otherwise, and the transaction commits in both cases.
        /// </summary>
        public int UpdateEcgExamData(string strExamNo, int nStatus)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction transaction = session.BeginTransaction())
            {
                try
                {
                    StartSW();
                    int nRet = 1;
                    EcgExamDataRules clsRules = new EcgExamDataRules(new EcgExamDataDAO(session));

                    int result = clsRules.UpdateEcgExamData(strExamNo, nStatus);
                    if (result > 0)
                    {
                        nRet = 0;
                    }
                    transaction.Commit();
                    StopSW("IHDClinic.IHDWSExam.UpdateEcgExamData");
                    return nRet;
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    AddErrorLog(ex);
                    throw (new Exception(ex.TargetSite.ToString(), ex));
                }
                finally
                {

                    session.Disconnect();
                }
            }
        }
    }
}
