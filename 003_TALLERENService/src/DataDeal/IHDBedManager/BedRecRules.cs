/*
 * Checks bed arguments and hands them to BedRecDAO. Ward code is required wherever the DAO filters
 * on it. Searches and counts need only the query object, whose null fields simply add no filter.
 * The count methods return the count itself, also written to nBedCnt, rather than a row count.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDBedManager
{
    /// <summary>
    /// BedRecRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class BedRecRules : RulesBase<BedRecDAO, BedRecValidate>
    {
        public BedRecRules(BedRecDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 由 DAOBase 形式的 DAO 建立
        /// </summary>
        public BedRecRules(DAOBase clsDAO) : base((BedRecDAO)clsDAO) { }

        /// <summary>
        /// 病区某床，病区必填
        /// </summary>
        public int GetBedInfoByBedNo(string strWardCode, int nBedNo, ref IHDBedInfo clsBedInfo)
        {
            m_clsValidate.CheckRequired(strWardCode, "strWardCode");
            // nBedNo is an int, so it has no null to check; any value passes through to the
            // lookup.
            return m_clsDAO.GetBedInfoByBedNo(strWardCode, nBedNo, ref clsBedInfo);
        }

        /// <summary>
        /// 改床位，病区与床号必填
        /// </summary>
        public int UpdateBedInfo(IHDBedInfo clsBedInfo)
        {
            m_clsValidate.CheckRequired(clsBedInfo, "clsBedInfo");
            m_clsValidate.CheckRequired(clsBedInfo.strWardCode, "strWardCode");
            // Ward and bed number together locate the row in the DAO's WHERE, so both are checked.
            // Other bed fields are written as given.
            m_clsValidate.CheckRequired(clsBedInfo.nBedNo, "nBedNo");
            return m_clsDAO.UpdateBedInfo(clsBedInfo);
        }

        /// <summary>
        /// 加一张床，病区与床号必填
        /// </summary>
        public int InsertBed(IHDBedInfo clsBedInfo)
        {
            m_clsValidate.CheckRequired(clsBedInfo, "clsBedInfo");
            m_clsValidate.CheckRequired(clsBedInfo.strWardCode, "strWardCode");
            m_clsValidate.CheckRequired(clsBedInfo.nBedNo, "nBedNo");
            return m_clsDAO.InsertBed(clsBedInfo);
        }

        /// <summary>
        /// 删病区某床，病区必填
        /// </summary>
        public int DeleteBed(int nBedNo, string strWardCode)
        {
            m_clsValidate.CheckRequired(strWardCode, "strWardCode");
            // The bed number is not checked because, as an int, it always has a value; only beds
            // matching both ward and number are deleted.
            return m_clsDAO.DeleteBed(nBedNo, strWardCode);
        }

        /// <summary>
        /// 病区各床与床上病人，病区必填
        /// </summary>
        public int GetBedPatInfoList(string strWardCode, ref IHDBedPatInfoList clsListBedPatInfo)
        {
            m_clsValidate.CheckRequired(strWardCode, "strWardCode");
            m_clsValidate.CheckRequired(clsListBedPatInfo, "clsListBedPatInfo");
            return m_clsDAO.GetBedPatInfoList(strWardCode, ref clsListBedPatInfo);
        }

        /// <summary>
        /// 查床位
        /// </summary>
        public int SearchBedInfoList(IHDBedInfoQry clsBedInfoQry, ref IHDBedInfoList clsListBedInfo)
        {
            m_clsValidate.CheckRequired(clsBedInfoQry, "clsBedInfoQry");
            m_clsValidate.CheckRequired(clsListBedInfo, "clsListBedInfo");
            return m_clsDAO.SearchBedInfoList(clsBedInfoQry, ref clsListBedInfo);
        }

        /// <summary>
        /// 床位数（nBedCnt），返回同值
        /// </summary>
        public int GetBedCount(IHDBedInfoQry clsBedInfoQry, ref int nBedCnt)
        {
            m_clsValidate.CheckRequired(clsBedInfoQry, "clsBedInfoQry");
            // The count is stored in nBedCnt and also returned, so callers can read it either way.
            // Example: three matching beds make both nBedCnt and the return value 3.
            nBedCnt = m_clsDAO.GetBedCount(clsBedInfoQry);
            return nBedCnt;
        }

        /// <summary>
        /// 有病人的床位数（nBedCnt），返回同值
        /// </summary>
        public int GetBedPatCount(IHDBedInfoQry clsBedInfoQry, ref int nBedCnt)
        {
            m_clsValidate.CheckRequired(clsBedInfoQry, "clsBedInfoQry");
            // Counts only beds joined to an in-hospital patient, with the patient-condition filter
            // applied when given.
            nBedCnt = m_clsDAO.GetBedPatCount(clsBedInfoQry);
            return nBedCnt;
        }

        /// <summary>
        /// 按病区与床标号取床号：两者必填
        /// </summary>
        public int GetBedNoByWardCodeAndBedLabel(string strWardCode, string strBedLabel, ref int nBedNo)
        {
            m_clsValidate.CheckRequired(strWardCode, "strWardCode");
            m_clsValidate.CheckRequired(strBedLabel, "strBedLabel");
            return m_clsDAO.GetBedNoByWardCodeAndBedLabel(strWardCode, strBedLabel, ref nBedNo);
        }
    }
}
