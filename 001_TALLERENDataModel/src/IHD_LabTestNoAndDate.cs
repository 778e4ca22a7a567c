/*
 * Pairs a lab test number with its nullable result time, plus a collection type for returning
 * several such pairs in one message.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [DataContract()]
    public class IHDLabTestNoAndDate
    {
        private string m_strTestNo;
        [DataMember()]
        public string strTestNo
        {
            get { return m_strTestNo; }
            set { m_strTestNo = value; }
        }

        private DateTime? m_dtResultDateTime;
        [DataMember()]
        public DateTime? dtResultDateTime
        {
            get { return m_dtResultDateTime; }
            set { m_dtResultDateTime = value; }
        }
    }
     [CollectionDataContract()]
    public class IHDLabTestNoAndDateList : IHDList<IHDLabTestNoAndDate>
    {

    }
}
