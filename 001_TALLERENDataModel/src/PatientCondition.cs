/*
 * Defines patient condition codes on single bits 1, 2, 4 and 8, with END as 0, plus alias names
 * sharing those values, so an alias compares equal to its member.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [Serializable]
    [DataContract]
    public enum PatientCondition
    {
        [EnumMember]
        END = 0,
        [EnumMember]
        Critical = 0x1,
        [EnumMember]
        Severe = 0x2,
        [EnumMember]
        Normal = 0x4,
        [EnumMember]
        Dead = 0x8,
        // The names IntegViewService gives these conditions (not contract members).
        DangerStatus = Critical,
        CriticalStatus = Severe,
        NormalStatus = Normal,
        DeathDocument = Dead,
        EndOfLifeStatus = END
    }
}
