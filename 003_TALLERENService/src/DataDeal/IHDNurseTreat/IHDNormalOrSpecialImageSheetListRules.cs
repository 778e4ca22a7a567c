/*
 * Offers two entry points over one DAO search. Both check the query and the list, and they differ
 * only in the record type passed. NORMAL takes records from normal_nurserecord_sheet, and SPECIAL
 * takes them from special_nurserecord.
 */
using System;
using System.Collections.Generic;
using TALLEREN.DataModel;

namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// IHDNormalOrSpecialImageSheetListRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class IHDNormalOrSpecialImageSheetListRules : RulesBase<IHDNormalOrSpecialImageSheetListDAO, IHDNormalOrSpecialImageSheetListValidate>
    {
        /// <summary>
        /// The DAO is stored by RulesBase as m_clsDAO.
        /// </summary>
        public IHDNormalOrSpecialImageSheetListRules(IHDNormalOrSpecialImageSheetListDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 一般护理记录的页面排布与记录
        /// </summary>
        public int SearchNormalNurseImageSheet(IHDNurseRecordImageSheetQry clsQry, ref IHDNormalOrSpecialImageSheetList clsList)
        {
            m_clsValidate.CheckRequired(clsQry, "clsQry");
            m_clsValidate.CheckRequired(clsList, "clsList");
            // NORMAL makes the DAO attach records from normal_nurserecord_sheet to each layout
            // row.
            return m_clsDAO.SearchImageSheet(IHDEnumNurseRecordType.NORMAL, clsQry, ref clsList);
        }

        /// <summary>
        /// 特殊护理记录的页面排布与记录
        /// </summary>
        public int SearchSpecialNurseImageSheet(IHDNurseRecordImageSheetQry clsQry, ref IHDNormalOrSpecialImageSheetList clsList)
        {
            m_clsValidate.CheckRequired(clsQry, "clsQry");
            m_clsValidate.CheckRequired(clsList, "clsList");
            // SPECIAL makes the DAO attach records from special_nurserecord.
            return m_clsDAO.SearchImageSheet(IHDEnumNurseRecordType.SPECIAL, clsQry, ref clsList);
        }
    }
}
