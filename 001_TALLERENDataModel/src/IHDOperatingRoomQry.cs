/*
 * Holds a department code and an optional availability flag as the criteria of an operating-room
 * query, serialized as a data contract.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [DataContract]
    public class IHDOperatingRoomQry : IHDBaseInfo
    {
        public IHDOperatingRoomQry() { }
        /// <summary>
        /// 科室编号
        /// </summary>
        [DataMember]
        public string strDeptCode
        {
            get { return m_strDeptCode; }
            set { m_strDeptCode = value; }
        }
        /// <summary>
        /// 手术间是否可用
        /// </summary>
        [DataMember]
        public bool? bAvailable
        {
            // A nullable bool has three states, null, true and false, so "not specified" stays
            // apart from "not available".
            get { return m_bAvailable; }
            set { m_bAvailable = value; }
        }
        /// <summary>
        /// 科室编号
        /// </summary>
        private string m_strDeptCode;
        /// <summary>
        /// 手术间是否可用
        /// </summary>
        private bool? m_bAvailable;
    }
}
