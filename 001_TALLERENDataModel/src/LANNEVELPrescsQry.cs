/*
 * Adds a visit date and visit number to LANNEVELBaseInfo. Unlike most query classes here, both are
 * non-nullable, so an instance left unset sends DateTime.MinValue and 0.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [DataContract]
    public class LANNEVELPrescsQry : LANNEVELBaseInfo
    {
        private DateTime m_dtVisitDate;
        [DataMember]
        public DateTime dtVisitDate { get { return m_dtVisitDate; } set { m_dtVisitDate = value; } }

        private int m_nVisitNO;
        [DataMember]
        public int nVisitNO { get { return m_nVisitNO; } set { m_nVisitNO = value; } }
    }
}
