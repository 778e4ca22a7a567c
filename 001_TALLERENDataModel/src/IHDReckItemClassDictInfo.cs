/*
 * Defines a dictionary entry for charge item classes (serial number, class code, class name and
 * input code) and the named collection that carries a list of them. The list is declared first,
 * which C# allows because declaration order within a namespace does not matter.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 住院病人费用分类明细列表类（网页）
    /// </summary>
    [CollectionDataContract(Name = "IHDReckItemClassDictInfoList", ItemName = "IHDReckItemClassDictInfo")]
    public class IHDReckItemClassDictInfoList : IHDList<IHDReckItemClassDictInfo>
    { }

    /// <summary>
    /// 住院病人费用分类基础信息信息类（移动端）
    /// </summary>
    [DataContract(Name = "IHDReckItemClassDictInfo")]
    public class IHDReckItemClassDictInfo : IHDBaseInfo
    {
        /// <summary>
        /// An int? serial, so an entry may be sent with a nil serial, though all four members are
        /// still required elements when deserialized.
        /// </summary>
        private int? m_nSerialNo; //序号
        private string m_strClassCode;//适宜分类类别编码
        private string m_strClassName;//适宜分类类别
        private string m_strInputCode;//输入码


        /// <summary>
        /// 序号
        /// </summary>
        [DataMember(IsRequired = true)]
        public int? nSerialNo
        {
            get { return m_nSerialNo; }
            set { m_nSerialNo = value; }
        }
        /// <summary>
        /// 适宜分类类别编码
        /// </summary>
        [DataMember(IsRequired = true)]
        public string strClassCode
        {
            get { return m_strClassCode; }
            set { m_strClassCode = value; }
        }
        /// <summary>
        /// 适宜分类类别
        /// </summary>
        [DataMember(IsRequired = true)]
        public string strClassName
        {
            get { return m_strClassName; }
            set { m_strClassName = value; }
        }
        /// <summary>
        /// 输入码
        /// </summary>
        [DataMember(IsRequired = true)]
        public string strInputCode
        {
            get { return m_strInputCode; }
            set { m_strInputCode = value; }
        }
    }
}
