/*
 * Collects rank-code query criteria: a list of codes, a pathology delivery date, a ward, a patient
 * ID and a visit number. Unlike most query types here, IHDRankQry does not derive from
 * IHDBaseInfo, so its contract holds only these five members. The code list starts empty and the
 * date and visit number are nullable.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace TALLEREN.DataModel
{
    /// <summary>
    /// With no base class, none of the members that IHDBaseInfo carries for the other queries are
    /// serialized with this one.
    /// </summary>
    [DataContract]
    public class IHDRankQry
    {
        /// <summary>
        /// 检章代码集合
        /// </summary>
        [DataMember]
        public List<String> strListRankCode
        {
            // The getter returns the stored list, so callers add codes in place. A deserialized
            // query whose message lacks this member, or one given null through the setter, holds
            // null instead of the empty list.
            get { return m_strListRankCode; }
            set { m_strListRankCode = value; }
        }
        /// <summary>
        /// 病理送检日期
        /// </summary>
        [DataMember]
        public DateTime? dtDeliverDate
        {
            // The delivery date is nullable, so leaving it null is distinct from any real date.
            get { return m_dtDeliverDate; }
            set { m_dtDeliverDate = value; }
        }
        /// <summary>
        /// 检章代码集合
        /// </summary>
        private List<String> m_strListRankCode=new List<string>();
        /// <summary>
        /// 病理送检日期
        /// </summary>
        private DateTime? m_dtDeliverDate;
        /// <summary>
        /// 病区编号
        /// </summary>
        [DataMember]
        public String strWardCode
        {
            get { return m_strWardCode; }
            set { m_strWardCode = value; }
        }
        /// <summary>
        /// 住院号
        /// </summary>
        [DataMember]
        public String strPatientID
        {
            get { return m_strPatientID; }
            set { m_strPatientID = value; }
        }
        /// <summary>
        /// 就诊次数
        /// </summary>
        [DataMember]
        public int? nVisitID
        {
            // The visit number is nullable, so null stays separate from visit 0.
            get { return m_nVisitID; }
            set { m_nVisitID = value; }
        }
        /// <summary>
        /// 病区编号
        /// </summary>
        private String m_strWardCode ;
        /// <summary>
        /// 住院号
        /// </summary>
        private String m_strPatientID ;
        /// <summary>
        /// 就诊次数
        /// </summary>
        private int? m_nVisitID;
    }
}
