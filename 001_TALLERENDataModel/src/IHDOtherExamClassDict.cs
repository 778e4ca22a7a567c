/*
 * Defines a serializable dictionary entry holding a serial number, a one-character code, a name
 * and an input code, plus a collection type for a list of such entries. All four values are
 * nullable or strings behind [DataMember] get/set properties, so an unset value stays null.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 其他记录数据
    /// </summary>
    [DataContract]
    public class IHDOtherExamClassDict : IHDBaseInfo
    {
        /// <summary>
        /// A 32-bit nullable serial number, narrower than the long serial numbers used by other
        /// records.
        /// </summary>
        private int? m_nSerialNo;
        /// <summary>
        /// char? stores a single character or null, so a code longer than one character cannot be
        /// held here.
        /// </summary>
        private char? m_chOtherClassCode;
        private string m_strOtherClassName;
        private string m_strInputCode;

        /// <summary>
        /// 流水号
        /// </summary>
        [DataMember]
        public int? nSerialNo
        {
            get { return m_nSerialNo; }
            set { m_nSerialNo = value; }
        }
        /// <summary>
        /// 记录代码
        /// </summary>
        [DataMember]
        public char? chOtherClassCode
        {
            get { return m_chOtherClassCode; }
            set { m_chOtherClassCode = value; }
        }
        /// <summary>
        /// 记录名
        /// </summary>
        [DataMember]
        public string strOtherClassName
        {
            get { return m_strOtherClassName; }
            set { m_strOtherClassName = value; }
        }
        
        /// <summary>
        /// 拼音
        /// </summary>
        [DataMember]
        public string strInputCode
        {
            get { return m_strInputCode; }
            set { m_strInputCode = value; }
        }
    }
    
    /// <summary>
    /// 其他记录数据
    /// </summary>
    [CollectionDataContract]
    public class IHDOtherExamClassDictList : IHDList<IHDOtherExamClassDict>
    {}
}
