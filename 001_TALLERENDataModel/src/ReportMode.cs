/*
 * Two data-contract values, ToolTip as 0 and Dialog as 1, serialized by name.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 报告显示模式
    /// </summary>
    [Serializable]
    [DataContract]
    public enum ReportMode
    {
        [EnumMember]
        ToolTip = 0,
        [EnumMember]
        Dialog = 1
    }
}
