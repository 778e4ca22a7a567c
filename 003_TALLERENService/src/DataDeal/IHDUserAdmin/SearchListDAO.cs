/*
 * Builds and runs the SQL behind the user-admin searches: patients waiting to enter a department,
 * admission and transfer logs, blood matching and issue records, transfer history, and users with
 * their roles, app grants and rights. Queries are composed as strings with named parameters. Where
 * filters are optional, the same tests decide both which clauses are appended and which parameters
 * are bound. List results go through Fill with a per-row mapping lambda and return its row count.
 * Log queries reuse AdtLogDAO on the same session, and role lookups share ROLE_SELECT and
 * ReadRole.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DataDeal.IHDADT;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDUserAdmin
{
    /// <summary>
    /// SearchListDAO：数据访问
    /// </summary>
    public class SearchListDAO : DAOBase
    {
        public SearchListDAO(ISession session) : base(session) { }

        /// <summary>
        /// 待入科病人（bTransfer 为假：新入院，无转出科室；为真：转科来的），按转入科室与病人ID
        /// </summary>
        public int SearchADTPatList(IHDADTPatQry clsADTPatQry, bool bTransfer, ref IHDADTPatList clsListADTPat)
        {
            // bTransfer picks one half of pats_in_transferring: rows with no source department are
            // new admissions, and rows with one are transfers. LEFT JOINs keep a row even when the
            // patient has no master-index, in-hospital or department-dictionary row; those fields
            // then read as null. PostgreSQL's age() gives whole years, so someone one day short of
            // their 40th birthday gets 39.
            StringBuilder sb = new StringBuilder("SELECT t.*, m.name, m.sex, m.date_of_birth, m.inp_no, h.ward_code,"
                + " CAST(date_part('year', age(m.date_of_birth)) AS integer) AS age, d1.dept_name AS dept_name_from, d2.dept_name AS dept_name_to"
                + " FROM pats_in_transferring t LEFT JOIN pat_master_index m ON m.patient_id = t.patient_id"
                + " LEFT JOIN pats_in_hospital h ON h.patient_id = t.patient_id"
                + " LEFT JOIN dept_dict d1 ON d1.dept_code = t.dept_transferred_from LEFT JOIN dept_dict d2 ON d2.dept_code = t.dept_transferred_to"
                + (bTransfer ? " WHERE t.dept_transferred_from IS NOT NULL" : " WHERE t.dept_transferred_from IS NULL"));
            // An empty department list adds no filter, since "IN ()" is not valid SQL, so null and
            // empty both mean every destination department.
            if (clsADTPatQry.strListDeptCode != null && clsADTPatQry.strListDeptCode.Count > 0)
            {
                sb.Append(" AND t.dept_transferred_to IN (:depts)");
            }
            if (clsADTPatQry.strPatID != null)
            {
                sb.Append(" AND t.patient_id = :patient_id");
            }
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY t.transfer_date_time").ToString());
            // These tests must match the ones above exactly, so that each named parameter is bound
            // only when its clause is in the SQL. SetParameterList expands the list into one
            // placeholder per code.
            if (clsADTPatQry.strListDeptCode != null && clsADTPatQry.strListDeptCode.Count > 0)
            {
                clsQuery.SetParameterList("depts", clsADTPatQry.strListDeptCode);
            }
            if (clsADTPatQry.strPatID != null)
            {
                clsQuery.SetParam("patient_id", clsADTPatQry.strPatID);
            }
            // The aliases dept_name_from, dept_name_to and age come from the SELECT above; t.*
            // supplies the transfer columns.
            return Fill(clsListADTPat, clsQuery, clsRow => new IHDADTPat
            {
                strPatientID = ReadString(clsRow, "patient_id"),
                strDeptTransferredFrom = ReadString(clsRow, "dept_transferred_from"),
                strDeptTransferredTo = ReadString(clsRow, "dept_transferred_to"),
                dtTransferDateTime = ReadDateTime(clsRow, "transfer_date_time"),
                strDeptNameTransferredFrom = ReadString(clsRow, "dept_name_from"),
                strDeptNameTransferredTo = ReadString(clsRow, "dept_name_to"),
                strWardCode = ReadString(clsRow, "ward_code"),
                strName = ReadString(clsRow, "name"),
                strSex = ReadString(clsRow, "sex"),
                dtBirthDate = ReadDateTime(clsRow, "date_of_birth"),
                strInpNo = ReadString(clsRow, "inp_no"),
                nAge = ReadInt(clsRow, "age")
            });
        }

        /// <summary>
        /// 病人本次住院最近一次入科以后记入某表（医嘱或计费）的行数
        /// </summary>
        public int CountSinceLastTransIn(string strPatientID, int nVisitID, bool bBill)
        {
            // bBill picks the table and its timestamp column: inp_bill_detail by
            // billing_date_time, or orders by enter_date_time.
            string strSql = bBill
                ? "SELECT COUNT(*) FROM inp_bill_detail x WHERE x.patient_id = :patient_id AND x.visit_id = :visit_id AND x.billing_date_time >= "
                : "SELECT COUNT(*) FROM orders x WHERE x.patient_id = :patient_id AND x.visit_id = :visit_id AND x.enter_date_time >= ";
            // The subquery takes the latest admission_date_time in transfer for the same patient
            // and visit, with the same two parameters serving both levels. With no transfer row,
            // MAX yields NULL, ">=" is never true and the count is 0. Example: entries at 09:00
            // and 11:00 with the last transfer-in at 10:00 give 1.
            return Convert.ToInt32(Scalar(Sql(strSql + "(SELECT MAX(admission_date_time) FROM transfer t WHERE t.patient_id = :patient_id AND t.visit_id = :visit_id)")
                .SetParam("patient_id", strPatientID).SetParam("visit_id", nVisitID)));
        }

        /// <summary>
        /// 病区/科室时间段内某性别病人的 ADT 日志条数
        /// </summary>
        public int GetPatAdtLogCount(string strWardCode, string strDeptCode, string strSex, IHDEnumPatStatusChgList eListAction, DateTime dtStart, DateTime dtEnd)
        {
            // The base SELECT and the sex clause go to AdtLogDAO.WardLogQuery, built on this DAO's
            // session, so the ward, department, action and time filters are shared with
            // GetPatAdtLog. The inner JOIN leaves out log rows whose patient has no
            // pat_master_index row. A null strSex passes an empty string and so counts both sexes.
            ISQLQuery clsQuery = new AdtLogDAO(m_clsSession).WardLogQuery("SELECT COUNT(*) FROM adt_log l JOIN pat_master_index m ON m.patient_id = l.patient_id",
                strSex != null ? " AND m.sex = :sex" : "", strWardCode, strDeptCode, eListAction, dtStart, dtEnd);
            // Bound under the same null test that added the clause.
            if (strSex != null)
            {
                clsQuery.SetParam("sex", strSex);
            }
            return Convert.ToInt32(Scalar(clsQuery));
        }

        /// <summary>
        /// 病区/科室时间段内的 ADT 日志，带姓名、身份，在院的带床号与诊断
        /// </summary>
        public int GetPatAdtLog(string strWardCode, string strDeptCode, IHDEnumPatStatusChgList eListAction, DateTime dtStart, DateTime dtEnd, ref IHDPatAdtLogDiagList clsListPatAdtLogDiag)
        {
            // Here the second WardLogQuery argument carries the ORDER BY, where GetPatAdtLogCount
            // passes the sex filter. pats_in_hospital is joined on both patient and visit, so
            // bed_no and diagnosis are filled only for log rows whose visit has an in-hospital
            // row; for the rest they read null. Row mapping is left to
            // AdtLogDAO.ReadPatAdtLogDiag.
            return Fill(clsListPatAdtLogDiag, new AdtLogDAO(m_clsSession).WardLogQuery("SELECT l.patient_id, l.log_date_time, l.action, m.name, m.identity, h.bed_no, h.diagnosis"
                + " FROM adt_log l LEFT JOIN pat_master_index m ON m.patient_id = l.patient_id"
                + " LEFT JOIN pats_in_hospital h ON h.patient_id = l.patient_id AND h.visit_id = l.visit_id", " ORDER BY l.log_date_time",
                strWardCode, strDeptCode, eListAction, dtStart, dtEnd), clsRow => AdtLogDAO.ReadPatAdtLogDiag(clsRow));
        }

        /// <summary>
        /// 病人的配血信息（带姓名、科室名），按配血日期排序
        /// </summary>
        public int SearchBloodMatchInfo(string strPatientID, ref IHDBloodMatchInfoList clsList)
        {
            // b.* brings every blood_match column. Patient and department names are added by LEFT
            // JOIN, so a missing dictionary row leaves them null instead of dropping the record.
            // match_sheet_id orders records that share a match_date.
            return Fill(clsList, Sql("SELECT b.*, m.name, d.dept_name FROM blood_match b LEFT JOIN pat_master_index m ON m.patient_id = b.patient_id"
                + " LEFT JOIN dept_dict d ON d.dept_code = b.dept_code WHERE b.patient_id = :patient_id ORDER BY b.match_date, b.match_sheet_id")
                .SetParam("patient_id", strPatientID), clsRow =>
            {
                IHDBloodMatchInfo clsBloodMatchInfo = new IHDBloodMatchInfo();
                clsBloodMatchInfo.strPatientID = ReadString(clsRow, "patient_id");
                clsBloodMatchInfo.strPatientName = ReadString(clsRow, "name");
                clsBloodMatchInfo.strDeptCode = ReadString(clsRow, "dept_code");
                clsBloodMatchInfo.strDeptName = ReadString(clsRow, "dept_name");
                clsBloodMatchInfo.strPatBloodGroup = ReadString(clsRow, "pat_blood_group");
                clsBloodMatchInfo.strRH = ReadString(clsRow, "rh");
                clsBloodMatchInfo.strFeeType = ReadString(clsRow, "fee_type");
                clsBloodMatchInfo.strApplyId = ReadString(clsRow, "apply_id");
                clsBloodMatchInfo.strMatchSheetID = ReadString(clsRow, "match_sheet_id");
                clsBloodMatchInfo.strBloodID = ReadString(clsRow, "blood_id");
                clsBloodMatchInfo.strMatchResult = ReadString(clsRow, "match_result");
                clsBloodMatchInfo.dtMatchDate = ReadDateTime(clsRow, "match_date");
                clsBloodMatchInfo.dtStopDate = ReadDateTime(clsRow, "stop_date");
                clsBloodMatchInfo.strMatchOperator = ReadString(clsRow, "match_operator");
                return clsBloodMatchInfo;
            });
        }

        /// <summary>
        /// 病人的取血信息（带姓名、科室名），按出库日期排序
        /// </summary>
        public int SearchBloodRecInfo(string strPatientID, ref IHDBloodRecInfoList clsList)
        {
            // Same shape as SearchBloodMatchInfo but over blood_rec, sorted by blood_out_date and
            // then blood_id.
            return Fill(clsList, Sql("SELECT b.*, m.name, d.dept_name FROM blood_rec b LEFT JOIN pat_master_index m ON m.patient_id = b.patient_id"
                + " LEFT JOIN dept_dict d ON d.dept_code = b.dept_code WHERE b.patient_id = :patient_id ORDER BY b.blood_out_date, b.blood_id")
                .SetParam("patient_id", strPatientID), clsRow =>
            {
                IHDBloodRecInfo clsBloodRecInfo = new IHDBloodRecInfo();
                clsBloodRecInfo.strPatientID = ReadString(clsRow, "patient_id");
                clsBloodRecInfo.strBloodID = ReadString(clsRow, "blood_id");
                clsBloodRecInfo.strPatientName = ReadString(clsRow, "name");
                clsBloodRecInfo.strDeptCode = ReadString(clsRow, "dept_code");
                clsBloodRecInfo.strDeptName = ReadString(clsRow, "dept_name");
                clsBloodRecInfo.strPatBloodGroup = ReadString(clsRow, "pat_blood_group");
                clsBloodRecInfo.strRH = ReadString(clsRow, "rh");
                clsBloodRecInfo.strDonorName = ReadString(clsRow, "donor_name");
                clsBloodRecInfo.strDonorWorkUnit = ReadString(clsRow, "donor_work_unit");
                // age is read as text here, while blood_capacity is read as a double.
                clsBloodRecInfo.strAge = ReadString(clsRow, "age");
                clsBloodRecInfo.strSex = ReadString(clsRow, "sex");
                clsBloodRecInfo.strBloodType = ReadString(clsRow, "blood_type");
                clsBloodRecInfo.dtBloodGatherDate = ReadDateTime(clsRow, "blood_gather_date");
                clsBloodRecInfo.dBloodCapacity = ReadDouble(clsRow, "blood_capacity");
                clsBloodRecInfo.strBloodSource = ReadString(clsRow, "blood_source");
                clsBloodRecInfo.strBloodOutID = ReadString(clsRow, "blood_out_id");
                clsBloodRecInfo.dtBloodOutDate = ReadDateTime(clsRow, "blood_out_date");
                return clsBloodRecInfo;
            });
        }

        /// <summary>
        /// 转科记录（病人ID、住院次数、入科时间），带科室名
        /// </summary>
        public int GetPatTransferInfoList(IHDPatTransferQry clsPatTransferQry, ref IHDPatTransferInfoList clsList)
        {
            // "WHERE 1 = 1" lets each optional filter below be appended as " AND ..." without
            // tracking which one comes first. With no filters set, every transfer row is returned.
            StringBuilder sb = new StringBuilder("SELECT t.*, s.dept_name AS dept_name_stayed, o.dept_name AS dept_name_transfered_to FROM transfer t"
                + " LEFT JOIN dept_dict s ON s.dept_code = t.dept_stayed LEFT JOIN dept_dict o ON o.dept_code = t.dept_transfered_to WHERE 1 = 1");
            if (clsPatTransferQry.strPatientId != null)
            {
                sb.Append(" AND t.patient_id = :patient_id");
            }
            if (clsPatTransferQry.nVisitId != null)
            {
                sb.Append(" AND t.visit_id = :visit_id");
            }
            if (clsPatTransferQry.dtAdmissionDatetime != null)
            {
                sb.Append(" AND t.admission_date_time = :admission_date_time");
            }
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY t.admission_date_time").ToString());
            // Each binding repeats the null test of its clause above, so the two sets must change
            // together.
            if (clsPatTransferQry.strPatientId != null)
            {
                clsQuery.SetParam("patient_id", clsPatTransferQry.strPatientId);
            }
            if (clsPatTransferQry.nVisitId != null)
            {
                clsQuery.SetParam("visit_id", clsPatTransferQry.nVisitId);
            }
            if (clsPatTransferQry.dtAdmissionDatetime != null)
            {
                clsQuery.SetParam("admission_date_time", clsPatTransferQry.dtAdmissionDatetime);
            }
            return Fill(clsList, clsQuery, clsRow =>
            {
                IHDPatTransferInfo clsPatTransferInfo = new IHDPatTransferInfo();
                clsPatTransferInfo.strPatientID = ReadString(clsRow, "patient_id");
                clsPatTransferInfo.nVisitID = ReadInt(clsRow, "visit_id");
                clsPatTransferInfo.strDeptStayed = ReadString(clsRow, "dept_stayed");
                clsPatTransferInfo.dtAdmissionDateTime = ReadDateTime(clsRow, "admission_date_time");
                clsPatTransferInfo.dtDischargeDateTime = ReadDateTime(clsRow, "discharge_date_time");
                clsPatTransferInfo.strDeptTransferedTo = ReadString(clsRow, "dept_transfered_to");
                clsPatTransferInfo.strDoctorInCharge = ReadString(clsRow, "doctor_in_charge");
                clsPatTransferInfo.strDeptNameStayed = ReadString(clsRow, "dept_name_stayed");
                clsPatTransferInfo.strDeptNameTransferedTo = ReadString(clsRow, "dept_name_transfered_to");
                return clsPatTransferInfo;
            });
        }

        /// <summary>
        /// 数据库帐户对应的用户ID、姓名，及其主角色
        /// </summary>
        public int GetUserInfoByDBUser(string strDBUser, ref IHDUserInfo clsUserInfo)
        {
            // Ordered by user_id so that, when several users share one db_user, the one with the
            // lowest user_id is used. The returned count still includes every match.
            IList<IDictionary> listRow = Select(Sql("SELECT user_id, user_name FROM users WHERE db_user = :db_user ORDER BY user_id").SetParam("db_user", strDBUser));
            if (listRow.Count > 0)
            {
                clsUserInfo.strUserID = ReadString(listRow[0], "user_id");
                clsUserInfo.strUserName = ReadString(listRow[0], "user_name");
                // The role goes through a local so GetPrimaryRole can replace it by ref, and the
                // result is stored back. When the user has no primary role, the existing role
                // object stays. clsUserInfo must not be null, since its fields are written
                // directly.
                IHDRoleOfUserInfo clsRole = clsUserInfo.clsRoleOfUserInfo;
                GetPrimaryRole(clsUserInfo.strUserID, ref clsRole);
                clsUserInfo.clsRoleOfUserInfo = clsRole;
            }
            return listRow.Count;
        }

        /// <summary>
        /// Shared prefix for role queries. It ends inside the WHERE clause with :user_id, so
        /// callers append further AND conditions and an ORDER BY. JOIN roles drops assignments
        /// whose role_id has no roles row, while LEFT JOIN dept_dict keeps roles with no
        /// department.
        /// </summary>
        private const string ROLE_SELECT = "SELECT r.role_id, r.role_name, r.role_class_id, r.class_name, r.grade, r.priority, ur.dept_code, d.dept_name"
            + " FROM user_vs_role ur JOIN roles r ON r.role_id = ur.role_id LEFT JOIN dept_dict d ON d.dept_code = ur.dept_code WHERE ur.user_id = :user_id";

        /// <summary>
        /// 用户对程序的授权级别；没有授权记录时为 NULL
        /// </summary>
        public int IsUserGrantByApp(string strUserID, string strAppName, ref IHDEnumAppGranted eAppGranted)
        {
            // Nullable entries let a NULL grants column be told apart from a real value.
            List<IHDEnumAppGranted?> list = new List<IHDEnumAppGranted?>();
            int nCount = Fill(list, Sql("SELECT grants FROM user_app_grants WHERE user_id = :user_id AND app_name = :app_name")
                .SetParam("user_id", strUserID).SetParam("app_name", strAppName), clsRow => ReadEnum<IHDEnumAppGranted>(clsRow, "grants"));
            // No row, or a NULL grants value in the first row, gives IHDEnumAppGranted.NULL;
            // otherwise the first row's value is used. The return is the row count, so 1 together
            // with NULL is possible.
            eAppGranted = nCount > 0 && list[0] != null ? list[0].Value : IHDEnumAppGranted.NULL;
            return nCount;
        }

        /// <summary>
        /// 用户ID和姓名
        /// </summary>
        public int GetUserInfo(string strUserID, ref IHDUserInfo clsUserInfo)
        {
            // Only the ID and name are read. On no match, clsUserInfo is left as it was and 0 is
            // returned.
            IList<IDictionary> listRow = Select(Sql("SELECT user_id, user_name FROM users WHERE user_id = :user_id").SetParam("user_id", strUserID));
            if (listRow.Count > 0)
            {
                clsUserInfo.strUserID = ReadString(listRow[0], "user_id");
                clsUserInfo.strUserName = ReadString(listRow[0], "user_name");
            }
            return listRow.Count;
        }

        /// <summary>
        /// 用户的主角色
        /// </summary>
        public int GetPrimaryRole(string strUserID, ref IHDRoleOfUserInfo clsRoleOfUserInfo)
        {
            // primary_role is used as a boolean condition. Among several primary roles, the lowest
            // priority value wins, then the lowest role_id. LIMIT 1 makes the return 0 or 1.
            IList<IDictionary> listRow = Select(Sql(ROLE_SELECT + " AND ur.primary_role ORDER BY r.priority, r.role_id LIMIT 1").SetParam("user_id", strUserID));
            if (listRow.Count > 0)
            {
                clsRoleOfUserInfo = ReadRole(listRow[0]);
            }
            return listRow.Count;
        }

        /// <summary>
        /// 用户的全部角色，按优先级
        /// </summary>
        public int GetRolesOfUser(string strUserID, ref IHDRoleOfUserInfoList clsListRoleOfUser)
        {
            // ReadRole is passed as the row mapper, so ROLE_SELECT's columns are read the same way
            // here and in GetPrimaryRole.
            return Fill(clsListRoleOfUser, Sql(ROLE_SELECT + " ORDER BY r.priority, r.role_id").SetParam("user_id", strUserID), ReadRole);
        }

        /// <summary>
        /// 用户被特别授权的程序
        /// </summary>
        public int GetUserAppGrants(string strUserID, ref IHDGrantsList clsListGrants)
        {
            return Fill(clsListGrants, Sql("SELECT app_name, grants FROM user_app_grants WHERE user_id = :user_id ORDER BY app_name").SetParam("user_id", strUserID), clsRow =>
            {
                IHDGrants cls = new IHDGrants();
                cls.strAppName = ReadString(clsRow, "app_name");
                cls.eGrants = ReadEnum<IHDEnumAppGranted>(clsRow, "grants");
                return cls;
            });
        }

        /// <summary>
        /// 用户各角色权限的并集：一项权限在任一角色启用即为启用
        /// </summary>
        public int GetAllRightOfUser(string strUserID, ref IHDRightOfUserInfoList clsListRight)
        {
            // Returns one row per right. COALESCE treats a NULL enabled as false, and bool_or
            // makes the right enabled if any of the user's roles enables it. MIN picks one
            // class_id when roles file the same right under different classes. Example: role A
            // lists the right with class 3 and false, role B with class 2 and NULL, giving class 2
            // and false; set B to true and the result becomes true.
            return Fill(clsListRight, Sql("SELECT MIN(rr.class_id) AS class_id, rr.right_id, bool_or(COALESCE(rr.enabled, false)) AS enabled FROM role_vs_right rr"
                + " JOIN user_vs_role ur ON ur.role_id = rr.role_id WHERE ur.user_id = :user_id GROUP BY rr.right_id ORDER BY rr.right_id").SetParam("user_id", strUserID), clsRow =>
            {
                IHDRightOfUserInfo cls = new IHDRightOfUserInfo();
                cls.eClassID = ReadEnum<IHDEnumRightClass>(clsRow, "class_id");
                cls.eRightID = ReadEnum<IHDEnumRightItem>(clsRow, "right_id");
                // enabled cannot be NULL after COALESCE and bool_or over a non-empty group, so the
                // direct cast to bool holds.
                cls.bEnabled = (bool)ReadValue(clsRow, "enabled");
                return cls;
            });
        }

        /// <summary>
        /// 用户是否有该权限（任一角色启用）；没有记录时为未授权
        /// </summary>
        public int GetRightOfUser(string strUserID, IHDEnumRightItem eRightID, ref bool bEnabled)
        {
            List<bool> list = new List<bool>();
            // One row comes back for each of the user's roles that lists the right, with a NULL
            // enabled read as false.
            int nCount = Fill(list, Sql("SELECT COALESCE(rr.enabled, false) AS enabled FROM role_vs_right rr JOIN user_vs_role ur ON ur.role_id = rr.role_id"
                + " WHERE ur.user_id = :user_id AND rr.right_id = :right_id").SetParam("user_id", strUserID).SetParam("right_id", eRightID), clsRow => (bool)ReadValue(clsRow, "enabled"));
            // The right is granted if any row is true, and no rows gives false. The return counts
            // matching role rows, not grants: two roles listing the right as false and true return
            // 2, with bEnabled true.
            bEnabled = list.Contains(true);
            return nCount;
        }

        /// <summary>
        /// Column names must match ROLE_SELECT. dept_code and dept_name come from user_vs_role and
        /// the LEFT JOIN, so they may be null.
        /// </summary>
        private static IHDRoleOfUserInfo ReadRole(IDictionary clsRow)
        {
            IHDRoleOfUserInfo cls = new IHDRoleOfUserInfo();
            cls.nRoleID = ReadInt(clsRow, "role_id");
            cls.strRoleName = ReadString(clsRow, "role_name");
            cls.eRoleClassID = ReadEnum<IHDEnumRoleClass>(clsRow, "role_class_id");
            cls.strClassName = ReadString(clsRow, "class_name");
            cls.nGrade = ReadInt(clsRow, "grade");
            cls.nPriority = ReadInt(clsRow, "priority");
            cls.strDeptCode = ReadString(clsRow, "dept_code");
            cls.strDeptName = ReadString(clsRow, "dept_name");
            return cls;
        }
    }
}
