/*
 * Checks arguments with the inherited validator, forwards each call to SpecialNurserecordDAO and
 * returns the DAO's count. Record delete, key fetch and print-flag update go through without
 * checks; save and search check their objects first. The ward methods require a ward code, and
 * most of them wrap the DAO's text-match queries with a fixed keyword, so that keyword alone
 * decides which orders a report covers.
 */
using System;
using System.Collections.Generic;
using TALLEREN.DataModel;

namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// SpecialNurserecordRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class SpecialNurserecordRules : RulesBase<SpecialNurserecordDAO, SpecialNurserecordValidate>
    {
        public SpecialNurserecordRules(SpecialNurserecordDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 按序号删特殊护理记录
        /// </summary>
        public int DeleteSpecialNurseRecordSheet(long lSerialNo)
        {
            return m_clsDAO.DeleteSpecialNurseRecordSheet(lSerialNo);
        }

        /// <summary>
        /// 取特殊护理记录的新序号
        /// </summary>
        public int FetchNewSpecialNurseSheetID(ref long lSerialID)
        {
            return m_clsDAO.FetchNewSpecialNurseSheetID(ref lSerialID);
        }

        /// <summary>
        /// 保存特殊护理记录（同序号的旧行换掉），lSerialNo、strPatientId必填
        /// </summary>
        public int InsertSpecialNurseRecord(IHDSpecialNurseRecord clsSpecialNurseRecord)
        {
            m_clsValidate.CheckRequired(clsSpecialNurseRecord, "clsSpecialNurseRecord");
            // lSerialNo chooses the row the DAO deletes before inserting. strPatientId is checked
            // too, so a record without a patient never reaches the table.
            m_clsValidate.CheckRequired(clsSpecialNurseRecord.lSerialNo, "clsSpecialNurseRecord.lSerialNo");
            m_clsValidate.CheckRequired(clsSpecialNurseRecord.strPatientId, "clsSpecialNurseRecord.strPatientId");
            return m_clsDAO.InsertSpecialNurseRecord(clsSpecialNurseRecord);
        }

        /// <summary>
        /// 查特殊护理记录
        /// </summary>
        public int SearchSpecialNurseRecord(IHDSpecialNurseRecordQry clsQry, ref IHDSpecialNurseRecordList clsList)
        {
            m_clsValidate.CheckRequired(clsQry, "clsQry");
            // Both the query and the list are required: the DAO reads every optional field of
            // clsQry and then fills clsList.
            m_clsValidate.CheckRequired(clsList, "clsList");
            return m_clsDAO.SearchSpecialNurseRecord(clsQry, ref clsList);
        }

        /// <summary>
        /// 按序号设打印标志
        /// </summary>
        public int UpdatePrintFlag(long lSerialNo, int nPrintFlag)
        {
            return m_clsDAO.UpdatePrintFlag(lSerialNo, nPrintFlag);
        }

        /// <summary>
        /// 病区时间段内的手术医嘱数，病区必填
        /// </summary>
        public int GetOrderingOperationNum(string strWardCode, DateTime dtFrom, DateTime dtTo, ref int nNum)
        {
            // Only the ward is checked; dtFrom and dtTo go through as given and bound the order
            // start time inclusively.
            m_clsValidate.CheckRequired(strWardCode, "strWardCode");
            return m_clsDAO.GetOrderingOperationNum(strWardCode, dtFrom, dtTo, ref nNum);
        }

        /// <summary>
        /// 病区时间段内的分娩医嘱数，病区必填
        /// </summary>
        public int GetChildbirthNum(string strWardCode, DateTime dtFrom, DateTime dtTo, ref int nNum)
        {
            m_clsValidate.CheckRequired(strWardCode, "strWardCode");
            // Returns a count, not a list: the DAO matches this keyword anywhere in order_text
            // within the time window, and the method returns the same count it writes to nNum.
            return m_clsDAO.GetWardOrderNumByText(strWardCode, "分娩", dtFrom, dtTo, ref nNum);
        }

        /// <summary>
        /// 病区时间段内的浅静脉医嘱，病区必填
        /// </summary>
        public int GetLightVeinOrder(string strWardCode, DateTime dtFrom, DateTime dtTo, ref IHDOrderList lstOrder)
        {
            m_clsValidate.CheckRequired(strWardCode, "strWardCode");
            // The list must exist because the DAO goes through Append rather than Fill. Calling
            // this method and the other keyword methods on one list gathers all their orders
            // together.
            m_clsValidate.CheckRequired(lstOrder, "lstOrder");
            return m_clsDAO.GetWardOrderByText(strWardCode, "浅静脉", dtFrom, dtTo, ref lstOrder);
        }

        /// <summary>
        /// 病区时间段内的深静脉医嘱，病区必填
        /// </summary>
        public int GetDeepVeinOrder(string strWardCode, DateTime dtFrom, DateTime dtTo, ref IHDOrderList lstOrder)
        {
            m_clsValidate.CheckRequired(strWardCode, "strWardCode");
            m_clsValidate.CheckRequired(lstOrder, "lstOrder");
            // Works like GetLightVeinOrder with a different keyword. Because the match is a
            // contains test, any order whose text includes this keyword is picked up.
            return m_clsDAO.GetWardOrderByText(strWardCode, "深静脉", dtFrom, dtTo, ref lstOrder);
        }

        /// <summary>
        /// 病区时间段内的导尿医嘱，病区必填
        /// </summary>
        public int GetCatheterOrder(string strWardCode, DateTime dtFrom, DateTime dtTo, ref IHDOrderList lstOrder)
        {
            m_clsValidate.CheckRequired(strWardCode, "strWardCode");
            m_clsValidate.CheckRequired(lstOrder, "lstOrder");
            // The window limits start_date_time only, so an order that started inside the window
            // is included even if it has since been stopped.
            return m_clsDAO.GetWardOrderByText(strWardCode, "导尿", dtFrom, dtTo, ref lstOrder);
        }

        /// <summary>
        /// 病区时间段内的换床医嘱，病区必填
        /// </summary>
        public int GetChangeBedOrder(string strWardCode, DateTime dtFrom, DateTime dtTo, ref IHDOrderList lstOrder)
        {
            m_clsValidate.CheckRequired(strWardCode, "strWardCode");
            m_clsValidate.CheckRequired(lstOrder, "lstOrder");
            return m_clsDAO.GetWardOrderByText(strWardCode, "换床", dtFrom, dtTo, ref lstOrder);
        }

        /// <summary>
        /// 病区时间段内的明日出院医嘱，病区必填
        /// </summary>
        public int GetDisadmissionTomorrowOrder(string strWardCode, DateTime dtFrom, DateTime dtTo, ref IHDOrderList lstOrder)
        {
            m_clsValidate.CheckRequired(strWardCode, "strWardCode");
            m_clsValidate.CheckRequired(lstOrder, "lstOrder");
            // The result depends only on order text and start time within the ward's in-hospital
            // patients; no other table is consulted.
            return m_clsDAO.GetWardOrderByText(strWardCode, "明日出院", dtFrom, dtTo, ref lstOrder);
        }

        /// <summary>
        /// 病区时间段内的手术数，病区必填
        /// </summary>
        public int GetOperationNum(string strWardCode, DateTime dtFrom, DateTime dtTo, ref int nOperationNum)
        {
            m_clsValidate.CheckRequired(strWardCode, "strWardCode");
            // Counts operation rows by operation_date, unlike GetOrderingOperationNum, which
            // counts operation orders by their start time.
            return m_clsDAO.GetOperationNum(strWardCode, dtFrom, dtTo, ref nOperationNum);
        }

        /// <summary>
        /// 病区未停的手术医嘱，病区必填
        /// </summary>
        public int GetOperationOrderList(string strWardCode, ref IHDOrderList lstOrder)
        {
            m_clsValidate.CheckRequired(strWardCode, "strWardCode");
            m_clsValidate.CheckRequired(lstOrder, "lstOrder");
            // Returns current operation orders only, with no time window; the DAO loads them with
            // Fill instead of the Append used by the keyword methods.
            return m_clsDAO.GetOperationOrderList(strWardCode, ref lstOrder);
        }

        /// <summary>
        /// 病区未停的分娩医嘱，病区必填
        /// </summary>
        public int GetChildBirthOrderList(string strWardCode, ref IHDOrderList lstOrder)
        {
            m_clsValidate.CheckRequired(strWardCode, "strWardCode");
            m_clsValidate.CheckRequired(lstOrder, "lstOrder");
            // Matches the same keyword as GetChildbirthNum but lists orders not yet stopped, with
            // no time window.
            return m_clsDAO.GetCurrentWardOrderByText(strWardCode, "分娩", ref lstOrder);
        }
    }
}
