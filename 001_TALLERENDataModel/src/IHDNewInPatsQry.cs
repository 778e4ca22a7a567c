/*
 * Query conditions for the latest inpatient records: a list of department codes and one patient
 * ID, both serialized as data members with no validation.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 最新的住院记录查询条件
    /// </summary>
    [DataContract]
    public class IHDNewInPatsQry
    {
        /// <summary>
        /// New objects start with an empty list, but deserialization skips this initializer, so a
        /// payload without this member leaves it null.
        /// </summary>
        private List<string> m_strListDeptCode = new List<string>();
        /// <summary>
        /// 科室编码列表
        /// </summary>
        [DataMember]
        public List<string> strListDeptCode
        {
            set { m_strListDeptCode = value; }
            get { return m_strListDeptCode; }
        }

        private string m_strPatientId;
        /// <summary>
        /// 唯一病人号
        /// </summary>
        [DataMember]
        public string strPatientId
        {
            set { m_strPatientId = value; }
            get { return m_strPatientId; }
        }
    }
}
