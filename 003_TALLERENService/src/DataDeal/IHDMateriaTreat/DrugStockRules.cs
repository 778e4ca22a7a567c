/*
 * Each method checks its required inputs in order, the query object before any of its fields. It
 * then calls the DrugStockDAO method of the same name with the arguments unchanged.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// DrugStockRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class DrugStockRules : RulesBase<DrugStockDAO, DrugStockValidate>
    {
        public DrugStockRules(DrugStockDAO clsDAO) : base(clsDAO) { }

        public DrugStockRules(ISession session) : this(new DrugStockDAO(session)) { }

        /// <summary>
        /// 库存，库房与列表必填
        /// </summary>
        public int SearchDrugStock(IHDDrugStockQry clsQry, ref IHDDrugStockInfoList clsList)
        {
            m_clsValidate.CheckRequired(clsQry, "clsDrugStockQry");
            // Required because the summary query ignores the storage list, leaving this field as
            // its only storage filter.
            m_clsValidate.CheckRequired(clsQry.strStorage, "clsDrugStockQry.strStorage");
            m_clsValidate.CheckRequired(clsList, "clsListDrugStockInfo");
            return m_clsDAO.SearchDrugStock(clsQry, ref clsList);
        }

        /// <summary>
        /// 库存明细，条件与列表必填
        /// </summary>
        public int SearchDrugStockDetail(IHDDrugStockQry clsQry, ref IHDDrugStockInfoList clsList)
        {
            // No filter field is required, so a query with every field null adds no conditions and
            // returns every stock batch.
            m_clsValidate.CheckRequired(clsQry, "clsDrugStockQry");
            m_clsValidate.CheckRequired(clsList, "clsListDrugStockInfo");
            return m_clsDAO.SearchDrugStockDetail(clsQry, ref clsList);
        }

        /// <summary>
        /// 药品各费别价格，药品代码必填
        /// </summary>
        public int GetDrugInformationByDrugCode(string strDrugCode, ref IHDDoctorDrugInfoList clsList)
        {
            m_clsValidate.CheckRequired(strDrugCode, "strDrugCode");
            m_clsValidate.CheckRequired(clsList, "doctorDrugInfo");
            return m_clsDAO.GetDrugInformationByDrugCode(strDrugCode, ref clsList);
        }

        /// <summary>
        /// 扣库存，药品代码、规格厂家、库房必填
        /// </summary>
        public int UpdateDrugStockQuanty(string strDrugCode, string strDrugSpecandFirmId, string strStorage, double dQuanty)
        {
            // dQuanty is not checked. 0 updates each batch by 0, and a negative amount is added
            // back to the earliest-expiring batch: -2 raises it by 2.
            m_clsValidate.CheckRequired(strDrugCode, "strDrugCode");
            m_clsValidate.CheckRequired(strDrugSpecandFirmId, "strDrugSpecandFirmId");
            m_clsValidate.CheckRequired(strStorage, "strStorage");
            return m_clsDAO.UpdateDrugStockQuanty(strDrugCode, strDrugSpecandFirmId, strStorage, dQuanty);
        }

        /// <summary>
        /// 配伍禁忌，药品代码组合必填
        /// </summary>
        public int GetPharmacologicalIncompatibility(string strDrugCodes, ref int nCount)
        {
            // Only presence is checked; the string must match the stored code order and
            // separators.
            m_clsValidate.CheckRequired(strDrugCodes, "strDrugCodes");
            return m_clsDAO.GetPharmacologicalIncompatibility(strDrugCodes, ref nCount);
        }
    }
}
