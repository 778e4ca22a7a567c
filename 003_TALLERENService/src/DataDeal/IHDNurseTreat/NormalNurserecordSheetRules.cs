/*
 * Validating front for NormalNurserecordSheetDAO. Insert and search check their arguments with the
 * inherited validator before calling the DAO, while delete and new-ID calls pass straight through.
 * Every result is the DAO's result unchanged.
 */
using System;
using System.Collections.Generic;
using TALLEREN.DataModel;

namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// NormalNurserecordSheetRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class NormalNurserecordSheetRules : RulesBase<NormalNurserecordSheetDAO, NormalNurserecordSheetValidate>
    {
        public NormalNurserecordSheetRules(NormalNurserecordSheetDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 按序号删一般护理记录
        /// </summary>
        public int DeleteNormalNurseRecordSheet(long lSerialNo)
        {
            // The DAO runs a DELETE by serial_no, so an unknown number yields 0.
            return m_clsDAO.DeleteNormalNurseRecordSheet(lSerialNo);
        }

        /// <summary>
        /// 取一般护理记录的新序号
        /// </summary>
        public int FetchNewNormalNurseSheetID(ref long lSerialID)
        {
            // The DAO stores the next sequence value in lSerialID and returns the constant 1.
            return m_clsDAO.FetchNewNormalNurseSheetID(ref lSerialID);
        }

        /// <summary>
        /// 保存一般护理记录（同序号的旧行换掉），lSerialNo、strPatientId必填
        /// </summary>
        public int InsertNormalNurseRecordSheet(IHDNormalNurseRecordSheet clsNormalNurseRecordSheet)
        {
            // The object check comes before the two field checks, which read from it. serial_no is
            // required because the DAO's delete-then-insert is keyed on it.
            m_clsValidate.CheckRequired(clsNormalNurseRecordSheet, "clsNormalNurseRecordSheet");
            m_clsValidate.CheckRequired(clsNormalNurseRecordSheet.lSerialNo, "clsNormalNurseRecordSheet.lSerialNo");
            m_clsValidate.CheckRequired(clsNormalNurseRecordSheet.strPatientId, "clsNormalNurseRecordSheet.strPatientId");
            return m_clsDAO.InsertNormalNurseRecordSheet(clsNormalNurseRecordSheet);
        }

        /// <summary>
        /// 查一般护理记录
        /// </summary>
        public int SearchNormalNurseRecordSheet(IHDNormalNurseRecordSheetQry clsQry, ref IHDNormalNurseRecordSheetList clsList)
        {
            // clsQry must be non-null because the DAO reads its fields with no null checks of its
            // own. clsList must exist because the DAO passes it to Fill without creating it.
            m_clsValidate.CheckRequired(clsQry, "clsQry");
            m_clsValidate.CheckRequired(clsList, "clsList");
            return m_clsDAO.SearchNormalNurseRecordSheet(clsQry, ref clsList);
        }
    }
}
