using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class IHDDeptInfoRules
    {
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
            return GetOperateingDept(ref clsListDeptInfo);
        }

        /// <summary>
        /// 某类工作组的科室，组类别必填
        /// </summary>
        public int GetStaffGroupDeptList(string strGroupClass, ref IHDGroupDeptInfoList clsGroupDeptInfoList)
        {
            m_clsValidate.CheckRequired(strGroupClass, "strGroupClass");
            m_clsValidate.CheckRequired(clsGroupDeptInfoList, "clsGroupDeptInfoList");
            return m_clsDAO.GetStaffGroupDeptList(strGroupClass, ref clsGroupDeptInfoList);
        }
    }
}
