using System.Runtime.Serialization;

namespace ModelMapping
{
    /// <summary>
    /// 药品名称字典（门诊处方服务按引用传回）
    /// </summary>
    [DataContract]
    public class DrugNameDict
    {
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
        /// 正名标志
        /// </summary>
        [DataMember]
        public int? StdIndicator { get; set; }

        /// <summary>
        /// 输入码
        /// </summary>
        [DataMember]
        public string InputCode { get; set; }
    }
}
