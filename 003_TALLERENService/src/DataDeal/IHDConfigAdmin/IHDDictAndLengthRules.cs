/*
 * Checks the inputs of each dictionary and length call through m_clsValidate, and only then hands
 * the call to m_clsDAO and returns the DAO's count. The three table methods first ask the DAO for
 * the table's columns and pass that list to CheckTable. A table name therefore reaches
 * GetDictInfo, DeleteTable or InsertTable only after it matches the identifier pattern and yields
 * at least one column.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// IHDDictAndLengthRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class IHDDictAndLengthRules : RulesBase<IHDDictAndLengthDAO, IHDDictAndLengthValidate>
    {
        public IHDDictAndLengthRules(IHDDictAndLengthDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 门诊索引诊断用的科室
        /// </summary>
        public int GetClinicIndexDeptInfo(ref IHDDictAndLength clsDictAndLength)
        {
            m_clsValidate.CheckRequired(clsDictAndLength, "clsDictAndLength");
            return m_clsDAO.GetClinicIndexDeptInfo(ref clsDictAndLength);
        }

        /// <summary>
        /// 药库的药品，药库必填
        /// </summary>
        public int GetDrugStockInfo(string strStorage, ref IHDDictAndLength clsDictAndLength)
        {
            m_clsValidate.CheckRequired(strStorage, "strStorage");
            m_clsValidate.CheckRequired(clsDictAndLength, "clsDictAndLength");
            return m_clsDAO.GetDrugStockInfo(strStorage, ref clsDictAndLength);
        }

        /// <summary>
        /// 字典表全部行
        /// </summary>
        public int GetDictInfo(string strTableName, ref DictInfoList clsListDictInfo)
        {
            // C# evaluates the arguments first, so GetColumns runs before any check. The ?? gives
            // it an empty string in place of null, and the null name is left to CheckTable's
            // required check.
            m_clsValidate.CheckTable(strTableName, m_clsDAO.GetColumns(strTableName ?? string.Empty));
            m_clsValidate.CheckRequired(clsListDictInfo, "clsListDictInfo");
            return m_clsDAO.GetDictInfo(strTableName, ref clsListDictInfo);
        }

        /// <summary>
        /// 清空字典表
        /// </summary>
        public int DeleteTable(string strTableName)
        {
            m_clsValidate.CheckTable(strTableName, m_clsDAO.GetColumns(strTableName ?? string.Empty));
            return m_clsDAO.DeleteTable(strTableName);
        }

        /// <summary>
        /// 插入字典表的一行
        /// </summary>
        public int InsertTable(string strTableName, object[] objValues)
        {
            m_clsValidate.CheckTable(strTableName, m_clsDAO.GetColumns(strTableName ?? string.Empty));
            m_clsValidate.CheckRequired(objValues, "objValues");
            return m_clsDAO.InsertTable(strTableName, objValues);
        }
    }
}
