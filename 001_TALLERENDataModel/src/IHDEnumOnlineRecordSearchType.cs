/*
 * Declares a data-contract enum with three online record search types, numbered 0 to 2.
 */
using System.Runtime.Serialization; //引用系统程序集

namespace TALLEREN.DataModel
{
    [DataContract]
    public enum IHDEnumOnlineRecordSearchType
    {
        [EnumMember]
        SEARCH_DOC_STUDY_RECORD = 0,
        [EnumMember]
        SEARCH_TRANSFFERINF_RECORD = 1,
        [EnumMember]
        SEARCH_DOC_ONLINE_RECORD = 2
    }
}
