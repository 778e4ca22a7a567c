/*
 * Checks the required arguments of each user-admin query and passes the call to SearchListDAO,
 * mostly returning the DAO's count unchanged. Some methods turn one DAO call into two by fixing a
 * flag. The count methods copy their result into the ref argument as well as returning it.
 * Arguments the DAO fills in place are checked; ones it replaces, such as clsRoleOfUserInfo, are
 * not.
 */
using System;
using TALLEREN.DataModel;

namespace DataDeal.IHDUserAdmin
{
    /// <summary>
    /// SearchListRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class SearchListRules : RulesBase<SearchListDAO, SearchListValidate>
    {
        public SearchListRules(SearchListDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 待入科的新入院病人
        /// </summary>
        public int SearchAdmitingPatList(IHDADTPatQry clsADTPatQry, ref IHDADTPatList clsListADTPat)
        {
            m_clsValidate.CheckRequired(clsADTPatQry, "clsADTPatQry");
            m_clsValidate.CheckRequired(clsListADTPat, "clsListADTPat");
            // false selects rows with no source department, which are new admissions;
            // SearchTransferingPatList passes true for transfers.
            return m_clsDAO.SearchADTPatList(clsADTPatQry, false, ref clsListADTPat);
        }

        /// <summary>
        /// 转科中的病人
        /// </summary>
        public int SearchTransferingPatList(IHDADTPatQry clsADTPatQry, ref IHDADTPatList clsListADTPat)
        {
            m_clsValidate.CheckRequired(clsADTPatQry, "clsADTPatQry");
            m_clsValidate.CheckRequired(clsListADTPat, "clsListADTPat");
            return m_clsDAO.SearchADTPatList(clsADTPatQry, true, ref clsListADTPat);
        }

        /// <summary>
        /// 最近一次入科以后的医嘱条数（nCount &gt; 0 不能撤销入科）
        /// </summary>
        public int IsCanCancelTransOrder(string strPatientID, int nVisitID, ref int nCount)
        {
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            // false counts orders; IsCanCancelTransBill passes true to count bill entries. The
            // same number is written to nCount and returned, so a result above 0 means entries
            // exist after the last transfer-in.
            nCount = m_clsDAO.CountSinceLastTransIn(strPatientID, nVisitID, false);
            return nCount;
        }

        /// <summary>
        /// 最近一次入科以后的计费条数（nCount &gt; 0 不能撤销入科）
        /// </summary>
        public int IsCanCancelTransBill(string strPatientID, int nVisitID, ref int nCount)
        {
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            nCount = m_clsDAO.CountSinceLastTransIn(strPatientID, nVisitID, true);
            return nCount;
        }

        /// <summary>
        /// 某性别病人的 ADT 日志条数（nCount），返回同值
        /// </summary>
        public int GetPatAdtLog(string strWardCode, string strDeptCode, string strSex, IHDEnumPatStatusChgList eListAction, DateTime dtStart, DateTime dtEnd, ref int nCount)
        {
            // No argument is checked here. A null strSex counts both sexes, and the other values
            // go straight to the DAO's shared log filter.
            nCount = m_clsDAO.GetPatAdtLogCount(strWardCode, strDeptCode, strSex, eListAction, dtStart, dtEnd);
            return nCount;
        }

        /// <summary>
        /// 时间段内的 ADT 日志与在院信息
        /// </summary>
        public int GetPatAdtLog(string strWardCode, string strDeptCode, IHDEnumPatStatusChgList eListAction, DateTime dtStart, DateTime dtEnd, ref IHDPatAdtLogDiagList clsListPatAdtLogDiag)
        {
            // Only the list is checked; the filter values are passed through as given.
            m_clsValidate.CheckRequired(clsListPatAdtLogDiag, "clsListPatAdtLogDiag");
            return m_clsDAO.GetPatAdtLog(strWardCode, strDeptCode, eListAction, dtStart, dtEnd, ref clsListPatAdtLogDiag);
        }

        /// <summary>
        /// 病人的配血信息（病人ID必填），返回查到的行数
        /// </summary>
        public int SearchBloodMatchInfo(string strPatientID, ref IHDBloodMatchInfoList clsList)
        {
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            // The second CheckRequired argument is only the name reported for the list, and it
            // differs from the parameter name clsList.
            m_clsValidate.CheckRequired(clsList, "clsBloodMatchInfoList");
            return m_clsDAO.SearchBloodMatchInfo(strPatientID, ref clsList);
        }

        /// <summary>
        /// 病人的取血信息（病人ID必填），返回查到的行数
        /// </summary>
        public int SearchBloodRecInfo(string strPatientID, ref IHDBloodRecInfoList clsList)
        {
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(clsList, "clsBloodRecInfoList");
            return m_clsDAO.SearchBloodRecInfo(strPatientID, ref clsList);
        }

        /// <summary>
        /// 转科记录，病人ID必填
        /// </summary>
        public int GetPatTransferInfoList(IHDPatTransferQry clsQry, ref IHDPatTransferInfoList clsList)
        {
            // The query object is checked before its strPatientId is read, since that read needs a
            // non-null object. The DAO itself treats the patient ID as optional.
            m_clsValidate.CheckRequired(clsQry, "clsPatTransferQry");
            m_clsValidate.CheckRequired(clsQry.strPatientId, "clsPatTransferQry.strPatientId");
            m_clsValidate.CheckRequired(clsList, "clsListPatTransferInfo");
            return m_clsDAO.GetPatTransferInfoList(clsQry, ref clsList);
        }

        /// <summary>
        /// 按数据库帐户取用户ID、姓名与主角色（科室），帐户必填；返回找到的用户数
        /// </summary>
        public int GetUserInfoByDBUser(string strDBUser, ref IHDUserInfo clsUserInfo)
        {
            m_clsValidate.CheckRequired(strDBUser, "strDBUser");
            // clsUserInfo is checked because the DAO writes into its fields instead of replacing
            // it.
            m_clsValidate.CheckRequired(clsUserInfo, "clsUserInfo");
            return m_clsDAO.GetUserInfoByDBUser(strDBUser, ref clsUserInfo);
        }

        /// <summary>
        /// 用户对程序的授权级别，用户ID和程序名必填
        /// </summary>
        public int IsUserGrantByApp(string strUserID, string strAppName, ref IHDEnumAppGranted eAppGranted)
        {
            m_clsValidate.CheckRequired(strUserID, "strUserID");
            m_clsValidate.CheckRequired(strAppName, "strAppName");
            // eAppGranted needs no check: it is an enum value, and the DAO assigns it before
            // returning.
            return m_clsDAO.IsUserGrantByApp(strUserID, strAppName, ref eAppGranted);
        }

        /// <summary>
        /// 用户信息，用户ID必填
        /// </summary>
        public int GetUserInfo(string strUserID, ref IHDUserInfo clsUserInfo)
        {
            m_clsValidate.CheckRequired(strUserID, "strUserID");
            m_clsValidate.CheckRequired(clsUserInfo, "clsUserInfo");
            return m_clsDAO.GetUserInfo(strUserID, ref clsUserInfo);
        }

        /// <summary>
        /// 用户的主角色，用户ID必填
        /// </summary>
        public int GetPrimaryRole(string strUserID, ref IHDRoleOfUserInfo clsRoleOfUserInfo)
        {
            m_clsValidate.CheckRequired(strUserID, "strUserID");
            // clsRoleOfUserInfo is not checked, because the DAO replaces it and does so only when
            // a primary role is found.
            return m_clsDAO.GetPrimaryRole(strUserID, ref clsRoleOfUserInfo);
        }

        /// <summary>
        /// 用户的全部角色，用户ID必填
        /// </summary>
        public int GetRolesOfUser(string strUserID, ref IHDRoleOfUserInfoList clsListRoleOfUser)
        {
            m_clsValidate.CheckRequired(strUserID, "strUserID");
            // The list is checked because the DAO fills it in place.
            m_clsValidate.CheckRequired(clsListRoleOfUser, "clsListRoleOfUser");
            return m_clsDAO.GetRolesOfUser(strUserID, ref clsListRoleOfUser);
        }

        /// <summary>
        /// 用户被特别授权的程序，用户ID必填
        /// </summary>
        public int GetUserAppGrants(string strUserID, ref IHDGrantsList clsListGrants)
        {
            m_clsValidate.CheckRequired(strUserID, "strUserID");
            m_clsValidate.CheckRequired(clsListGrants, "clsListGrants");
            return m_clsDAO.GetUserAppGrants(strUserID, ref clsListGrants);
        }

        /// <summary>
        /// 用户的全部权限，用户ID必填
        /// </summary>
        public int GetAllRightOfUser(string strUserID, ref IHDRightOfUserInfoList clsListRight)
        {
            m_clsValidate.CheckRequired(strUserID, "strUserID");
            m_clsValidate.CheckRequired(clsListRight, "clsListRight");
            return m_clsDAO.GetAllRightOfUser(strUserID, ref clsListRight);
        }

        /// <summary>
        /// 用户是否有该权限，用户ID必填
        /// </summary>
        public int GetRightOfUser(string strUserID, IHDEnumRightItem eRightID, ref bool bEnabled)
        {
            m_clsValidate.CheckRequired(strUserID, "strUserID");
            // eRightID is an enum value and bEnabled is assigned by the DAO, so only the user ID
            // is checked.
            return m_clsDAO.GetRightOfUser(strUserID, eRightID, ref bEnabled);
        }
    }
}
