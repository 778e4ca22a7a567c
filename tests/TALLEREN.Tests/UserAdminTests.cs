/*
 * Exercises the user administration service through an IUserAdminService client. Each test reseeds
 * the database with SQL, calls service operations, and checks three things: return codes, values
 * passed back by ref, and fault text naming the rejected argument. The asserted codes are 0 on
 * success and 1 when the user, computer or rows asked for are absent. Operations that work on the
 * current user or computer read them from SOAP headers, which As attaches around one call. Later
 * steps inside a test rely on rows and policy values set by earlier steps.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using TALLEREN.DataModel;
using TALLEREN.IService;
using TALLEREN.Service;
using Xunit;
using Header = TALLEREN.ActCommon.MessageHeader;

namespace TALLEREN.Tests
{
    /// <summary>
    /// xUnit runs tests that share a collection one after another, so these tests never touch the
    /// shared tables at the same time.
    /// </summary>
    [Collection("host")]
    public class UserAdminTests
    {
        /// <summary>
        /// Each test builds its client here, passing the implementation type UserAdminService to
        /// T.Client.
        /// </summary>
        private static IUserAdminService User()
        {
            return T.Client<IUserAdminService>(typeof(UserAdminService));
        }

        /// <summary>
        /// Runs a call with the SOAP headers strUserID / strComputerID that MessageHeader reads.
        /// </summary>
        private static TResult As<TResult>(IUserAdminService c, string strUserID, string strComputerID, Func<TResult> call)
        {
            // The scope makes OperationContext.Current belong to this channel, so only calls made
            // inside it carry the headers. A plain call outside As therefore sends neither header,
            // which is how the tests trigger the strUserID and strComputerID faults. The cast
            // needs the client to be a channel proxy.
            using (new OperationContextScope((IContextChannel)c))
            {
                // A null value leaves that header out entirely, so a test can send the user, the
                // computer or both.
                if (strUserID != null)
                {
                    OperationContext.Current.OutgoingMessageHeaders.Add(System.ServiceModel.Channels.MessageHeader.CreateHeader("strUserID", Header.NAMESPACE, strUserID));
                }
                if (strComputerID != null)
                {
                    OperationContext.Current.OutgoingMessageHeaders.Add(System.ServiceModel.Channels.MessageHeader.CreateHeader("strComputerID", Header.NAMESPACE, strComputerID));
                }
                // The call must run inside the using block, because the headers vanish once the
                // scope is disposed.
                return call();
            }
        }

        /// <summary>
        /// Deletes everything first, so rows left by other tests or runs cannot change the counts
        /// and orderings asserted later. User_session is not cleared here; the CA test clears it
        /// itself.
        /// </summary>
        private static void Users()
        {
            T.Sql("DELETE FROM users; DELETE FROM users_password; DELETE FROM computer; DELETE FROM system_policy; DELETE FROM roles; DELETE FROM user_vs_role;"
                + " DELETE FROM role_vs_right; DELETE FROM user_app_grants; DELETE FROM dept_dict; DELETE FROM dept_vs_ward");
            // U3 has no password, no roles and no grants, which makes it the not-found case in
            // several tests.
            T.Sql("INSERT INTO users (user_id, db_user, user_name, dept_code) VALUES ('U1', 'LI', 'Li Ming', '01'), ('U2', 'WANG', 'Wang Fang', '01'), ('U3', 'ZHAO', 'Zhao Lei', '02')");
            T.Sql("INSERT INTO users_password (db_user, password) VALUES ('LI', 'pw1'), ('WANG', 'pw2')");
            // C1 and C3 differ only in identity and position; C2 is the invalid computer with
            // secret_level 1.
            T.Sql("INSERT INTO computer (computer_id, ip_address, mac_address, hd_id, computer_name, dept_code, ward_code, secret_level, valid, position) VALUES ('C1', '10.0.0.1', 'AA', 'HD1', 'PC1', '01', 'W1', 0, true, 4), ('C2', '10.0.0.2', 'BB', 'HD2', 'PC2', '01', 'W1', 1, false, 16),"
                + " ('C3', '10.0.0.3', 'CC', 'HD3', 'PC3', '01', 'W1', 0, true, 16)");
            T.Sql("INSERT INTO dept_dict (dept_code, dept_name) VALUES ('01', 'Internal'), ('W1', 'Ward 1'), ('W2', 'Ward 2')");
            T.Sql("INSERT INTO dept_vs_ward (dept_code, ward_code) VALUES ('01', 'W1')");
            // Priority decides role order: Ward nurse 1, Doctor 2, Scribe 3.
            T.Sql("INSERT INTO roles (role_id, role_name, role_class_id, class_name, grade, priority) VALUES (1, 'Doctor', 6, 'Clinical', 1, 2), (2, 'Ward nurse', 7, 'Ward', 1, 1), (3, 'Scribe', 9, 'Scribe', 1, 3)");
            // U1 holds all three roles. Its nurse role sits in W2, which is listed in dept_dict
            // but has no dept_vs_ward row. Its Scribe role has no dept. U2's only role is the
            // nurse role in W2.
            T.Sql("INSERT INTO user_vs_role (user_id, role_id, dept_code, primary_role) VALUES ('U1', 1, '01', true), ('U1', 2, 'W2', false), ('U1', 3, NULL, false), ('U2', 2, 'W2', true)");
            // Right 3 is enabled for role 2 but disabled for role 1, so U1 receives it from two
            // rows.
            T.Sql("INSERT INTO role_vs_right (role_id, class_id, right_id, enabled) VALUES (1, 1, 8, true), (1, 1, 3, false), (2, 2, 3, true), (2, 2, 45, false)");
        }

        [Fact]
        public void UserAdmin_password_login_with_computer_validation_and_password_change()
        {
            Users();
            IUserAdminService c = User();
            LANNEVELComputerInfoQry q = new LANNEVELComputerInfoQry();
            q.strComputerName = "PC3";
            q.strMacAddress = "AA";
            IHDComputerInfo info = null;
            string strUserID = null;
            bool bPass = true;

            // A wrong password still returns 0. The failure shows only in bPass, and strUserID is
            // left null.
            Assert.Equal(0, c.IsUserValid("li", "bad", q, ref info, ref strUserID, ref bPass));
            Assert.False(bPass);
            Assert.Null(strUserID);
            // The login is matched case-insensitively ("li" finds db_user LI). Even so, bPass
            // stays false while no COMPUTER_VALIDATE_MODE row exists. The query also mixes PC3's
            // name with C1's MAC address.
            Assert.Equal(0, c.IsUserValid("li", "pw1", q, ref info, ref strUserID, ref bPass));
            Assert.Equal("U1", strUserID);
            Assert.False(bPass);
            T.Sql("INSERT INTO system_policy (policy_name, policy_value) VALUES ('COMPUTER_VALIDATE_MODE', '6')");
            Assert.Equal(0, c.IsUserValid("li", "pw1", q, ref info, ref strUserID, ref bPass));
            Assert.False(bPass);

            // Only the policy value changes here, yet the same query now passes. info is reset to
            // null first, so the C3 check proves this call filled it, matched by computer name.
            T.Sql("UPDATE system_policy SET policy_value = '56'");
            info = null;
            Assert.Equal(0, c.IsUserValid("li", "pw1", q, ref info, ref strUserID, ref bPass));
            Assert.True(bPass);
            Assert.Equal("C3", info.strComputerID);
            // Under '53' the mixed query fails. The consistent PC2/BB query for the invalid C2
            // also fails.
            T.Sql("UPDATE system_policy SET policy_value = '53'");
            Assert.Equal(0, c.IsUserValid("li", "pw1", q, ref info, ref strUserID, ref bPass));
            Assert.False(bPass);
            q.strComputerName = "PC2";
            q.strMacAddress = "BB";
            Assert.Equal(0, c.IsUserValid("li", "pw1", q, ref info, ref strUserID, ref bPass));
            Assert.False(bPass);
            // '30' lets the PC2 query pass, and this value stays in force for the password change
            // checks below.
            T.Sql("UPDATE system_policy SET policy_value = '30'");
            Assert.Equal(0, c.IsUserValid("li", "pw1", q, ref info, ref strUserID, ref bPass));
            Assert.True(bPass);
            // An empty login faults, and the fault text names strDBUser.
            Assert.Contains("strDBUser", T.Fault(() => c.IsUserValid("", "pw1", q, ref info, ref strUserID, ref bPass)));

            // After the change, the upper-case login with the new password passes, which shows the
            // stored password was replaced.
            Assert.Equal(0, c.ChangePwd("li", "new"));
            Assert.Equal(0, c.IsUserValid("LI", "new", q, ref info, ref strUserID, ref bPass));
            Assert.True(bPass);
            // An unknown user returns 1, and a null new password faults naming strPwd.
            Assert.Equal(1, c.ChangePwd("nobody", "x"));
            Assert.Contains("strPwd", T.Fault(() => c.ChangePwd("li", null)));
        }

        [Fact]
        public void UserAdmin_grants_user_info_and_users_by_dept()
        {
            Users();
            T.Sql("INSERT INTO user_app_grants (user_id, app_name, grants) VALUES ('U1', 'EMR', 57), ('U1', 'LIS', 49)");
            IUserAdminService c = User();
            // eGrant starts as USE, so the NULL read for PACS, which has no grant row, proves the
            // call overwrote it.
            IHDEnumAppGranted eGrant = IHDEnumAppGranted.USE;
            Assert.Equal(0, c.IsUserGrantByApp("U1", "EMR", ref eGrant));
            Assert.Equal(IHDEnumAppGranted.ADMIN, eGrant);
            Assert.Equal(0, c.IsUserGrantByApp("U1", "PACS", ref eGrant));
            Assert.Equal(IHDEnumAppGranted.NULL, eGrant);
            Assert.Contains("strAppName", T.Fault(() => c.IsUserGrantByApp("U1", null, ref eGrant)));
            IHDGrantsList grants = new IHDGrantsList();
            Assert.Equal(0, c.GetUserAppGrants("U1", ref grants));
            // Grants come back in app-name order, and the integer 49 stored for LIS reads back as
            // USE.
            Assert.Equal(new[] { "EMR", "LIS" }, grants.ConvertAll(g => g.strAppName));
            Assert.Equal(IHDEnumAppGranted.USE, grants[1].eGrants);
            // A fresh list is passed because ref arguments keep the previous results; U3 has no
            // grants and gets 1.
            grants = new IHDGrantsList();
            Assert.Equal(1, c.GetUserAppGrants("U3", ref grants));

            IHDUserInfo user = new IHDUserInfo();
            // The returned role is U1's primary role, Doctor in '01'. Its ward W1 comes from the
            // dept_vs_ward row for '01'.
            Assert.Equal(0, c.GetUserInfo("li", ref user));
            Assert.Equal("Li Ming", user.strUserName);
            Assert.Equal("Doctor", user.clsRoleOfUserInfo.strRoleName);
            Assert.Equal("W1/Ward 1/01", user.clsRoleOfUserInfo.strWardCode + "/" + user.clsRoleOfUserInfo.strWardName + "/" + user.clsRoleOfUserInfo.strDeptCode);
            user = new IHDUserInfo();
            // U2's role dept W2 is treated as a ward: the ward fields are filled and the dept
            // fields stay null.
            Assert.Equal(0, c.GetUserInfo("wang", ref user));
            Assert.Equal("W2/Ward 2", user.clsRoleOfUserInfo.strWardCode + "/" + user.clsRoleOfUserInfo.strWardName);
            Assert.Null(user.clsRoleOfUserInfo.strDeptCode);
            Assert.Null(user.clsRoleOfUserInfo.strDeptName);
            Assert.Equal(1, c.GetUserInfo("nobody", ref user));
            Assert.Contains("strDBUser", T.Fault(() => c.GetUserInfo("", ref user)));

            List<string> names = new List<string>();
            Assert.Equal(0, c.GetUserByDept("01", ref names));
            Assert.Equal(new[] { "Li Ming", "Wang Fang" }, names);
            names = new List<string>();
            Assert.Equal(1, c.GetUserByDept("09", ref names));
            Assert.Contains("strDeptCode", T.Fault(() => c.GetUserByDept("", ref names)));
        }

        [Fact]
        public void UserAdmin_roles_rights_computer_and_current_user_from_headers()
        {
            Users();
            IUserAdminService c = User();
            IHDRoleOfUserInfoList roles = new IHDRoleOfUserInfoList();
            // Roles come back in ascending priority order. The nurse role keeps W2 as its ward and
            // has no dept.
            Assert.Equal(0, As(c, "U1", null, () => c.GetRolesOfUser(ref roles)));
            Assert.Equal(new[] { "Ward nurse", "Doctor", "Scribe" }, roles.ConvertAll(r => r.strRoleName));
            Assert.Equal("W2/Ward 2", roles[0].strWardCode + "/" + roles[0].strWardName);
            Assert.Null(roles[0].strDeptCode);
            Assert.Equal("W1/Internal", roles[1].strWardCode + "/" + roles[1].strDeptName);
            // Without As no strUserID header is sent, so the call faults.
            Assert.Contains("strUserID", T.Fault(() => c.GetRolesOfUser(ref roles)));

            IHDRightOfUserInfoList rights = new IHDRightOfUserInfoList();
            // Four role_vs_right rows reduce to three rights. Right 8 is enabled and right 45 is
            // disabled. The only duplicate, right 3, is enabled by one role and disabled by the
            // other, and it must come out enabled, since the asserted flags are true, true, false.
            Assert.Equal(0, As(c, "U1", null, () => c.GetAllRightOfUser(ref rights)));
            Assert.Equal(new IHDEnumRightItem?[] { IHDEnumRightItem.SAVE_MEDICAL_RECORD, IHDEnumRightItem.NEW_ORDER, IHDEnumRightItem.CHANGE_BED }, rights.ConvertAll(r => r.eRightID));
            Assert.Equal(new bool?[] { true, true, false }, rights.ConvertAll(r => r.bEnabled));
            rights = new IHDRightOfUserInfoList();
            // U3 has no roles, hence no rights, and gets 1.
            Assert.Equal(1, As(c, "U3", null, () => c.GetAllRightOfUser(ref rights)));
            bool b = true;
            // b starts as true, so the false result shows the call wrote a value for U2.
            Assert.Equal(0, As(c, "U2", null, () => c.GetRightOfUser(IHDEnumRightItem.CHANGE_BED, ref b)));
            Assert.False(b);
            Assert.Equal(0, As(c, "U2", null, () => c.GetRightOfUser(IHDEnumRightItem.SAVE_MEDICAL_RECORD, ref b)));
            Assert.True(b);
            Assert.Contains("strUserID", T.Fault(() => c.GetRightOfUser(IHDEnumRightItem.NEW_ORDER, ref b)));

            IHDComputerInfo pc = new IHDComputerInfo();
            // The computer is taken only from the strComputerID header. C2's secret_level 1 reads
            // back as SECRET1, and its valid flag as false.
            Assert.Equal(0, As(c, null, "C2", () => c.GetCurrentComputerInfo(ref pc)));
            Assert.Equal("PC2", pc.strComputerName);
            Assert.Equal(IHDEnumSecretLevel.SECRET1, pc.eSecretLevel);
            Assert.False(pc.bValid);
            // An unknown computer ID returns 1; with no header at all the call faults.
            Assert.Equal(1, As(c, null, "C9", () => c.GetCurrentComputerInfo(ref pc)));
            Assert.Contains("strComputerID", T.Fault(() => c.GetCurrentComputerInfo(ref pc)));

            IHDCurrentUserInfo cur = new IHDCurrentUserInfo();
            // The login role depends on the computer as well as the user. U1 on C1 gets Scribe,
            // the lowest-priority role. On C3 it gets the nurse role in W2. U2 on C1 gets its only
            // role, Ward nurse.
            Assert.Equal(0, As(c, "U1", "C1", () => c.GetCurrentUserInfo(ref cur)));
            Assert.Equal("U1/Li Ming", cur.strUserID + "/" + cur.strUserName);
            Assert.Equal(IHDEnumPosition.Clinical, cur.clsComputerInfo.ePosition);
            Assert.Equal(3, cur.clsListRoleOfUser.Count);
            Assert.Equal(3, cur.clsListRight.Count);
            Assert.Equal("Scribe", cur.clsCruuentLoginRole.strRoleName);
            cur = new IHDCurrentUserInfo();
            Assert.Equal(0, As(c, "U1", "C3", () => c.GetCurrentUserInfo(ref cur)));
            Assert.Equal("Ward nurse", cur.clsCruuentLoginRole.strRoleName);
            Assert.Equal("W2", cur.clsCruuentLoginRole.strWardCode);
            cur = new IHDCurrentUserInfo();
            Assert.Equal(0, As(c, "U2", "C1", () => c.GetCurrentUserInfo(ref cur)));
            Assert.Equal("Ward nurse", cur.clsCruuentLoginRole.strRoleName);
            // no nurse or scribe role on a clinical computer: the role of the highest priority (lowest number)
            T.Sql("INSERT INTO users (user_id, db_user, user_name, dept_code) VALUES ('U4', 'SUN', 'Sun Li', '02'); INSERT INTO user_vs_role (user_id, role_id, dept_code, primary_role) VALUES ('U4', 2, 'W2', false), ('U4', 1, '01', true)");
            cur = new IHDCurrentUserInfo();
            Assert.Equal(0, As(c, "U4", "C1", () => c.GetCurrentUserInfo(ref cur)));
            Assert.Equal("Ward nurse", cur.clsCruuentLoginRole.strRoleName);
            cur = new IHDCurrentUserInfo();
            // U3 has no roles, so building the current user returns 1 even on a valid computer.
            Assert.Equal(1, As(c, "U3", "C1", () => c.GetCurrentUserInfo(ref cur)));
            // A user header alone is not enough, and the fault names strComputerID.
            Assert.Contains("strComputerID", T.Fault(() => As(c, "U1", null, () => c.GetCurrentUserInfo(ref cur))));
        }

        [Fact]
        public void UserAdmin_CA_login_steps_end_in_the_refused_signature_error()
        {
            // Cleared so that session 5 is absent until the test inserts it.
            T.Sql("DELETE FROM user_session");
            IUserAdminService c = User();
            string strVerifyData = null;
            long lSessionNo = 0;
            Assert.Equal("CAServerAdapter.CAException: CA stand-in: signature refused", T.Fault(() => c.VerifySignedData("signed", ref strVerifyData, ref lSessionNo)));

            // With the final flag false the call returns 0 without inspecting the null code.
            Assert.Equal(0, c.VerifyCode(5, null, false));
            Assert.Equal("System.Exception: strVerifyCode不允许为空", T.Fault(() => c.VerifyCode(5, "", true)));
            // These two faults come before any session lookup succeeds: first the empty code is
            // rejected, then session 5 is missing.
            Assert.Equal("System.Exception: 5会话的验证码为空", T.Fault(() => c.VerifyCode(5, "code", true)));
            T.Sql("INSERT INTO user_session (session_id, verify_data, create_date) VALUES (5, 'challenge', LOCALTIMESTAMP)");
            Assert.Equal("CAServerAdapter.CAException: CA stand-in: authentication refused", T.Fault(() => c.VerifyCode(5, "code", true)));
            // The UPDATE changes no data; asserting on its result checks that session 5 still
            // exists after the refused verification.
            Assert.Equal(1, T.Sql("UPDATE user_session SET verify_data = verify_data WHERE session_id = 5"));

            string strErr = null;
            // The EMR variant ends in the same refused-signature error as VerifySignedData.
            Assert.Equal("CAServerAdapter.CAException: CA stand-in: signature refused", T.Fault(() => c.VerifySignedDataForEMR("s", "d", 1, "cert", ref strErr)));
        }
    }
}
