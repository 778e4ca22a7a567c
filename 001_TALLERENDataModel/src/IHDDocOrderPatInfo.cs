/*
 * Bundles a doctor's order, the patient's basic data and the bed data into one data contract so
 * they travel together, with IHDDocOrderPatInfoList for several such bundles.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 病人医嘱信息的封装类
    /// </summary>
    [DataContract]
    public class IHDDocOrderPatInfo : IHDBaseInfo
    {
        /// <summary>
        /// The initializers give each new instance fresh objects, but DataContractSerializer skips
        /// constructors and initializers, so after deserialization a member missing from the
        /// payload is null.
        /// </summary>
        private IHDDocOrder m_clsDocOrder = new IHDDocOrder(); //医嘱信息
        private IHDPatBasicInfo m_clsPatBasicInfo = new IHDPatBasicInfo(); //病人基本信息
        private IHDBedInfo m_clsBedInfo = new IHDBedInfo(); //床位信息

        /// <summary>
        /// 医嘱信息
        /// </summary>
        [DataMember]
        public IHDDocOrder clsDocOrder
        {
            set { m_clsDocOrder = value; }
            get { return m_clsDocOrder; }
        }
        /// <summary>
        /// 病人基本信息
        /// </summary>
        [DataMember]
        public IHDPatBasicInfo clsPatBasicInfo
        {
            set { m_clsPatBasicInfo = value; }
            get { return m_clsPatBasicInfo; }
        }

        /// <summary>
        /// 床位信息
        /// </summary>
        [DataMember]
        public IHDBedInfo clsBedInfo
        {
            set { m_clsBedInfo = value; }
            get { return m_clsBedInfo; }
        }
    }

    /// <summary>
    /// 病人医嘱信息的List封装类
    /// </summary>
    [CollectionDataContract]
    public class IHDDocOrderPatInfoList : IHDList<IHDDocOrderPatInfo>
    {
    }
}
