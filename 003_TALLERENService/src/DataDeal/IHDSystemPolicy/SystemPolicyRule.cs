/*
 * Reads named system policy values through the DAO and turns their stored text into the types
 * callers need: on/off switches, integers, and lists or single values of enum codes built from
 * characters. Each getter passes a fixed policy name to m_clsDAO and returns the DAO's row count.
 * It writes the ref argument only as that getter's own rule allows. Private helpers GetSwitch and
 * GetInt hold the shared parsing, so the public switch and interval getters differ only in the
 * policy name they pass.
 */
using System;
using TALLEREN.DataModel;

namespace DataDeal.IHDSystemPolicy
{
    /// <summary>
    /// SystemPolicyRule：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class SystemPolicyRule : RulesBase<SystemPolicyDAO, SystemPolicyValidater>, ISystemPolicyRule
    {
        /// <summary>
        /// Takes the concrete DAO directly and, unlike the other constructor, makes no SetValidate
        /// call here.
        /// </summary>
        public SystemPolicyRule(SystemPolicyDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 检查项目是否计价（策略 EXAM_BILLING，0 为不计价）
        /// </summary>
        public int GetExamBilling(ref int nExamBilling)
        {
            // The billing flags go through the DAO's GetIntPolicy rather than the GetInt helper
            // below, so the DAO's parsing applies to them, not this class's.
            return m_clsDAO.GetIntPolicy("EXAM_BILLING", ref nExamBilling);
        }

        /// <summary>
        /// 检验项目是否计价（策略 LAB_TEST_BILLING，0 为不计价）
        /// </summary>
        public int GetLabTestBilling(ref int nLabTestBilling)
        {
            return m_clsDAO.GetIntPolicy("LAB_TEST_BILLING", ref nLabTestBilling);
        }

        /// <summary>
        /// Policy names used as keys for GetPolicyValue by the getters below. They are public so
        /// other code can refer to the same policies.
        /// </summary>
        public const string DOCTOR_ACROSS_DEPT = "DOCTOR_ACROSS_DEPT";
        public const string NURSE_ACROSS_WARD = "NURSE_ACROSS_WARD";
        public const string OTHER_PLACE_TREAT = "OTHER_PLACE_TREAT";
        public const string SAVE_MARK_MODE = "SAVE_MARK_MODE";
        public const string COMPUTER_VALIDATE_MODE = "COMPUTER_VALIDATE_MODE";
        public const string COMPUTER_POSITION_RESTRICT = "COMPUTER_POSITION_RESTRICT";
        public const string USER_VALID_MODE = "USER_VALID_MODE";
        public const string ACT_TEMP_INTERVAL = "ACT_TEMP_INTERVAL";
        public const string ACT_BACKUP_INTERVAL = "ACT_BACKUP_INTERVAL";
        public const string THREAD_SLEEP_TIME = "THREAD_SLEEP_TIME";

        /// <summary>
        /// The interface arguments are cast to the concrete types, so passing any other
        /// implementation of either interface throws InvalidCastException.
        /// </summary>
        public SystemPolicyRule(ISystemPolicyDAO clsDAO, ISystemPolicyValidater clsValidate) : base((SystemPolicyDAO)clsDAO)
        {
            SetValidate((SystemPolicyValidater)clsValidate);
        }

        /// <summary>
        /// 医生跨科室开关
        /// </summary>
        public int GetDoctorDeptSwitch(ref bool bEnabled)
        {
            return GetSwitch(DOCTOR_ACROSS_DEPT, ref bEnabled);
        }

        /// <summary>
        /// 护士跨病区开关
        /// </summary>
        public int GetNurseWardSwitch(ref bool bEnabled)
        {
            return GetSwitch(NURSE_ACROSS_WARD, ref bEnabled);
        }

        /// <summary>
        /// 异地就医开关
        /// </summary>
        public int GetOtherPlaceTreatSwitch(ref bool bEnabled)
        {
            return GetSwitch(OTHER_PLACE_TREAT, ref bEnabled);
        }

        /// <summary>
        /// 保存打勾的模式列表
        /// </summary>
        public int GetSaveMarkSwitch(ref IHDEnumSaveMarkModeList clsListSaveMarkMode)
        {
            m_clsValidate.CheckRequired(clsListSaveMarkMode, "clsListSaveMarkMode");
            string strValue = null;
            int nCount = m_clsDAO.GetPolicyValue(SAVE_MARK_MODE, ref strValue);
            // The list is cleared even when no policy row is found, so a missing policy leaves an
            // empty list rather than the caller's old entries.
            clsListSaveMarkMode.Clear();
            // Each character of the stored value becomes one enum entry whose underlying number is
            // the character code; for example "AB" gives two entries with values 65 and 66. A null
            // value is treated as empty and adds nothing.
            foreach (char ch in strValue ?? string.Empty)
            {
                clsListSaveMarkMode.Add((IHDEnumSaveMarkMode)ch);
            }
            return nCount;
        }

        /// <summary>
        /// 终端验证模式列表
        /// </summary>
        public int GetComputerValidateMode(ref IHDEnumComputerValidList clsListComputerValid)
        {
            m_clsValidate.CheckRequired(clsListComputerValid, "clsListComputerValid");
            string strValue = null;
            int nCount = m_clsDAO.GetPolicyValue(COMPUTER_VALIDATE_MODE, ref strValue);
            clsListComputerValid.Clear();
            // Same character-per-entry conversion as GetSaveMarkSwitch, also after clearing the
            // caller's list.
            foreach (char ch in strValue ?? string.Empty)
            {
                clsListComputerValid.Add((IHDEnumComputerValid)ch);
            }
            return nCount;
        }

        /// <summary>
        /// IP 位置限制开关
        /// </summary>
        public int GetComputerPositionRestrictSwitch(ref bool bEnabled)
        {
            return GetSwitch(COMPUTER_POSITION_RESTRICT, ref bEnabled);
        }

        /// <summary>
        /// 用户验证模式（取值的第一个字符）
        /// </summary>
        public int GetUserValidMode(ref IHDEnumUserValidMode eUserValidMode)
        {
            string strValue = null;
            int nCount = m_clsDAO.GetPolicyValue(USER_VALID_MODE, ref strValue);
            // Only the first character counts. For an empty or null value, or when no row is
            // found, eUserValidMode keeps whatever the caller passed in.
            if (!string.IsNullOrEmpty(strValue))
            {
                eUserValidMode = (IHDEnumUserValidMode)strValue[0];
            }
            return nCount;
        }

        /// <summary>
        /// 实时同步时间间隔
        /// </summary>
        public int GetActTempInterval(ref int nActTempInterval)
        {
            return GetInt(ACT_TEMP_INTERVAL, ref nActTempInterval);
        }

        /// <summary>
        /// 实时备份时间间隔
        /// </summary>
        public int GetActBackupInterval(ref int nActBackupInterval)
        {
            return GetInt(ACT_BACKUP_INTERVAL, ref nActBackupInterval);
        }

        /// <summary>
        /// 后台线程休眠时间
        /// </summary>
        public int GetThreadSleepTime(ref int nThreadSleepTime)
        {
            return GetInt(THREAD_SLEEP_TIME, ref nThreadSleepTime);
        }

        /// <summary>
        /// Only the exact text "1" turns a switch on; "0", "Y", " 1" or null all give false. With
        /// no row (nCount 0), bEnabled is left as the caller set it, so the caller's value acts as
        /// the default.
        /// </summary>
        private int GetSwitch(string strPolicyName, ref bool bEnabled)
        {
            string strValue = null;
            int nCount = m_clsDAO.GetPolicyValue(strPolicyName, ref strValue);
            if (nCount > 0)
            {
                bEnabled = strValue == "1";
            }
            return nCount;
        }

        private int GetInt(string strPolicyName, ref int nValue)
        {
            string strValue = null;
            int nCount = m_clsDAO.GetPolicyValue(strPolicyName, ref strValue);
            if (nCount > 0)
            {
                // Convert.ToInt32 turns a null value into 0 and throws FormatException on text
                // that is not a whole number, such as "5s". As in GetSwitch, nValue is untouched
                // when the policy row is missing.
                nValue = Convert.ToInt32(strValue);
            }
            return nCount;
        }
    }
}
