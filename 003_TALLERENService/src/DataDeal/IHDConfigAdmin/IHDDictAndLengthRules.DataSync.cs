using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    public partial class IHDDictAndLengthRules
    {
        /// <summary>
        /// 字典表全部行
        /// </summary>
        public int GetDictInfo(string strTableName, ref DictInfoList clsListDictInfo)
        {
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
