/*
 * Pairs an order-sheet image record with its order record in one data contract, with
 * IHDOrderSheetImageDataList for several such pairs.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 医嘱单图片数据信息的封装类
    /// </summary>
    [DataContract]
    public class IHDOrderSheetImageData : IHDBaseInfo
    {
        /// <summary>
        /// Both members start as new objects when constructed, but not after DataContractSerializer
        /// deserialization, which skips initializers and can leave them null.
        /// </summary>
        private IHDOrderSheetImage m_clsOrderSheetImage = new IHDOrderSheetImage(); //医嘱单图片信息

        /// <summary>
        /// 医嘱单图片信息
        /// </summary>
        [DataMember]
        public IHDOrderSheetImage clsOrderSheetImage
        {
            set { m_clsOrderSheetImage = value; }
            get { return m_clsOrderSheetImage; }
        }

        private IHDOrder m_clsOrder = new IHDOrder(); //医嘱信息

        /// <summary>
        /// 医嘱信息
        /// </summary>
        [DataMember]
        public IHDOrder clsOrder
        {
            set { m_clsOrder = value; }
            get { return m_clsOrder; }
        }
    }

    /// <summary>
    /// 医嘱单图片数据信息的List封装类
    /// </summary>
    [CollectionDataContract]
    public class IHDOrderSheetImageDataList : IHDList<IHDOrderSheetImageData>
    {
    }
}
