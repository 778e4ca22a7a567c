using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel {
    /// <summary>
    /// 检验信息单元类
    /// </summary>
    [Serializable]
    [DataContractAttribute]
    public class LabTestInfo {
        /// <summary>
        /// 检验时间
        /// </summary>
        [DataMemberAttribute]
        public DateTime DateTimeLabTest;

        /// <summary>
        /// 检验大类
        /// </summary>
        [DataMemberAttribute]
        public string LabTestType;

        /// <summary>
        /// 标本描述
        /// </summary>
        [DataMemberAttribute]
        public string Speciman;

        /// <summary>
        /// 检测结果
        /// </summary>
        [DataMemberAttribute]
        public LabTestResultList lstResult = new LabTestResultList();

        /// <summary>
        /// 检验状态
        /// </summary>
        [DataMemberAttribute]
        public string LabTestState;

        /// <summary>
        /// 检验院区
        /// </summary>
        [DataMemberAttribute]
        public string HospitalCode;

        /// <summary>
        /// 检验索引
        /// </summary>
        [DataMemberAttribute]
        public List<String> IndexList = new List<String>();
    }

    /// <summary>
    /// 检验信息单元集类
    /// </summary>
	[Serializable]
    [CollectionDataContractAttribute]
    public class LabTestInfoList : List<LabTestInfo> {
    }

    /// <summary>
    /// 检验结果单元类
    /// </summary>
	[Serializable]
    [DataContractAttribute]
    public class LabTestResult {
        /// <summary>
        /// 检验单项序号
        /// </summary>
        [DataMemberAttribute]
        public int? ItemNo;

        /// <summary>
        /// 检验项目代码
        /// </summary>
        [DataMemberAttribute]
        public string ItemCode;

        /// <summary>
        /// 检验项目名称
        /// </summary>
        [DataMemberAttribute]
        public string ItemName;

        /// <summary>
        /// 检验结果
        /// </summary>
        [DataMemberAttribute]
        public string ItemResult;

        /// <summary>
        /// 检验结果异常标志
        /// </summary>
        [DataMemberAttribute]
        public string Indicator;

        /// <summary>
        /// 单位
        /// </summary>
        [DataMemberAttribute]
        public string Unit;

        /// <summary>
        /// 额外信息
        /// </summary>
        [DataMemberAttribute]
        public string ExInfo;

        /// <summary>
        /// 参考范围下限
        /// </summary>
        [DataMemberAttribute]
        public double? LowerLimit;

        /// <summary>
        /// 参考范围上限
        /// </summary>
        [DataMemberAttribute]
        public double? UpperLimit;
    }

    /// <summary>
    /// 检验结果单元集类
    /// </summary>
	[Serializable]
	[CollectionDataContractAttribute]
    public class LabTestResultList : List<LabTestResult> {
    }
}
