using System.Runtime.Serialization;

namespace ModelMapping
{
    /// <summary>
    /// 费别的价格调整（门诊处方服务按引用传回）
    /// </summary>
    [DataContract]
    public class ChargePriceSchedule
    {
        /// <summary>
        /// 费别
        /// </summary>
        [DataMember]
        public string ChargeType { get; set; }

        /// <summary>
        /// 价格系数分子
        /// </summary>
        [DataMember]
        public double? PriceCoeffNumerator { get; set; }

        /// <summary>
        /// 价格系数分母
        /// </summary>
        [DataMember]
        public double? PriceCoeffDenominator { get; set; }

        /// <summary>
        /// 特殊收费标志
        /// </summary>
        [DataMember]
        public int? ChargeSpecialIndicator { get; set; }
    }
}
