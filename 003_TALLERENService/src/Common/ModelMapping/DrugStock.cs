using System.Runtime.Serialization;

namespace ModelMapping
{
    /// <summary>
    /// 药品库存（药物标准）（门诊处方服务按引用传回）
    /// </summary>
    [DataContract]
    public class DrugStock
    {
        /// <summary>
        /// 库房
        /// </summary>
        [DataMember]
        public string Storage { get; set; }

        /// <summary>
        /// 药品代码
        /// </summary>
        [DataMember]
        public string DrugCode { get; set; }

        /// <summary>
        /// 药品名称
        /// </summary>
        [DataMember]
        public string DrugName { get; set; }

        /// <summary>
        /// 规格
        /// </summary>
        [DataMember]
        public string DrugSpec { get; set; }

        /// <summary>
        /// 单位
        /// </summary>
        [DataMember]
        public string Units { get; set; }

        /// <summary>
        /// 厂家
        /// </summary>
        [DataMember]
        public string FirmId { get; set; }

        /// <summary>
        /// 包装规格
        /// </summary>
        [DataMember]
        public string PackageSpec { get; set; }

        /// <summary>
        /// 包装单位
        /// </summary>
        [DataMember]
        public string PackageUnits { get; set; }

        /// <summary>
        /// 库存量
        /// </summary>
        [DataMember]
        public double? Quantity { get; set; }

        /// <summary>
        /// 供应标志
        /// </summary>
        [DataMember]
        public int? SupplyIndicator { get; set; }
    }
}
