/*
 * Pairs a test number with a nullable lab result status for serialization and gathers such pairs
 * in IHDLabResultStatusInfoList. It mirrors the exam status type, but its status uses a separate
 * enum type, so converting between the two needs a cast.
 */
using System.Runtime.Serialization;
namespace TALLEREN.DataModel
{
    /// <summary>
    /// 检验执行状态信息
    /// </summary>
    [DataContract]
    public class IHDLabResultStatusInfo: IHDBaseInfo
    {
        private string m_strTestNo;
        private IHDEnumLabResultStatus? m_eLabResultStatus;
        [DataMember]
        public string strTestNo { get { return m_strTestNo; } set { m_strTestNo = value; } }
        [DataMember]
        public IHDEnumLabResultStatus? eLabResultStatus { get { return m_eLabResultStatus; } set { m_eLabResultStatus = value; } }
    }
    /// <summary>
    /// 检验执行状态信息集合
    /// </summary>
    [CollectionDataContract]
    public class IHDLabResultStatusInfoList : IHDList<IHDLabResultStatusInfo>
    {
    }
}
