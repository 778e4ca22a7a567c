/*
 * Defines IHDRemindQry, which carries reminder types, a user ID and name, a delete flag, an index
 * string, a start time, a single reminder ID, a list of reminder IDs, and a list of
 * LANNEVELPatientQry entries. All backing fields sit at the top, and every property is a plain
 * pass-through to its field. The class name differs from the file name.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System;

namespace TALLEREN.DataModel
{
    [DataContract]
    public class IHDRemindQry
    {
        /// <summary>
        /// Created empty on construction, as is the patient list below.
        /// </summary>
        private List<LANNEVELEnumRemindType> m_eListRemindType = new List<LANNEVELEnumRemindType>();
        private string m_strRemindUserID;
        private int? m_nDeleteFlag;
        private string m_strRemindIndex;
        private DateTime? m_dtStartDateTime;
        /// <summary>
        /// lRemindID holds one ID and clsRemindIDList holds many. The class does not relate the
        /// two.
        /// </summary>
        private long? m_lRemindID;
        /// <summary>
        /// This list has no initializer, so clsRemindIDList stays null until assigned. Its property
        /// name also differs from this field name.
        /// </summary>
        private List<long> m_clsRemindID;
        private string m_strRemindUserName;
        private List<LANNEVELPatientQry> m_clsListPatientQry = new List<LANNEVELPatientQry>();

        [DataMember]
        public List<LANNEVELEnumRemindType> eListRemindType { get { return m_eListRemindType; } set { m_eListRemindType = value; } }
        [DataMember]
        public string strRemindUserID { get { return m_strRemindUserID; } set { m_strRemindUserID = value; } }
        [DataMember]
        public int? nDeleteFlag { get { return m_nDeleteFlag; } set { m_nDeleteFlag = value; } }
        [DataMember]
        public string strRemindIndex { get { return m_strRemindIndex; } set { m_strRemindIndex = value; } }
        [DataMember]
        public DateTime? dtStartDateTime { get { return m_dtStartDateTime; } set { m_dtStartDateTime = value; } }
        [DataMember]
        public long? lRemindID { get { return m_lRemindID; } set { m_lRemindID = value; } }
        [DataMember]
        public List<long> clsRemindIDList { get { return m_clsRemindID; } set { m_clsRemindID = value; } }


        [DataMember]
        public List<LANNEVELPatientQry> clsListPatientQry
        {
            get { return m_clsListPatientQry; }
            set { m_clsListPatientQry = value; }
        }
        [DataMember]
        public string strRemindUserName { get { return m_strRemindUserName; } set { m_strRemindUserName = value; } }
    }
}
