using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class IHDDeptInfoRules
    {
        /// <summary>
        /// 检查科室
        /// </summary>
        public int GetExamDeptList(IHDDeptQry clsDeptQry, ref IHDDeptInfoList clsListDeptInfo)
        {
            m_clsValidate.CheckRequired(clsDeptQry, "clsDeptQry");
            m_clsValidate.CheckRequired(clsListDeptInfo, "clsListDeptInfo");
            return m_clsDAO.GetExamDeptList(clsDeptQry, ref clsListDeptInfo);
        }

        /// <summary>
        /// 检验科室
        /// </summary>
        public int GetLabDeptList(ref IHDDeptInfoList clsListDeptInfo)
        {
            m_clsValidate.CheckRequired(clsListDeptInfo, "clsListDeptInfo");
            return m_clsDAO.GetLabDeptList(ref clsListDeptInfo);
        }

        /// <summary>
        /// 手术科室
        /// </summary>
        public int GetOperateingDept(ref IHDDeptInfoList clsListDeptInfo)
        {
            m_clsValidate.CheckRequired(clsListDeptInfo, "clsListDeptInfo");
            return m_clsDAO.GetOperateingDept(ref clsListDeptInfo);
        }

        /// <summary>
        /// 病区对应的科室
        /// </summary>
        public int GetDeptListByWardCode(string strWardCode, ref IHDDeptInfoList clsListDeptInfo)
        {
            m_clsValidate.CheckRequired(strWardCode, "strWardCode");
            m_clsValidate.CheckRequired(clsListDeptInfo, "clsListDeptInfo");
            return m_clsDAO.GetDeptListByWardCode(strWardCode, ref clsListDeptInfo);
        }
    }
}
