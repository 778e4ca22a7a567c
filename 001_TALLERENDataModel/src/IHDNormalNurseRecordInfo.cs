/*
 * Pairs one patient visit with one ordinary nursing record for data-contract transfer, exposing
 * both as settable properties.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 普通记录单视图
    /// </summary>
    [DataContract]
    public class IHDNormalNurseRecordInfo:IHDBaseInfo
    {
        /// <summary>
        /// Created eagerly, so a newly constructed instance never returns null here. Data-contract
        /// deserialization skips field initializers, and a setter may store null, so readers should
        /// still check.
        /// </summary>
        private IHDPatVisitInfo m_clsPatVisitInfo = new IHDPatVisitInfo();
        /// <summary>
        /// 病人访问视图信息，其中包括病历号、标识号等病人基本信息
        /// </summary>
        [DataMember]
        public IHDPatVisitInfo clsPatVisitInfo
        {
            get { return m_clsPatVisitInfo; }

            set { m_clsPatVisitInfo = value; }
        }

        private IHDNormalNurseRecord m_clsNormalNurseRecord = new IHDNormalNurseRecord();
        /// <summary>
        /// 普通护理记录单，对应指定病人的某一次记录。
        /// </summary>
        [DataMember]
        public IHDNormalNurseRecord clsNormalNurseRecord
        {
            get { return m_clsNormalNurseRecord; }

            set { m_clsNormalNurseRecord = value; }
        }
    }
}
