/*
 * Serves charge, price, bill-detail and fee-template requests for a WCF service by passing each
 * call to a Rules object built around a DAO. All DAOs created within one call share a single
 * NHibernate session from NHibernateDatabaseFactory. Each method opens that session, starts the
 * base-class stopwatch, calls the rules or a base-class helper, and turns the outcome into a 0 or
 * 1 result for the caller. It then stops the stopwatch under a label and disconnects the session
 * in finally. Methods that write data also open a transaction, commit before stopping the timer,
 * and roll back in the catch. Every exception is logged through AddErrorLog and rethrown as a new
 * Exception that carries the failing method's signature and keeps the original as its inner
 * exception.
 */
using System;
using NHibernate;
using TALLEREN.DataModel;
using DataDeal;
using DataDeal.IHDChargeInfo;   
using DataDeal.IHDCareTreat;
using DataDeal.IHDPatInfo;
using DataDeal.CIHDDictAdmin;
using System.ServiceModel;
using TALLEREN.IService;


namespace TALLEREN.Service
{
    /// <summary>
    /// 收费网络服务接口实现
    /// </summary>
    [System.ServiceModel.Activation.AspNetCompatibilityRequirements(RequirementsMode = System.ServiceModel.Activation.AspNetCompatibilityRequirementsMode.Allowed)]
    public class ChargeInfoService : IHDWSBase, IChargeInfoService
    {
        #region IHDChargeInfo
        /// <summary>
        /// 病人费用明细查询
        /// </summary>
        /// <param name="strPatientID">病人标识号</param>
        /// <param name="nVisitID">第几次住院</param>
        /// <param name="clsListPatChargeInfo">病人费用信息</param>
        /// <returns>
        ///			=0	成功
        ///			=1	当前病人无费用信息					
        ///			<0	写入信息时出现错误,服务器上的错误信息)
        ///</returns>
        public int GetChargeDetailList(string strPatientID, int nVisitID,
            ref IHDChargeDetailList clsListPatChargeInfo)
        {
            // The session is taken before the try block, so the finally block below always has a
            // session to disconnect. The rules and DAO built in this method work on this same
            // session.
            ISession clsISession = NHibernateDatabaseFactory.GetISession();
            try
            {
                // StartSW and StopSW come from the base class. StopSW is reached only at the end
                // of the try body, so it is not called when an exception escapes.
                this.StartSW();
                // Starts at 1, the "no charge information" result. Only a positive value from the
                // rules changes it, so a rules result of 0 and a negative rules result both reach
                // the caller as 1.
                int intReturn = 1;
                IHDChargeInfoRules clsIHDChargeInfoRules = new IHDChargeInfoRules(
                    new IHDChargeInfoDAO(clsISession));
                // The rules fill clsListPatChargeInfo through the ref parameter. This method
                // neither clears nor replaces the list, so the caller gets whatever the rules
                // leave in it.
                int nReturn = clsIHDChargeInfoRules.GetChargeDetailList(strPatientID, nVisitID,
                    ref clsListPatChargeInfo);
                // Example: a rules result of 3 gives 0, and a rules result of 0 or -1 gives 1.
                if (nReturn > 0)
                {
                    intReturn = 0;
                }
                this.StopSW("IHDPatient.IHDWSChargeInfo.GetChargeDetailList");
                return intReturn;
            }
            catch (System.Exception clsException)
            {
                // The original exception is logged first and then wrapped. The new exception's
                // message is the signature of the method where the original was thrown, and the
                // original stays reachable as the inner exception.
                this.AddErrorLog(clsException);
                throw new System.Exception(clsException.TargetSite.ToString(), clsException);
            }
            finally
            {
                // Disconnect releases the connection held by the session. It runs on normal return
                // and when an exception is rethrown.
                clsISession.Disconnect();
            }
        }

        /// <summary>
        /// 费用明细表取计算费用列表
        /// </summary>
        /// <param name="strPatientId">病人标识</param>
        /// <param name="nVisitId">第几次入院</param>
        /// <param name="clsListIHDPatChargeInfoForCalculate">费用对象列表</param>
        /// <returns>
        ///			=0	成功
        ///			=1	该病人没有费用明细
        ///			<0	写入信息时出现错误,服务器上的错误信息)
        ///</returns>
        public int GetPatChargeInfoForCalculateList(string strPatientId, int nVisitId, 
            ref IHDPatChargeInfoForCalculateList clsListIHDPatChargeInfoForCalculate)
        {
            // Same session, stopwatch and mapping pattern as GetChargeDetailList, here over the
            // list of rows used for cost calculation.
            ISession clsISession = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int intReturn = 1;

                IHDChargeInfoRules clsIHDChargeInfoRules = new IHDChargeInfoRules(
                    new IHDChargeInfoDAO(clsISession));
                // The rules fill the ref list. A result of 1 does not mean the list was left empty
                // by this method; it only reflects a non-positive rules result.
                int nReturn = clsIHDChargeInfoRules.GetPatChargeInfoForCalculateList(
                    strPatientId, nVisitId, ref clsListIHDPatChargeInfoForCalculate);
                if (nReturn > 0)
                {
                    intReturn = 0;
                }
                this.StopSW("IHDPatient.IHDWSChargeInfo.GetPatChargeInfoForCalculateList");
                return intReturn;
            }
            catch (System.Exception clsException)
            {
                this.AddErrorLog(clsException);
                throw new System.Exception(clsException.TargetSite.ToString(), clsException);
            }
            finally
            {
                clsISession.Disconnect();
            }
        }

        /// <summary>
        /// 获取费用列表
        /// </summary>
        /// <param name="GetCalculateQry">查询条件</param>
        /// <param name="clsListIHDPatChargeInfoForCalculate">返回列表</param>
        /// <returns>
        /// 	0 -- 成功
        ///     1 -- 失败
        /// </returns>
        public int GetCalculateList(
           IHDPatChargeInfoForCalculateQry GetCalculateQry,
           ref IHDPatChargeInfoForCalculateList clsListIHDPatChargeInfoForCalculate)
        {
            // Takes a query object in place of a patient and visit pair. The rest of the flow and
            // the mapping of the rules result to 0 or 1 match the methods above.
            ISession clsISession = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int intReturn = 1;

                IHDChargeInfoRules clsIHDChargeInfoRules = new IHDChargeInfoRules(
                    new IHDChargeInfoDAO(clsISession));
                // The query object is handed to the rules unchanged. Any filtering it describes
                // happens in the rules and DAO, not here.
                int nReturn = clsIHDChargeInfoRules.GetCalculateList(
                    GetCalculateQry, ref clsListIHDPatChargeInfoForCalculate);
                if (nReturn > 0)
                {
                    intReturn = 0;
                }
                this.StopSW("IHDPatient.IHDWSChargeInfo.GetPatChargeInfoForCalculateList");
                return intReturn;
            }
            catch (System.Exception clsException)
            {
                this.AddErrorLog(clsException);
                throw new System.Exception(clsException.TargetSite.ToString(), clsException);
            }
            finally
            {
                clsISession.Disconnect();
            }
        }

        /// <summary>
        /// 修改病人医疗费用
        /// </summary>
        /// <param name="strPatID">病人ID</param>
        /// <param name="nVisitID">就诊次数</param>
        /// <param name="clsListMidecalCosts">病人类型</param>
        /// <returns>
        ///			=0	成功
        ///		    =1	写入信息时出现错误
        ///			<0	写入信息时出现错误,服务器上的错误信息
        /// </returns>
        public int GetMedicalCosts(string strPatID, int nVisitID,
            ref IHDMidecalCostsList clsListMidecalCosts)
        {
            // Delegates to MedicalCostsRules over MedicalCostsDAO instead of the charge-info
            // rules. The same session is still disconnected in finally.
            ISession clsISession = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int intReturn = 1;

                MedicalCostsRules clsMedicalCostsRules = new MedicalCostsRules(
                    new MedicalCostsDAO(clsISession));
                // A positive rules result gives 0; anything else gives 1. The cost list comes back
                // through the ref parameter as the rules left it.
                int nReturn = clsMedicalCostsRules.GetMedicalCosts(
                    strPatID, nVisitID, ref clsListMidecalCosts);
                if (nReturn > 0)
                {
                    intReturn = 0;
                }
                this.StopSW("IHDPatient.IHDWSChargeInfo.GetMedicalCosts");
                return intReturn;
            }
            catch (System.Exception clsException)
            {
                this.AddErrorLog(clsException);
                throw new Exception(clsException.TargetSite.ToString(), clsException);
            }
            finally
            {
                clsISession.Disconnect();
            }
        }

        /// <summary>
        /// 费用项目价格,返回费用类型，HIS中心目录
        /// </summary>
        /// <param name="strChargeType">病人费别</param>
        /// <param name="clsListChargeItemPrice">适用费用信息列表</param>
        /// <returns>
        ///			=0	成功
        ///			=1	
        ///			<0	服务器上的错误信息)
        /// </returns>
        public int GetChargeItemPriceList(string strChargeType,
            ref IHDChargeItemPriceList clsListChargeItemPrice)
        {
            ISession clsISession = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int intReturn = 1;
                // bReturn starts true and is passed by ref to CalculatePriceList. The method
                // reports 0 only if the helper leaves it true, and 1 if the helper sets it false.
                bool bReturn = true;


                // CalculatePriceList is a base-class helper that receives this method's session.
                // InsertInpBillDetail makes the same call and afterwards reads dBasicPrice and
                // dPriceOut from the list, so the helper updates the list's entries in place.
                this.CalculatePriceList(clsISession, strChargeType, ref clsListChargeItemPrice, ref bReturn);

                if (bReturn)
                {
                    intReturn = 0;
                }

                this.StopSW("IHDPatient.IHDWSChargeInfo.GetChargeItemPriceList");
                return intReturn;
            }
            catch (System.Exception clsException)
            {
                this.AddErrorLog(clsException);
                throw new System.Exception(clsException.TargetSite.ToString(), clsException);
            }
            finally
            {
                clsISession.Disconnect();
            }
        }

        /// <summary>
        /// 住院收费针对病历，查询费用明细列表
        /// </summary>
        /// <param name="strPatientId">病人标识号</param>
        /// <param name="nVisitId">本次住院次数</param>
        /// <param name="clsListInpBillDetail">费用清单列表</param>
        /// <returns>
        ///			=0	表示成功
        ///			=1	表示当前病人在住院表中没有任何费用信息
        ///			<0	失败
        ///</returns>
        public int GetInpBillDetailList(string strPatientId, int nVisitId, ref IHDInpBillDetailList clsListInpBillDetail)
        {
            // Returns the patient's bill-detail rows for one visit. The same rules call serves as
            // the row source for GetOperationBillDetailList and GetBillDetailListByDate.
            ISession clsISession = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int intReturn = 1;

            
                // The rules fill the caller's list directly through the ref parameter; this method
                // adds no filtering.
                IHDChargeInfoRules clsIHDChargeInfoRules = new IHDChargeInfoRules(
                    new IHDChargeInfoDAO(clsISession));
                int nReturn = clsIHDChargeInfoRules.GetInpBillDetailList(strPatientId, nVisitId, 
                    ref clsListInpBillDetail);
                if (nReturn > 0)
                {
                    intReturn = 0;
                }

                this.StopSW("IHDPatient.IHDWSChargeInfo.GetInpBillDetailList");
                return intReturn;
            }
            catch (System.Exception clsException)
            {
                this.AddErrorLog(clsException);
                throw new System.Exception(clsException.TargetSite.ToString(), clsException);
            }
            finally
            {
                clsISession.Disconnect();
            }
        }

        /// <summary>
        /// 获得手术费用
        /// </summary>
        /// <param name="strPatientId">病人标识号</param>
        /// <param name="nVisitId">本次住院次数</param>
        /// <param name="strPerformBy">麻醉医生</param>
        /// <param name="clsListPreOperationBillDetail">手术前费用列表</param>
        /// <param name="clsListOperationBillDetail">手术费用列表</param>
        /// <param name="clsListAfterOperationBillDetail">手术后费用列表</param>
        /// <returns>
        ///			=0	表示成功
        ///			=1	表示当前病人没有任何费用信息
        ///			<0	失败
        /// </returns>
        public int GetOperationBillDetailList(string strPatientId, int nVisitId, string strPerformBy,
          ref IHDInpBillDetailList clsListPreOperationBillDetail, ref IHDInpBillDetailList clsListOperationBillDetail, ref IHDInpBillDetailList clsListAfterOperationBillDetail)
        {
            // Splits one visit's bill rows into before-operation, operation and after-operation
            // lists, using two item numbers that bracket the operation.
            ISession clsISession = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int intReturn = 1;
                // Both rules objects and the department lookup below share one session, so every
                // query in this call uses the same connection.
                InpBillDetailRules clsInpBillDetailRules = new InpBillDetailRules(new InpBillDetailDAO(clsISession));
                IHDChargeInfoRules clsIHDChargeInfoRules = new IHDChargeInfoRules(new IHDChargeInfoDAO(clsISession));
                string strDeptCode = string.Empty;
                //查询麻醉科的科室代码   
                DeptDictRules clsDeptDictRules = new DeptDictRules(new DeptDictDAO(clsISession));
                // Resolves the department code from the literal name. A result of 0 makes the
                // method return 1 at once: the three lists stay untouched and StopSW is not
                // called, though finally still disconnects the session.
                int nReturn = clsDeptDictRules.GetDeptCodeByDeptName("麻醉科", ref strDeptCode);
                if (nReturn == 0)
                    return 1;
                // Both bounds start at 0. GetPatOperationItemNo sets them for this patient, visit,
                // performer and department code.
                int nAfterOperationItemNo = 0;
                int nPreOperationItemNo = 0;
                //取得手术起始手术专业费项目序号和手术结束麻醉费用项目序号
                nReturn = clsInpBillDetailRules.GetPatOperationItemNo(strPatientId, nVisitId,
                strPerformBy, strDeptCode, ref nPreOperationItemNo, ref nAfterOperationItemNo);
                // Rows are split only when the item-number lookup returns a positive result.
                // Otherwise no list changes and the result stays 1.
                if (nReturn > 0)
                {
                    // A fresh list receives all bill rows. The rules result is not checked, so if
                    // no rows come back the loop adds nothing and the method still returns 0.
                    IHDInpBillDetailList clsListInpBillDetail = new IHDInpBillDetailList();
                    clsIHDChargeInfoRules.GetInpBillDetailList(strPatientId, nVisitId, ref clsListInpBillDetail);
                    foreach (IHDInpBillDetail clsInpBill in clsListInpBillDetail)
                    {
                        // The operation list includes both bounds. Example with pre 5 and after 9:
                        // item 3 goes to the pre list, items 5 and 9 to the operation list, and
                        // item 10 to the after list. The output lists are appended to, not
                        // cleared. A null output list makes Add throw, and that exception is
                        // wrapped by the catch.
                        if (clsInpBill.nItemNo < nPreOperationItemNo)
                            clsListPreOperationBillDetail.Add(clsInpBill);
                        else if (clsInpBill.nItemNo > nAfterOperationItemNo)
                            clsListAfterOperationBillDetail.Add(clsInpBill);
                        else
                            clsListOperationBillDetail.Add(clsInpBill);
                    }
                    // Reports 0 once the split has run, even if all three lists are still empty.
                    intReturn = 0;
                }
                this.StopSW("IHDPatient.IHDWSChargeInfo.GetInpBillDetailList");
                return intReturn;
            }
            catch (System.Exception clsException)
            {
                this.AddErrorLog(clsException);
                throw new System.Exception(clsException.TargetSite.ToString(), clsException);
            }
            finally
            {
                clsISession.Disconnect();
            }
        }

        /// <summary>
        /// 获得一天内的费用明细
        /// </summary>
        /// <param name="strPatientId">病人标识号</param>
        /// <param name="nVisitId">本次住院次数</param>
        /// <param name="date">费用日期</param>
        /// <param name="clsListBillDetail">费用明细列表</param>
        /// <returns>
        ///			=0	表示成功
        ///			=1	表示当前病人没有任何费用信息
        ///			<0	失败
        /// </returns>
        public int GetBillDetailListByDate(string strPatientId, int nVisitId, DateTime date, 
            ref IHDInpBillDetailList clsListBillDetail)
        {
            // Keeps only the rows of one visit whose billing time falls on the given day.
            ISession clsISession = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int intReturn = 1;
                IHDChargeInfoRules clsIHDChargeInfoRules = new IHDChargeInfoRules(new IHDChargeInfoDAO(clsISession));
                // A local list receives all rows; only matching rows are copied into the caller's
                // list, which is appended to, not cleared.
                IHDInpBillDetailList clsListInpBillDetail = new IHDInpBillDetailList();
                int nReturn = clsIHDChargeInfoRules.GetInpBillDetailList(strPatientId, nVisitId, ref clsListInpBillDetail);
                // Filtering runs only when the rules report a positive result. Otherwise the
                // caller's list is unchanged and 1 is returned.
                if (nReturn > 0)
                {
                    foreach (IHDInpBillDetail clsInpBillDetail in clsListInpBillDetail)
                    {
                        // Only the calendar date of the billing time is compared, against date
                        // exactly as passed. A date argument with a time of day other than
                        // midnight matches no row. A row with a null billing time makes .Value
                        // throw InvalidOperationException, which the catch wraps.
                        if (clsInpBillDetail.dtBillingDateTime.Value.Date == date)
                        {
                            clsListBillDetail.Add(clsInpBillDetail);
                        }
                    }
                    // Set to 0 whenever the visit has any rows, even if none fall on the requested
                    // day.
                    intReturn = 0;
                }
                this.StopSW("IHDPatient.IHDWSChargeInfo.GetInpBillDetailList");
                return intReturn;
            }
            catch (System.Exception clsException)
            {
                this.AddErrorLog(clsException);
                throw new System.Exception(clsException.TargetSite.ToString(), clsException);
            }
            finally
            {
                clsISession.Disconnect();
            }
        }
       
        /// <summary>
        /// 查询 费用项目当前价格信息，HIS中心目录
        /// </summary>
        /// <param name="eChargeItemClass">费用类别</param>
        /// <param name="strItemCode">费用项目编码</param>
        /// <param name="clsListCurrentPrice">HISWS-MIWS接口信息列表</param>
        ///	=0	表示获得正确返回值
        ///		=1	
        ///		<0	服务器上的错误信息
        public int GetCurrentPrice(IHDEnumChargeItemClass eChargeItemClass, string strItemCode, ref IHDCurPriceList clsListCurrentPrice)
        {
            // Looks up the current price rows for one item, identified by item class and item
            // code.
            ISession clsISession = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();

                int intReturn = 1;
                IHDChargeInfoRules clsIHDChargeInfoRules = new IHDChargeInfoRules(
                    new IHDChargeInfoDAO(clsISession));
                // The rules method is GetCurrentPriceList. Its positive result maps to 0, and the
                // price list comes back through the ref parameter.
                int nReturn = clsIHDChargeInfoRules.GetCurrentPriceList(eChargeItemClass, strItemCode,
                    ref clsListCurrentPrice);
                if (nReturn > 0)
                {
                    intReturn = 0;
                }
                this.StopSW("IHDPatient.IHDWSChargeInfo.GetCurrentPrice");

                return intReturn;
            }
            catch (System.Exception clsException)
            {
                this.AddErrorLog(clsException);
                throw new Exception(clsException.TargetSite.ToString(), clsException);
            }
            finally
            {
                clsISession.Disconnect();
            }
        }

        /// <summary>
        /// 插入住院计费表
        /// </summary>
        /// <param name="clsInpBillDetail">住院病人费用明细表类</param>
        ///	=0	安排成功
        ///		<0	服务器上的错误信息
        public int InsertInpBillDetail(ref IHDInpBillDetail clsInpBillDetail)
        {
            // Writes one bill row in a single transaction. The order matters: the item number, the
            // charge type and the prices must all be set on the row before the insert, and the
            // commit comes last.
            ISession clsISession = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = clsISession.BeginTransaction())
            {
                try
                {
                    this.StartSW();
                    int intReturn = 1;
                    // CareReportRules is used here only to read the highest existing item number
                    // for the visit.
                    CareReportRules clsCareReportRules = new CareReportRules(new CareReportDAO(clsISession));
                    clsCareReportRules.SetValidate(new CareReportValidate());
                    // nNo receives the visit's current highest item number. nVisitId.Value throws
                    // when the visit number is null, before anything is written.
                    int nNo = 0;
                    //自动录入费用序号   
                    clsCareReportRules.GetMaxItemNo(
                        clsInpBillDetail.strPatientId,
                        clsInpBillDetail.nVisitId.Value,
                        ref nNo);
                    // The new row takes the next number. Example: a highest existing number of 12
                    // gives 13; with a returned value of 0, the row gets 1.
                    clsInpBillDetail.nItemNo = nNo + 1;
                    // The visit query carries patient and visit so that the patient's charge type
                    // for this visit can be read.
                    IHDPatVisitQry clsIHDPatVisitQry = new IHDPatVisitQry();
                    clsIHDPatVisitQry.strPatientID = clsInpBillDetail.strPatientId;
                    clsIHDPatVisitQry.nVisitID = clsInpBillDetail.nVisitId;
                    IHDPatVisitInfoList clsIHDPatVisitInfoList = new IHDPatVisitInfoList();
                    PatMasterIndexRules clsPatMasterIndexRules = new PatMasterIndexRules(new PatMasterIndexDAO(clsISession));
                    clsPatMasterIndexRules.SetValidate(new PatMasterIndexValidate());
                    int nPatVisitInfoList = clsPatMasterIndexRules.GetPatVisitInfo(
                    clsIHDPatVisitQry, ref clsIHDPatVisitInfoList);
                    string strChargeType = string.Empty;
                    // Only the first visit row returned supplies the charge type; any further rows
                    // are ignored.
                    if (nPatVisitInfoList > 0)
                    {
                        strChargeType = clsIHDPatVisitInfoList[0].strChargeType;
                    }
                    else
                    {
                        // A missing visit throws IHDWSException inside the try block. The catch
                        // then rolls back, logs, and rethrows it wrapped, so no row is inserted.
                        throw new IHDWSException(clsInpBillDetail.strPatientId + "病人" + clsInpBillDetail.nVisitId + "次就诊信息不存在");
                    }
                    //扣费时的费用计算
                    IHDChargeItemPriceList clsListChargeItemPrice = new IHDChargeItemPriceList();
                    // A one-entry price list is built from the row's class, code, spec and units,
                    // so the shared pricing helper can price this single item for the visit's
                    // charge type.
                    IHDChargeItemPrice clsChargeItemPrice = new IHDChargeItemPrice();
                    clsChargeItemPrice.eChargeItemClass = clsInpBillDetail.eChargeItemClass;
                    clsChargeItemPrice.strItemCode = clsInpBillDetail.strItemCode;
                    clsChargeItemPrice.strItemSpec = clsInpBillDetail.strItemSpec;
                    clsChargeItemPrice.strUnits = clsInpBillDetail.strUnits;
                    clsListChargeItemPrice.Add(clsChargeItemPrice);
                    // bReturn is not read after the helper returns. The costs below come from
                    // whatever the helper left in the list entry.
                    bool bReturn = true;
                    this.CalculatePriceList(clsISession, strChargeType, ref clsListChargeItemPrice, ref bReturn);
                    // Index 0 is the single entry added above. Example: a basic price of 2.5, a
                    // price out of 3.0 and an amount of 4 give dCosts 10 and dCharges 12.
                    clsInpBillDetail.dCosts = clsListChargeItemPrice[0].dBasicPrice * clsInpBillDetail.dAmount;
                    clsInpBillDetail.dCharges = clsListChargeItemPrice[0].dPriceOut * clsInpBillDetail.dAmount;

                    InpBillDetailRules clsInpBillDetailRules = new InpBillDetailRules(new InpBillDetailDAO(clsISession));
                    // The row is inserted only after its item number, costs and charges are set.
                    // The caller sees these values through the ref parameter.
                    clsInpBillDetailRules.InsertInpBillDetail(clsInpBillDetail);
                    intReturn = 0;
                    // Commit runs before StopSW. If the commit throws, the catch rolls back and
                    // the timer is not stopped.
                    tx.Commit();
                    this.StopSW("IHDPatient.IHDWSChargeInfo.InsertInpBillDetail");
                    return intReturn;
                }
                catch (System.Exception clsException)
                {
                    // Rollback comes before logging, so the transaction is undone even if logging
                    // fails.
                    tx.Rollback();
                    this.AddErrorLog(clsException);
                    throw new System.Exception(clsException.TargetSite.ToString(), clsException);
                }
                finally
                {
                    // This finally block runs before the using statement disposes the transaction,
                    // so the session is disconnected while the transaction object is still alive.
                    clsISession.Disconnect();
                }
            }
        }

        /// <summary>
        /// 插入住院病人临时费用记录表
        /// </summary>
        /// <param name="clsInpChargeItem">住院病人临时费用记录</param>
        ///	=0	表示成功
        ///	<0	失败
        public int InsertInpChargeItemTemp(ref IHDInpChargeItemTemp clsInpChargeItem)
        {
            // Inserts one temporary charge row inside a transaction, after giving it a new serial
            // number.
            ISession clsISession = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = clsISession.BeginTransaction())
            {
                try
                {
                    this.StartSW();
                    int intReturn = 1;
                    long nSeriesNo = 0;
                    IHDChargeInfoRules clsIHDChargeInfoRules = new IHDChargeInfoRules(new IHDChargeInfoDAO(clsISession));
                    // The serial number comes from the charge-info rules and is written into
                    // lSerialNo. This overwrites any value the caller set, before a second rules
                    // object, on the same session and transaction, inserts the row.
                    clsIHDChargeInfoRules.FetchInpChargeItemTempSeriesNo(ref nSeriesNo);
                    clsInpChargeItem.lSerialNo = nSeriesNo;
                    InpChargeItemTempRules clsInpChargeItemTempRules = new InpChargeItemTempRules(
                        new InpChargeItemTempDAO(clsISession));
                    clsInpChargeItemTempRules.InsertInpChargeItemTemp(clsInpChargeItem);
                    intReturn = 0;
                    // Commit makes the serial-number fetch and the insert take effect together;
                    // any exception before this point rolls both back.
                    tx.Commit();
                    this.StopSW("IHDPatient.IHDWSChargeInfo.InsertInpChargeItemTemp");

                    return intReturn;
                }
                catch (System.Exception clsException)
                {
                    tx.Rollback();
                    this.AddErrorLog(clsException);
                    throw new System.Exception(clsException.TargetSite.ToString(), clsException);
                }
                finally
                {
                    clsISession.Disconnect();
                }
            }
        }

        /// <summary>
        /// 查询病人的费用明细
        /// </summary>
        /// <param name="clsInpBillDetailQry">病人费用明细查询条件</param>
        /// <param name="clsListInpBillDetail">病人费用明细列表</param>
        ///	=0	表示成功
        ///			=1	表示当前住院号无费用
        ///			<0	失败
        public int SearchInpBillDetailList(IHDInpBillDetailQry clsInpBillDetailQry, 
            ref IHDInpBillDetailList clsListInpBillDetail)
        {
            // Searches bill details by the conditions carried in the query object.
            ISession clsISession = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int intReturn = 1;

                InpBillDetailRules clsInpBillDetailRules = new InpBillDetailRules(new InpBillDetailDAO(clsISession));
                // InpBillDetailRules does the search. A positive result maps to 0, and the rows
                // come back through the ref list.
                int nReturn = clsInpBillDetailRules.SearchInpBillDetailList(clsInpBillDetailQry, ref clsListInpBillDetail);
                if (nReturn > 0)
                {
                    intReturn = 0;
                }

                this.StopSW("IHDPatient.IHDWSChargeInfo.SearchInpBillDetailList");

                return intReturn;
            }
            catch (System.Exception clsException)
            {
                this.AddErrorLog(clsException);
                throw new System.Exception(clsException.TargetSite.ToString(), clsException);
            }
            finally
            {
                clsISession.Disconnect();
            }
        }

        /// <summary>
        /// 获得医疗目录对应医保目录信息列表
        /// </summary>
        /// <param name="strPatientID">病人标识号</param>
        /// <param name="nVisitID">本次住院次数</param>
        /// <param name="strChargeType">病人费用类型</param>
        /// <param name="clsListHospToMI">医保目录与医院对应关系信息列表</param>
        /// <returns>
        ///         =0      成功
        ///			=1	住院计费系统此病人没有费用信息
        ///			<0	服务器上的错误信息
        /// </returns>
        public int GetHospToMIList(string strPatientID, int nVisitID, string strChargeType,
            ref IHDBZDM_VS_YBDMList clsListHospToMI)
        {
            // Returns the mapping rows for the patient, visit and charge type.
            ISession clsISession = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int intReturn = 1;

                // BzdmVsYbdmRules works over BzdmVsYbdmDAO on the shared session. Only its sign
                // decides the 0 or 1 result.
                BzdmVsYbdmRules clsBzdmVsYbdmRules = new BzdmVsYbdmRules(new BzdmVsYbdmDAO(clsISession));
                int nReturn = clsBzdmVsYbdmRules.GetHospToMIList(
                    strPatientID,
                    nVisitID,
                    strChargeType,
                    ref clsListHospToMI);
                if (nReturn > 0)
                {
                    intReturn = 0;
                }

                this.StopSW("IHDPatient.IHDWSChargeInfo.GetHospToMIList");

                return intReturn;
            }
            catch (System.Exception clsException)
            {
                this.AddErrorLog(clsException);
                throw new System.Exception(clsException.TargetSite.ToString(), clsException);
            }
            finally
            {
                clsISession.Disconnect();
            }
        }

        /// <summary>
        /// 获取医保目录
        /// </summary>
        /// <param name="strPatientID">病人ID</param>
        /// <param name="nVisitID">病人就诊次数</param>
        /// <param name="strChargeType">费别</param>
        /// <param name="clsListMI">返回列表</param>
        /// <returns>
        /// =0   执行成功
        ///	=1   无匹配的医保目录
        ///	<0   执行出错
        /// </returns>
        public int GetMIQueryList(string strPatientID, int nVisitID, string strChargeType,
            ref IHDINSUR_CODE_DICTLIST clsListMI)
        {
            // Returns insurance-catalog rows for the patient, visit and charge type.
            ISession clsISession = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int intReturn = 1;
                InsurCodeDictRules clsInsurCodeDictRules = new InsurCodeDictRules(
                    new InsurCodeDictDAO(clsISession));
                // InsurCodeDictRules fills clsListMI. A non-positive result leaves the method
                // returning 1.
                int nReturn = clsInsurCodeDictRules.GetMIQueryList
                    (
                    strPatientID,
                    nVisitID,
                    strChargeType,
                    ref clsListMI);
                if (nReturn > 0)
                {
                    intReturn = 0;
                }

                this.StopSW("IHDPatient.IHDWSChargeInfo.GetMIQueryList");

                return intReturn;

            }
            catch (System.Exception clsException)
            {
                this.AddErrorLog(clsException);
                throw new System.Exception(clsException.TargetSite.ToString(), clsException);
            }
            finally
            {
                clsISession.Disconnect();
            }
        }

        /// <summary>
        /// 针对MIS通过名称查询价格信息
        /// </summary>
        /// <param name="clsListCurPrice">输入输出参数列表</param>
        /// <returns>
        ///		=0  获得成功
        ///		<0 其他错误
        /// </returns>
        public int GetPriceByName(ref IHDCurPriceList clsListCurPrice)
        {
            // Looks up prices by name. The rules take their input from the list passed in and
            // write their result back into it.
            ISession clsISession = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int intReturn = 1;
                IHDChargeInfoRules clsIHDChargeInfoRules = new IHDChargeInfoRules(new IHDChargeInfoDAO(clsISession));
                // No other parameter feeds the query. A positive result gives 0, and the list
                // returns as the rules left it.
                int nReturn = clsIHDChargeInfoRules.GetPriceByName(ref clsListCurPrice);
                if (nReturn > 0)
                {
                    intReturn = 0;
                }
                this.StopSW("IHDPatient.IHDWSChargeInfo.GetPriceByName");
                return intReturn;
            }
            catch (System.Exception clsException)
            {
                this.AddErrorLog(clsException);
                throw new System.Exception(clsException.TargetSite.ToString(), clsException);
            }
            finally
            {
                clsISession.Disconnect();
            }
        }

        /// <summary>
        /// 计算该病人的手术费用、手术前费用、手术后费用
        /// </summary>
        /// <param name="strPatientId">病人标识号</param>
        /// <param name="nVisitId">本次住院次数</param>
        /// <param name="strPerformBy">手术医生</param>
        /// <param name="clsOperationCosts">返回功能实体</param>
        /// <returns>
        ///		=0	表示成功
        ///		=1	表示数据库操作错
        ///		<0	失败
        /// </returns>
        public int GetOperationCosts(string strPatientId, int nVisitId,
            string strPerformBy, ref IHDOperationCosts clsOperationCosts)
        {
            // Computes three separate cost totals for the operation section of a visit, using the
            // same item-number bounds as GetOperationBillDetailList.
            ISession clsISession = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int intReturn = 1;

                string strDeptCode = string.Empty;
                //查询麻醉科的科室代码   
                DeptDictRules clsDeptDictRules = new DeptDictRules(new DeptDictDAO(clsISession));
                // Department lookup by the literal name, as in GetOperationBillDetailList. A
                // result of 0 returns 1 at once, leaving clsOperationCosts unchanged and StopSW
                // uncalled.
                int nReturn = clsDeptDictRules.GetDeptCodeByDeptName("麻醉科", ref strDeptCode);
                if (nReturn == 0)
                    return 1;

                int nAfterOperationItemNo = 0;
                int nPreOperationItemNo = 0;
                InpBillDetailRules clsInpBillDetailRules = new InpBillDetailRules(new InpBillDetailDAO(clsISession));
                //取得手术起始手术专业费项目序号和手术结束麻醉费用项目序号
                nReturn = clsInpBillDetailRules.GetPatOperationItemNo(strPatientId, nVisitId, strPerformBy,
                    strDeptCode, ref nPreOperationItemNo, ref nAfterOperationItemNo);
                // The totals are computed only when the item-number lookup returns a positive
                // result.
                if (nReturn > 0)
                {
                    // The operation total is keyed by performer and department code, the
                    // pre-operation total by the pre item number, and the after-operation total by
                    // the after item number. None of the three return codes is checked, so any
                    // total can remain null.
                    Nullable<double> dCosts = new Nullable<double>();
                    clsInpBillDetailRules.GetPatOperationCosts(strPatientId, nVisitId, strPerformBy, strDeptCode, ref dCosts);
                    Nullable<double> dPreCosts = new Nullable<double>();
                    clsInpBillDetailRules.GetPatPreOperationCosts(strPatientId, nVisitId, nPreOperationItemNo, ref dPreCosts);
                    Nullable<double> dAfterCosts = new Nullable<double>();
                    clsInpBillDetailRules.GetPatAfterOperationCosts(strPatientId, nVisitId, nAfterOperationItemNo, ref dAfterCosts);
                    // The three totals are copied as they are, null included. clsOperationCosts
                    // must not be null here, or the assignment throws and the catch wraps the
                    // exception.
                    clsOperationCosts.dOperationCosts = dCosts;
                    clsOperationCosts.dPreOperationCosts = dPreCosts;
                    clsOperationCosts.dAfterOperationCosts = dAfterCosts;
                    intReturn = 0;
                }
                this.StopSW("IHDPatient.IHDWSChargeInfo.GetPatOperationCosts");
                return intReturn;
            }
            catch (System.Exception clsException)
            {
                this.AddErrorLog(clsException);
                throw new System.Exception(clsException.TargetSite.ToString(), clsException);
            }
            finally
            {
                clsISession.Disconnect();
            }
        }

        /// <summary>
        /// 获得病人的非手术费用
        /// </summary>
        /// <param name="strPatientId">病人标识号</param>
        /// <param name="nVisitId">本次住院次数</param>
        /// <param name="dNoOperationCosts">非手术费用</param>
        /// <returns>
        ///		=0	表示成功
        ///		=1	表示数据库操作错
        ///		<0	失败
        /// </returns>
        public int GetPatNoOperationCosts(string strPatientId, int nVisitId, ref Nullable<double> dNoOperationCosts)
        {
            // Returns one non-operation total for the visit through the nullable ref parameter.
            ISession clsISession = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int intReturn = 1;
                InpBillDetailRules clsInpBillDetailRules = new InpBillDetailRules(new InpBillDetailDAO(clsISession));
                // The rules write dNoOperationCosts directly. The caller's value is whatever the
                // rules left, even when 1 is returned.
                int nReturn = clsInpBillDetailRules.GetPatNoOperationCosts(strPatientId, nVisitId, ref dNoOperationCosts);
                if (nReturn > 0)
                {
                    intReturn = 0;
                }
                this.StopSW("IHDPatient.IHDWSChargeInfo.GetPatNoOperationCosts");
                return intReturn;
            }
            catch (System.Exception clsException)
            {
                this.AddErrorLog(clsException);
                throw new System.Exception(clsException.TargetSite.ToString(), clsException);
            }
            finally
            {
                clsISession.Disconnect();
            }
        }

        /// <summary>
        /// 获取病人的费用和费用日期的列表
        /// </summary>
        /// <param name="strPatientId">病人标识号</param>
        /// <param name="nVisitId">本次住院次数</param>
        /// <param name="clsListCostsAndDate">病人的费用和费用日期的列表</param>
        /// <returns>
        ///		=0	表示成功
        ///		=1	表示数据库操作错	
        ///		<0	失败
        /// </returns>
        public int GetCostsAndDateList(string strPatientId, int nVisitId, ref IHDCostsAndDateList clsListCostsAndDate)
        {
            // Returns the visit's cost and date pairs as a list.
            ISession clsISession = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int intReturn = 1;
                InpBillDetailRules clsInpBillDetailRules = new InpBillDetailRules(new InpBillDetailDAO(clsISession));
                // A positive result from InpBillDetailRules gives 0. The list is filled through
                // the ref parameter.
                int nReturn = clsInpBillDetailRules.GetCostsAndDateList(strPatientId, nVisitId, ref clsListCostsAndDate);
                if (nReturn > 0)
                {
                    intReturn = 0;
                }
                this.StopSW("IHDPatient.IHDWSChargeInfo.GetCostsAndDateList");
                return intReturn;
            }
            catch (System.Exception clsException)
            {
                this.AddErrorLog(clsException);
                throw new System.Exception(clsException.TargetSite.ToString(), clsException);
            }
            finally
            {
                clsISession.Disconnect();
            }
        }

        /// <summary>
        /// 获得指定科室的出院病人费用统计信息
        /// </summary>
        /// <param name="clsDeptDischargeCostsQry">查询条件</param>
        /// <param name="clsDeptDischargeCosts">科室的出院病人费用统计信息</param>
        /// <returns>
        ///		=0	表示成功
        ///		=1	表示数据库操作错	
        ///		<0	失败
        /// </returns>
        public int GetDeptDischargeCostsInfo(IHDDeptDischargeCostsQry clsDeptDischargeCostsQry, 
            ref IHDDeptDischargeCosts clsDeptDischargeCosts)
        {
            // Builds discharge-cost totals for a department plus a per-fee-class breakdown,
            // grouped by the inpatient receipt fee dictionary.
            ISession clsISession = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int intReturn = 1;
                IHDChargeInfoRules clsIHDChargeInfo = new IHDChargeInfoRules(new IHDChargeInfoDAO(clsISession));
                // Only this totals query decides the return code. The breakdown below is built
                // whether or not it returned a positive result.
                int nReturn = clsIHDChargeInfo.GetDeptDischargeCosts(clsDeptDischargeCostsQry, ref clsDeptDischargeCosts);

                IHDDeptDischargeCostsDetailList clsCostsDetailList = new IHDDeptDischargeCostsDetailList();
                // The detail rows fetched here are grouped below; this call's return code is not
                // checked.
                clsIHDChargeInfo.GetDeptDischargeCostsDetail(clsDeptDischargeCostsQry, ref clsCostsDetailList);
                InpRcptFeeDictRules clsInpRcptFeeDictRules = new InpRcptFeeDictRules(new InpRcptFeeDictDAO(clsISession));
                clsInpRcptFeeDictRules.SetValidate(new InpRcptFeeDictValidate());
                IHDInpRcptFeeList clsInpRcptFeeList = new IHDInpRcptFeeList();
                // The fee dictionary sets the order of the breakdown: one output entry per
                // dictionary entry that has any matching row.
                clsInpRcptFeeDictRules.GetInpRcptFeeList(ref clsInpRcptFeeList);
                // Replaces any breakdown list already on the result object, so repeated calls do
                // not accumulate entries.
                clsDeptDischargeCosts.clsListDeptCostsDetail = new IHDDeptDischargeCostsDetailList();
                foreach (IHDInpRcptFee clsInpRcptFee in clsInpRcptFeeList)
                {
                    IHDDeptDischargeCostsDetail clsDeptCostsDetail = new IHDDeptDischargeCostsDetail();
                    clsDeptCostsDetail.dPayments = 0.0;
                    bool bFlag = false;

                    foreach (IHDDeptDischargeCostsDetail clsDeptCostsDetailNew in clsCostsDetailList)
                    {
                        // A detail row matches a dictionary entry when its strFeeClassName equals
                        // either the entry's code or its name. Example: an entry with code A and
                        // name X, with rows labelled A paying 30 and X paying 20, yields one entry
                        // named X with 50.
                        if (clsInpRcptFee.strFeeClassCode == clsDeptCostsDetailNew.strFeeClassName
                            || clsInpRcptFee.strFeeClassName == clsDeptCostsDetailNew.strFeeClassName)
                        {
                            // A row that matches two dictionary entries is added into both
                            // entries' sums.
                            clsDeptCostsDetail.dPayments += clsDeptCostsDetailNew.dPayments;
                            clsDeptCostsDetail.strFeeClassName = clsInpRcptFee.strFeeClassName;
                            bFlag = true;
                        }
                    }
                    // Entries with no matching row are left out, not reported with 0.
                    if (bFlag)
                        clsDeptDischargeCosts.clsListDeptCostsDetail.Add(clsDeptCostsDetail);
                }

                if (nReturn > 0)
                {
                    intReturn = 0;
                }
                this.StopSW("IHDPatient.IHDWSChargeInfo.GetDeptDischargeCostsInfo");
                return intReturn;
            }
            catch (System.Exception clsException)
            {
                this.AddErrorLog(clsException);
                throw new System.Exception(clsException.TargetSite.ToString(), clsException);
            }
            finally
            {
                clsISession.Disconnect();
            }
        }
        
        /// <summary>
        /// 获得科室的年费用信息列表
        /// </summary>
        /// <param name="strDeptCode">科室代码</param>
        /// <param name="clsListDeptYearCosts">科室的年费用信息列表</param>
        /// <returns>
        ///		=0	表示成功
        ///		=1	表示数据库操作错	
        ///		<0	失败
        /// </returns>
        public int GetDeptYearCosts(string strDeptCode, ref IHDDeptYearCostsList clsListDeptYearCosts)
        {
            // Returns yearly cost rows for one department code.
            ISession clsISession = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int intReturn = 1;
                IHDChargeInfoRules clsIHDChargeInfo = new IHDChargeInfoRules(new IHDChargeInfoDAO(clsISession));
                // The rules fill the yearly list through ref. A positive result gives 0, anything
                // else gives 1.
                int nReturn = clsIHDChargeInfo.GetDeptYearCosts(strDeptCode, ref  clsListDeptYearCosts);
                if (nReturn > 0)
                {
                    intReturn = 0;
                }
                this.StopSW("IHDPatient.IHDWSChargeInfo.GetDeptYearCosts");
                return intReturn;
            }
            catch (System.Exception clsException)
            {
                this.AddErrorLog(clsException);
                throw new System.Exception(clsException.TargetSite.ToString(), clsException);
            }
            finally
            {
                clsISession.Disconnect();
            }
        }

        /// <summary>
        /// 获得模板费用列表
        /// </summary>
        /// <param name="strDeptCode">科室代码</param>
        /// <param name="clsListTemplateBillInfo">模板费用列表</param>
        /// <returns>
        ///		=0	表示成功
        ///		=1	无数据
        /// </returns>
        public int GetTemplateBillInfoList(string strDeptCode, ref IHDTemplateBillMasterList clsListTemplateBillInfo)
        {
            // Returns the fee templates for a department code.
            ISession clsISession = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int intReturn = 1;
                IHDChargeInfoRules clsIHDChargeInfoRules = new IHDChargeInfoRules(new IHDChargeInfoDAO(clsISession));
                // The template list is filled by the rules. Only a positive result maps to 0.
                int nReturn = clsIHDChargeInfoRules.GetTemplateBillInfoList(strDeptCode, ref clsListTemplateBillInfo);
                if (nReturn > 0)
                {
                    intReturn = 0;
                }

                this.StopSW("IHDPatient.IHDWSChargeInfo.GetTemplateBillInfoList");

                return intReturn;
            }
            catch (System.Exception clsException)
            {
                this.AddErrorLog(clsException);
                throw new System.Exception(clsException.TargetSite.ToString(), clsException);
            }
            finally
            {
                clsISession.Disconnect();
            }
        }

        /// <summary>
        /// 删除模板单记录
        /// </summary>
        /// <param name="strTemplateBillID">模板单标识</param>
        /// <returns>
        ///			=0	成功
        /// </returns>
        public int DeleteTemplateBill(string strTemplateBillID)
        {
            // Removes one template, its item rows and its master row, in one transaction.
            ISession clsISession = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = clsISession.BeginTransaction())
            {
                try
                {
                    this.StartSW();
                    int intReturn = 1;

                    // 删除模板单表
                    TemplateBillItemsRules clsTemplateBillItemsRules = new TemplateBillItemsRules(
                        new TemplateBillItemsDAO(clsISession));
                    // Item rows are deleted before the master row. If either delete throws, the
                    // catch rolls back both, so neither delete takes effect.
                    clsTemplateBillItemsRules.DeteleTemplateBillItems(strTemplateBillID);

                    // 删除模板单主表
                    TemplateBillMasterRules clsTemplateBillMasterRules = new TemplateBillMasterRules(
                        new TemplateBillMasterDAO(clsISession));
                    clsTemplateBillMasterRules.DeteleTemplateBillMaster(strTemplateBillID);

                    // Reaching this point means both deletes ran without an exception; 0 does not
                    // say how many rows were removed.
                    intReturn = 0;
                    tx.Commit();

                    this.StopSW("IHDClinic.IHDWSExam.DeleteTemplateBill");

                    return intReturn;
                }
                catch (System.Exception clsException)
                {
                    tx.Rollback();
                    this.AddErrorLog(clsException);
                    throw new System.Exception(clsException.TargetSite.ToString(), clsException);
                }
                finally
                {
                    clsISession.Disconnect();
                }
            }
        }

        /// <summary>
        /// 保存费用模版
        /// </summary>
        /// <param name="clsTemplateBillInfo">费用模版对象</param>
        /// <returns>
        ///			=0	成功
        /// </returns>
        public int SaveTemplateBillInfo(ref IHDTemplateBillMaster clsTemplateBillInfo)
        {
            // Saves a template master and all its items under a newly fetched identifier, in one
            // transaction.
            ISession clsISession = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = clsISession.BeginTransaction())
            {
                try
                {
                    this.StartSW();
                    int intReturn = 1;

                    string strTemplateBillID = string.Empty;
                    IHDChargeInfoRules clsIHDChargeInfoRules = new IHDChargeInfoRules(
                        new IHDChargeInfoDAO(clsISession));
                    // The new identifier always replaces any identifier the caller set on the
                    // master.
                    clsIHDChargeInfoRules.FetchNewTemplateId(ref strTemplateBillID);
                    clsTemplateBillInfo.strTemplateBillId = strTemplateBillID;

                    TemplateBillMasterRules clsTemplateBillMasterRules = new TemplateBillMasterRules(
                        new TemplateBillMasterDAO(clsISession));
                    // The master is inserted first, then each item carrying the same identifier.
                    // The caller's object holds the new identifier after the call.
                    clsTemplateBillMasterRules.InsertTemplateBillMaster(clsTemplateBillInfo);

                    TemplateBillItemsRules clsTemplateBillItemsRules = new TemplateBillItemsRules(
                        new TemplateBillItemsDAO(clsISession));
                    // A null item list makes the foreach throw; the catch then rolls back,
                    // including the master insert.
                    foreach (IHDTemplateBillItems clsTemplateBillItem in clsTemplateBillInfo.clsListTemplateBillItems)
                    {
                        clsTemplateBillItem.strTemplateBillId = strTemplateBillID;
                        clsTemplateBillItemsRules.InsertTemplateBillDetail(clsTemplateBillItem);
                    }

                    intReturn = 0;
                    // Commit covers the identifier fetch, the master insert and every item insert
                    // together.
                    tx.Commit();

                    this.StopSW("IHDInpat.IHDWSPresc.SaveTemplateBillInfo");

                    return intReturn;
                }
                catch (System.Exception clsException)
                {
                    tx.Rollback();
                    this.AddErrorLog(clsException);
                    throw new System.Exception(clsException.TargetSite.ToString(), clsException);
                }
                finally
                {
                    clsISession.Disconnect();
                }
            }
        }

        /// <summary>
        /// 住院病人费用自付金额统计
        /// </summary>
        /// <param name="strPatientId">病人标识号</param>
        /// <param name="nVisitId">本次住院次数</param>
        /// <param name="strChargeType">费别</param>
        /// <param name="dZFBillInp">自付金额</param>
        /// <returns>
        ///		=0	表示成功
        ///		=1	无费用数据
        /// </returns>
        public int GetInpBillZFBL(string strPatientId, int nVisitId, string strChargeType, ref Nullable<double> dZFBillInp)
        {
            // Sums the self-paid part of a visit's costs. Each row's ratio is looked up for the
            // given charge type.
            ISession clsISession = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int intReturn = 1;
                IHDInpBillZfblQuyLList clsInpBillZfblQuyLList = new IHDInpBillZfblQuyLList();
                // The sum starts at 0, so a visit with no rows yields 0 rather than null.
                Nullable<double> dNum = 0;      
                InpBillDetailRules clsInpBillDetailRules = new InpBillDetailRules(new InpBillDetailDAO(clsISession));
                // nReValue only decides the return code. The loop runs over whatever rows the
                // query put in the list.
                int nReValue = clsInpBillDetailRules.GetInpBillZfblQuyLList(strPatientId, nVisitId, ref clsInpBillZfblQuyLList);
                
                IHDChargeInfoRules clsIHDChargeInfoRules = new IHDChargeInfoRules(new IHDChargeInfoDAO(clsISession));
                foreach (IHDInpBillZfblQuyL clsInpBillZfblQuyL in clsInpBillZfblQuyLList)
                {
                    IHDInpBillZFBLLList clsInpBillZFBLLList = new IHDInpBillZFBLLList();
                    // A fresh result list is fetched for each row; only its first entry is used
                    // when several come back.
                    clsIHDChargeInfoRules.GetInpBillZFBL(clsInpBillZfblQuyL, strChargeType, ref clsInpBillZFBLLList);
                    if (clsInpBillZFBLLList.Count > 0)
                    {                        
                        // dZFBL is treated as a percentage of the row's cost. Example: a cost of
                        // 200 with a ratio of 20 adds 40.
                        dNum = dNum + clsInpBillZfblQuyL.dCosts * clsInpBillZFBLLList[0].dZFBL / 100;
                    }
                    //未匹配成功项目，并且为自费的(我们做过处理，匹配不成功的项目ZFBL默认为100，自费项目吧!)                    
                    else 
                    {
                        // A row with no matching ratio adds its whole cost, the same as a ratio of
                        // 100. Example: 200 at 20 plus an unmatched 50 gives 90.
                        dNum = dNum + clsInpBillZfblQuyL.dCosts;
                    }
                }
                // The sum is written back even when nReValue is not positive and the method
                // returns 1.
                dZFBillInp = dNum;                
                if (nReValue > 0)
                {
                    intReturn = 0;
                }
                this.StopSW("IHDPatient.IHDWSChargeInfo.GetInpBillDetailList");
                return intReturn;
            }
            catch (System.Exception clsException)
            {
                this.AddErrorLog(clsException);
                throw new System.Exception(clsException.TargetSite.ToString(), clsException);
            }
            finally
            {
                clsISession.Disconnect();
            }
        }	

        /// <summary>
        /// 获取该病人的预交金、总费用、自费费用
        /// </summary>
        /// <param name="strPatientID">病人标识号</param>
        /// <param name="nVisitID">本次住院次数</param>
        /// <param name="strChargeType">费用类型</param>
        /// <param name="dPrepay">返回预交金</param>
        /// <param name="dTotalCharges">返回总费用</param>
        /// <param name="dSelfCharges">返回自费费用</param>
        /// <returns>
        /// 	=0	成功
        ///		=1	出错
        /// </returns>
        public int GetPostageDue(string strPatientID, Nullable<int> nVisitID, string strChargeType, 
            ref Nullable<double> dPrepay, ref Nullable<double> dTotalCharges,
            ref Nullable<double> dSelfCharges, ref Nullable<int> nContinueOperationFlag)
        {
            // Returns prepayment, total charges, self-paid charges and a flag for the visit, all
            // through ref parameters.
            ISession clsISession = NHibernateDatabaseFactory.GetISession();
            try
            {
                this.StartSW();
                int intReturn = 1;
                // Local copies start at 0 and go to the rules by ref. The caller's variables
                // change only after the rules return without throwing.
                Nullable<double> dPrepayNew = 0;
                Nullable<double> dTotalChargesNew = 0 ;
                Nullable<double> dSelfChargesNew = 0 ;
                Nullable<int> nContinueOperationFlagNew = 0;
                IHDChargeInfoRules clsIHDChargeInfoRules = new IHDChargeInfoRules(
                    new IHDChargeInfoDAO(clsISession));
                int nReturn = clsIHDChargeInfoRules.GetPostageDue(strPatientID, nVisitID, strChargeType,
                    ref dPrepayNew, ref dTotalChargesNew, ref dSelfChargesNew, ref nContinueOperationFlagNew);
                // All four values are copied back whatever the rules returned, so the caller gets
                // them even on a result of 1.
                dPrepay = dPrepayNew;
                dTotalCharges = dTotalChargesNew;
                dSelfCharges = dSelfChargesNew;
                nContinueOperationFlag = nContinueOperationFlagNew;
                // Here 0 from the rules also counts as success; only a negative rules result makes
                // the method return 1.
                if (nReturn >= 0)
                {
                    intReturn = 0;
                }
                // Stops the timer only on this success path, like the other methods; an exception
                // skips it.
                this.StopSW("IHDPatient.IHDWSChargeInfo.GetPostageDue");
                return intReturn;
            }
            catch (System.Exception clsException)
            {
                this.AddErrorLog(clsException);
                throw new System.Exception(clsException.TargetSite.ToString(), clsException);
            }
            finally
            {
                clsISession.Disconnect();
            }
        }
        #endregion 

    }
}
