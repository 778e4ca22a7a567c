/*
 * Checks drug-dictionary requests and forwards them to DrugDictDAO, returning the DAO's row count.
 */
using System.Collections.Generic;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// DrugDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class DrugDictRules : RulesBase<DrugDictDAO, DrugDictValidate>
    {
        public DrugDictRules(DrugDictDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// Lets a caller that holds only an NHibernate session build these rules; a new DrugDictDAO
        /// is created over that session.
        /// </summary>
        public DrugDictRules(ISession session) : this(new DrugDictDAO(session)) { }

        /// <summary>
        /// 药品字典，条件与列表必填
        /// </summary>
        public int GetDrugDict(IHDDrugDictQry clsQry, ref IHDDrugDictList clsList)
        {
            // Only the query object is required; its fields may all be null, which the DAO treats
            // as no filter.
            m_clsValidate.CheckRequired(clsQry, "clsDrugDictQry");
            m_clsValidate.CheckRequired(clsList, "clsListDrugDict");
            return m_clsDAO.GetDrugDict(clsQry, ref clsList);
        }

        /// <summary>
        /// 药品剂量，药品代码与列表必填
        /// </summary>
        public int GetDrugDose(string strDrugCode, ref List<string> strListDrugDose)
        {
            m_clsValidate.CheckRequired(strDrugCode, "strDrugCode");
            m_clsValidate.CheckRequired(strListDrugDose, "strListDrugDose");
            return m_clsDAO.GetDrugDose(strDrugCode, ref strListDrugDose);
        }
    }
}
