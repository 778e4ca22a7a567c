///查询执行计划及查询默认周期
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// Each entry links a frequency description and an administration value to a default schedule
    /// string. nSerialNo is an int? here, while the nursing and order types use long? serial
    /// numbers.
    /// </summary>
    [DataContract]
    public class IHDPerfromDefautSchedule : IHDBaseInfo
    {
        private int? m_nSerialNo;
        [DataMember]
        public int? nSerialNo
        {
            get { return m_nSerialNo; }
            set { m_nSerialNo = value; }
        }

        private string m_strFreqDesc;
        [DataMember]
        public string strFreqDesc
        {
            get { return m_strFreqDesc; }
            set { m_strFreqDesc = value; }
        }

        private string m_strAdministration;
        [DataMember]
        public string strAdministration
        {
            get { return m_strAdministration; }
            set { m_strAdministration = value; }
        }

        private string m_strDefautSchedule;
        [DataMember]
        public string strDefautSchedule
        {
            get { return m_strDefautSchedule; }
            set { m_strDefautSchedule = value; }
        }

    }

    [CollectionDataContract]
    public class IHDPerfromDefautScheduleList : IHDList<IHDPerfromDefautSchedule>
    {
        /// <summary>
        /// A parameterless constructor that the serializer can use to create the collection before
        /// it adds each deserialized item. Calling base() explicitly adds nothing beyond the
        /// implicit call.
        /// </summary>
        public IHDPerfromDefautScheduleList()
            : base()
        {

        }
    }
}
