/*
 * Describes one entry of a bill item class dictionary: a serial number, a one-character class
 * code, a name and an input code. The collection type at the top sends lists of these entries.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [CollectionDataContract()]
    public class IHDBillItemClassDictInfoList : IHDList<IHDBillItemClassDictInfo>
    {
    }
    [DataContract()]
    public class IHDBillItemClassDictInfo : IHDBaseInfo
    {
        private int? m_nSerialNo;

        [DataMember]
        public int? nSerialNo
        {
            get { return m_nSerialNo; }
            set { m_nSerialNo = value; }
        }
        /// <summary>
        /// Declared as char?, so the code is exactly one character or null, and a multi-character
        /// code cannot be stored here.
        /// </summary>
        private char? m_strClassCode;


        [DataMember]
        public char? strClassCode
        {
            get { return m_strClassCode; }
            set { m_strClassCode = value; }
        }

        private string m_strClassName;

        [DataMember]
        public string strClassName
        {
            get { return m_strClassName; }
            set { m_strClassName = value; }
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
