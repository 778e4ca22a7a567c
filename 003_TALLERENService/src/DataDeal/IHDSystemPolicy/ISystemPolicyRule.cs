/*
 * Declares the system policy reads, each through a ref parameter with an int result. Switches come
 * back as bool and the save-mark and computer-validate settings as mode lists. User validation
 * comes back as one enum value, and intervals and sleep time as ints.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDSystemPolicy
{
    /// <summary>
    /// 系统策略：开关存 "1"（开）或其他值（关），模式列表存各模式的字符，间隔存整数
    /// </summary>
    public interface ISystemPolicyRule
    {
        int GetDoctorDeptSwitch(ref bool bEnabled);
        int GetNurseWardSwitch(ref bool bEnabled);
        int GetOtherPlaceTreatSwitch(ref bool bEnabled);
        int GetSaveMarkSwitch(ref IHDEnumSaveMarkModeList clsListSaveMarkMode);
        int GetComputerValidateMode(ref IHDEnumComputerValidList clsListComputerValid);
        int GetComputerPositionRestrictSwitch(ref bool bEnabled);
        int GetUserValidMode(ref IHDEnumUserValidMode eUserValidMode);
        int GetActTempInterval(ref int nActTempInterval);
        int GetActBackupInterval(ref int nActBackupInterval);
        int GetThreadSleepTime(ref int nThreadSleepTime);
    }
}
