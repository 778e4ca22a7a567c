using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 扩展医师权限信息
    /// </summary>
    [Flags]
    [DataContract]
    public enum IHDEnumRoleClass
    {

        /// <summary>
        /// Plain integers from 1 to 9. The outpatient and inpatient roles (1 to 4) are not in pairs by
        /// number.
        /// </summary>
        [EnumMember]
        OUT_DOCTOR = 1 ,//门诊医师
        [EnumMember]
        IN_NURSE = 2 ,//住院护士
        [EnumMember]
        IN_DOCTOR = 3,//住院医师
        [EnumMember]
        OUT_NURSE = 4,//门诊护士
        [EnumMember]
        OTHERS = 5,//其他
        [EnumMember]
        ClinicalDepartment = 6,//临床科室
        [EnumMember]
        ClinicalWardDepartment = 7,//临床病区
        [EnumMember]
        Nurse = 8,//护士
        [EnumMember]
        Scribe = 9//文书
    }

   
}
