/*
 * Describes one clinic visit as an index entry with a label, a department and a text description
 * of the time; IHDClinicIndexList carries several of these, and all properties pass their strings
 * through unchanged.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [DataContract]
    public class IHDClinicIndex : IHDBaseInfo
    {
        private string m_strClinicLabel;

        /// <summary>
        /// 就诊号（医嘱索引）
        /// </summary>
        [DataMember]
        public string strClinicLabel
        {
            get { return m_strClinicLabel; }
            set { m_strClinicLabel = value; }
        }

        private string m_strClinicDept;

        /// <summary>
        /// 就诊科室（医嘱索引）
        /// </summary>
        [DataMember]
        public string strClinicDept
        {
            get { return m_strClinicDept; }
            set { m_strClinicDept = value; }
        }

        /// <summary>
        /// Kept as free text rather than a DateTime, so it is shown as given and cannot be sorted
        /// or compared as a time.
        /// </summary>
        private string m_strTimeDesc;

        /// <summary>
        /// 就诊时间描述
        /// </summary>
        [DataMember]
        public string strTimeDesc
        {
            get { return m_strTimeDesc; }
            set { m_strTimeDesc = value; }
        }
    }

    [CollectionDataContract]
    public class IHDClinicIndexList : IHDList<IHDClinicIndex>
    { }
}
