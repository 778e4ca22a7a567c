/*
 * Pairs an exam number with a nullable result status for serialization and gathers such pairs in
 * IHDExamResultStatusInfoList. The contract carries strExamNo and eResultStatus under those exact
 * names, so renaming either property changes the message shape.
 */
using System.Runtime.Serialization;
namespace TALLEREN.DataModel
{
    /// <summary>
    /// 检查执行状态信息
    /// </summary>
    [DataContract]
    public class IHDExamResultStatusInfo: IHDBaseInfo
    {
        private string m_strExamNo;
        private IHDEnumResultStatus? m_eResultStatus;
        [DataMember]
        public string strExamNo { get { return m_strExamNo; } set { m_strExamNo = value; } }
        [DataMember]
        public IHDEnumResultStatus? eResultStatus { get { return m_eResultStatus; } set { m_eResultStatus = value; } }
    }
    /// <summary>
    /// 检查执行状态信息集合
    /// </summary>
    [CollectionDataContract]
    public class IHDExamResultStatusInfoList : IHDList<IHDExamResultStatusInfo>
    {
    }
}
