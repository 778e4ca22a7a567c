/*
 * Describes one medical payment method entry: a serial number, a name and an input code. The
 * collection type below sends the whole set.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;
namespace TALLEREN.DataModel
{
    [DataContract()]
    public class IHDMedicalPayWay : IHDBaseInfo
    {
        /// <summary>
        /// Nullable, so an entry without a serial number serializes as nil rather than as zero.
        /// </summary>
        private int? m_nSerialNo;

        [DataMember]
        public int? nSerialNo
        {
            get { return m_nSerialNo; }
            set { m_nSerialNo = value; }
        }

        private string m_strPayWayName;

        [DataMember]
        public string strPayWayName
        {
            get { return m_strPayWayName; }
            set { m_strPayWayName = value; }
        }

        private string m_strInputCode;
        [DataMember]
        public string strInputCode
        {
            get { return m_strInputCode; }
            set { m_strInputCode = value; }
        }
       
    }
    [CollectionDataContract()]
    public class IHDMedicalPayWayList : IHDList<IHDMedicalPayWay>
    {
    }
}
