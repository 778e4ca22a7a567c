/*
 * Defines a serializable nursing order item with a serial number, class, name, code and input
 * code, plus a collection type for sending several together. IHDNursingOrder does not derive from
 * IHDBaseInfo, so it carries only the five members declared here.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 护理费用列表页
    /// </summary>
    [CollectionDataContract]
    public class IHDNursingOrderList : IHDList<IHDNursingOrder>
    { 
        
    }

    [DataContract]
    public class IHDNursingOrder
    {
        /// <summary>
        /// The property name lSeiralNo is also the serialized member name. Renaming the property
        /// would change the contract that the other side reads.
        /// </summary>
        private long? m_lSeiralNo;
        [DataMember]
        public long? lSeiralNo
        {
            get { return m_lSeiralNo; }
            set { m_lSeiralNo = value; }
        }

        private string m_strItemClass;
        [DataMember]
        public string strItemClass
        {
            get { return m_strItemClass; }
            set { m_strItemClass = value; }
        }

        private string m_strItemName;
        [DataMember]
        public string strItemName
        {
            get { return m_strItemName; }
            set { m_strItemName = value; }
        }

        private string m_strItemCode;
        [DataMember]
        public string strItemCode
        {
            get { return m_strItemCode; }
            set { m_strItemCode = value; }
        }

        private string m_strInputCode;
        [DataMember]
        public string strInputCode
        {
            get { return m_strInputCode; }
            set { m_strInputCode = value; }
        }

    }
}
