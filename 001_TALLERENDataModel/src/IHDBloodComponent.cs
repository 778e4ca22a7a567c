/*
 * Holds one record of four strings, one bool, one nullable date and two nullable integers as a
 * data contract, each behind a get/set property that only reads or assigns its private field. Only
 * the properties are serialized, by name and in ordinal name order after any base-class members.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [DataContract]
    public class IHDBloodComponent : IHDBaseInfo
    {
        #region property
        private string m_strBloodType;

        [DataMember]
        public string strBloodType
        {
            get { return m_strBloodType; }
            set { m_strBloodType = value; }
        }

        private string m_strBloodTypeName;

        [DataMember]
        public string strBloodTypeName
        {
            get { return m_strBloodTypeName; }
            set { m_strBloodTypeName = value; }
        }

        /// <summary>
        /// Unlike the other members this bool is not nullable, so it is always serialized and reads
        /// as false when nothing was assigned or the element was absent on input.
        /// </summary>
        private bool m_bBloodMatch;

        [DataMember]
        public bool bBloodMatch
        {
            get { return m_bBloodMatch; }
            set { m_bBloodMatch = value; }
        }

        private string m_strUnit;

        [DataMember]
        public string strUnit
        {
            get { return m_strUnit; }
            set { m_strUnit = value; }
        }

        private DateTime? m_dtStopDate;

        [DataMember]
        public DateTime? dtStopDate
        {
            get { return m_dtStopDate; }
            set { m_dtStopDate = value; }
        }

        /// <summary>
        /// Held as a string; no unit or numeric conversion is applied here.
        /// </summary>
        private string m_strTemperature;

        [DataMember]
        public string strTemperature
        {
            get { return m_strTemperature; }
            set { m_strTemperature = value; }
        }

        private int? m_nUsefulLife;

        [DataMember]
        public int? nUsefulLife
        {
            get { return m_nUsefulLife; }
            set { m_nUsefulLife = value; }
        }

        private int? m_nSortNum;

        [DataMember]
        public int? nSortNum
        {
            get { return m_nSortNum; }
            set { m_nSortNum = value; }
        }
        #endregion
    }
}
