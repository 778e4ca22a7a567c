/*
 * Carries a record of five string values and two nullable dates as a data contract, each behind a
 * get/set property that only reads or assigns its private field. Only the properties are
 * serialized, by name and in ordinal name order after any base-class members: dtApplyDate,
 * dtGatherDate, then the str members.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 患者标本申请数据
    /// </summary>
    [DataContract]
    public class IHDBasicPatBloodApply : IHDBaseInfo
    {
        #region property
        private string m_strApplyNum;

        [DataMember]
        public string strApplyNum
        {
            get { return m_strApplyNum; }
            set { m_strApplyNum = value; }
        }

        private string m_strDoctor;

        [DataMember]
        public string strDoctor
        {
            get { return m_strDoctor; }
            set { m_strDoctor = value; }
        }

        private string m_strPatName;

        [DataMember]
        public string strPatName
        {
            get { return m_strPatName; }
            set { m_strPatName = value; }
        }

        private DateTime? m_dtApplyDate;

        [DataMember]
        public DateTime? dtApplyDate
        {
            get { return m_dtApplyDate; }
            set { m_dtApplyDate = value; }
        }

        private DateTime? m_dtGatherDate;

        [DataMember]
        public DateTime? dtGatherDate
        {
            get { return m_dtGatherDate; }
            set { m_dtGatherDate = value; }
        }

        private string m_strPatBloodGroup;

        [DataMember]
        public string strPatBloodGroup
        {
            get { return m_strPatBloodGroup; }
            set { m_strPatBloodGroup = value; }
        }

        /// <summary>
        /// The price is held as a string, so no numeric parsing, rounding or currency handling
        /// happens in this class.
        /// </summary>
        private string m_strPrice;

        [DataMember]
        public string strPrice
        {
            get { return m_strPrice; }
            set { m_strPrice = value; }
        }
        #endregion
    }
}
