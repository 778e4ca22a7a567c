/*
 * Return-code enum for service methods; OK = 0 is its only member.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 服务方法的返回码：OK 为成功
    /// </summary>
    [DataContract]
    public enum IHDEnumReturn
    {
        /// <summary>
        /// Data-contract serialization carries only enum members marked EnumMember, so any new
        /// return code needs this attribute too.
        /// </summary>
        [EnumMember]
        OK = 0
    }
}
