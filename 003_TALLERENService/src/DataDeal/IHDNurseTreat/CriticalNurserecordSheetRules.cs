/*
 * Business rules for critical nursing record sheets. Each public method checks its required
 * arguments through m_clsValidate, passes the call to m_clsDAO and returns the DAO's count
 * unchanged. Only the insert and search paths run checks; delete and new-number requests go
 * straight to the DAO. The record's lSerialNo is one of the values insert requires, and
 * FetchNewCriticalNurseSheetID returns a serial number through its ref argument.
 */
using System;
using System.Collections.Generic;
using TALLEREN.DataModel;

namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// CriticalNurserecordSheetRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class CriticalNurserecordSheetRules : RulesBase<CriticalNurserecordSheetDAO, CriticalNurserecordSheetValidate>
    {
        /// <summary>
        /// The DAO is handed to RulesBase, and the methods below reach it as m_clsDAO.
        /// </summary>
        public CriticalNurserecordSheetRules(CriticalNurserecordSheetDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 按序号删危重护理记录
        /// </summary>
        public int DeleteCriticalNurseRecordSheet(long lSerialNo)
        {
            // No arguments are checked here, so any serial number reaches the DAO as given.
            return m_clsDAO.DeleteCriticalNurseRecordSheet(lSerialNo);
        }

        /// <summary>
        /// 取危重护理记录的新序号
        /// </summary>
        public int FetchNewCriticalNurseSheetID(ref long lSerialID)
        {
            // The new number comes back through lSerialID; the return value is the DAO's count,
            // not the number.
            return m_clsDAO.FetchNewCriticalNurseSheetID(ref lSerialID);
        }

        /// <summary>
        /// 保存危重护理记录（同序号的旧行换掉），lSerialNo、strPatientID必填
        /// </summary>
        public int InsertCriticalNurseRecordSheet(IHDCriticalNurseRecord clsCriticalNurseRecord)
        {
            // The record itself is checked before the next two lines read its fields.
            m_clsValidate.CheckRequired(clsCriticalNurseRecord, "clsCriticalNurseRecord");
            m_clsValidate.CheckRequired(clsCriticalNurseRecord.lSerialNo, "clsCriticalNurseRecord.lSerialNo");
            m_clsValidate.CheckRequired(clsCriticalNurseRecord.strPatientID, "clsCriticalNurseRecord.strPatientID");
            return m_clsDAO.InsertCriticalNurseRecordSheet(clsCriticalNurseRecord);
        }

        /// <summary>
        /// 查危重护理记录
        /// </summary>
        public int SearchCriticalNurseRecordSheet(IHDCriticalNurseRecordSheetQry clsQry, ref IHDCriticalNurseRecordSheetList clsList)
        {
            m_clsValidate.CheckRequired(clsQry, "clsQry");
            m_clsValidate.CheckRequired(clsList, "clsList");
            // The list is passed by ref, so the DAO may fill it or replace it.
            return m_clsDAO.SearchCriticalNurseRecordSheet(clsQry, ref clsList);
        }
    }
}
