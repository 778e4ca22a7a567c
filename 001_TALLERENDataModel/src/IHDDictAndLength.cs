/*
 * Pairs a dictionary of item entries with a code length. IHDDict holds one entry (code, name,
 * input code), IHDDictList holds many, and IHDDictAndLength bundles such a list with
 * nOuterCodeLength. Values are stored as set, and nothing here checks the codes against that
 * length.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [DataContract]
    public class IHDDict : IHDBaseInfo
    {
        private string m_strItemCode;

        /// <summary>
        /// 药品代码
        /// </summary>
        [DataMember]
        public string strItemCode
        {
            get { return m_strItemCode; }
            set { m_strItemCode = value; }
        }

        private string m_strItemName;

        /// <summary>
        /// 药品名称
        /// </summary>
        [DataMember]
        public string strItemName
        {
            get { return m_strItemName; }
            set { m_strItemName = value; }
        }

        private string m_strInputCode;

        /// <summary>
        /// 拼音代码
        /// </summary>
        [DataMember]
        public string strInputCode
        {
            get { return m_strInputCode; }
            set { m_strInputCode = value; }
        }
    }

    [CollectionDataContract]
    public class IHDDictList : IHDList<IHDDict>
    { }

    [DataContract]
    public class IHDDictAndLength : IHDBaseInfo
    {
        private int? m_nOuterCodeLength;

        /// <summary>
        /// 药品代码长度
        /// </summary>
        [DataMember]
        public int? nOuterCodeLength
        {
            get { return m_nOuterCodeLength; }
            set { m_nOuterCodeLength = value; }
        }

        /// <summary>
        /// The empty list only covers objects built with new, and the setter accepts null. The data
        /// contract serializer does not run field initializers, so a deserialized instance that
        /// lacks this member holds null.
        /// </summary>
        private IHDDictList m_clsListDict = new IHDDictList();

        /// <summary>
        /// 字典内容
        /// </summary>
        [DataMember]
        public IHDDictList clsListDict
        {
            get { return m_clsListDict; }
            set { m_clsListDict = value; }
        }
    }
}
