/*
 * Bundles an image-page entry, an ordinary nursing record sheet and a special nursing record into
 * one data-contract object; all three are created up front, and any of them can be replaced
 * through its setter.
 */
using System.Runtime.Serialization;
namespace TALLEREN.DataModel
{
    /// <summary>
    /// 普通或特殊记录单实体对象
    /// </summary>
    [DataContract]
    public class IHDNormalOrSpecialImageSheet : IHDBaseInfo
    {
        /// <summary>
        /// 护理单图片对应的实体
        /// </summary>
        private IHDNurseRecordImageSheet m_clsNormalNurseRecordImageSheet = new IHDNurseRecordImageSheet();

        [DataMember]
        public IHDNurseRecordImageSheet clsNormalNurseRecordImageSheet
        {
            get { return m_clsNormalNurseRecordImageSheet; }
            set { m_clsNormalNurseRecordImageSheet = value; }
        }

        /// <summary>
        /// Nothing here marks whether the ordinary sheet or the special record is in use. Both are
        /// non-null on a newly constructed instance, so null checks alone cannot tell an empty
        /// default object from real content.
        /// </summary>
        private IHDNormalNurseRecordSheet m_clsNormalNurseRecordSheet = new IHDNormalNurseRecordSheet();
        /// <summary>
        /// 护理记录单实体
        /// </summary>
        [DataMember]
        public IHDNormalNurseRecordSheet clsNormalNurseRecordSheet
        {
            get { return m_clsNormalNurseRecordSheet; }
            set { m_clsNormalNurseRecordSheet = value; }
        }

        private IHDSpecialNurseRecord m_clsSpecialNurseRecord = new IHDSpecialNurseRecord();
        /// <summary>
        /// 特殊记录单
        /// </summary>
        [DataMember]
        public IHDSpecialNurseRecord clsSpecialNurseRecord
        {
            get { return m_clsSpecialNurseRecord; }
            set { m_clsSpecialNurseRecord = value; }
        }
    }
}
