/*
 * Validates arguments for each IHDDeptInfoDAO department query and returns the DAO's count. Every
 * method checks its result list, and also the query object, ward code or group class where it
 * takes one.
 */
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// IHDDeptInfoRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class IHDDeptInfoRules : RulesBase<IHDDeptInfoDAO, IHDDeptInfoValidate>
    {
        public IHDDeptInfoRules(IHDDeptInfoDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 检查科室
        /// </summary>
        public int GetExamDeptList(IHDDeptQry clsDeptQry, ref IHDDeptInfoList clsListDeptInfo)
        {
            // Only the query object is checked, not its fields; a null exam class or subclass
            // simply means no filter in the DAO.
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
            // The ward code must be present because the DAO binds it into its WHERE clause.
            m_clsValidate.CheckRequired(strWardCode, "strWardCode");
            m_clsValidate.CheckRequired(clsListDeptInfo, "clsListDeptInfo");
            return m_clsDAO.GetDeptListByWardCode(strWardCode, ref clsListDeptInfo);
        }

        /// <summary>
        /// 科室与病区对照
        /// </summary>
        public int GetDeptVsWardList(ref IHDDeptVsWardList clsListDeptVsWard)
        {
            m_clsValidate.CheckRequired(clsListDeptVsWard, "clsListDeptVsWard");
            return m_clsDAO.GetDeptVsWardList(ref clsListDeptVsWard);
        }

        /// <summary>
        /// 设有手术间的科室（即手术科室）
        /// </summary>
        public int GetDeptOperationRoomList(ref IHDDeptInfoList clsListDeptInfo)
        {
            // Delegates to GetOperateingDept, so it runs the same list check and the same
            // operating_room query.
            return GetOperateingDept(ref clsListDeptInfo);
        }

        /// <summary>
        /// 某类工作组的科室，组类别必填
        /// </summary>
        public int GetStaffGroupDeptList(string strGroupClass, ref IHDGroupDeptInfoList clsGroupDeptInfoList)
        {
            // The group class is required, and the DAO clears clsGroupDeptInfoList before filling
            // it, so any earlier contents are lost.
            m_clsValidate.CheckRequired(strGroupClass, "strGroupClass");
            m_clsValidate.CheckRequired(clsGroupDeptInfoList, "clsGroupDeptInfoList");
            return m_clsDAO.GetStaffGroupDeptList(strGroupClass, ref clsGroupDeptInfoList);
        }
    }
}
