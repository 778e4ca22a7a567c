using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel {
    /// <summary>
    /// 检查信息单元类
    /// </summary>
	[Serializable]
	[DataContractAttribute]
	public class ExamInfo
	{
		/// <summary>
		/// 检查时间
		/// </summary>
		[DataMemberAttribute]
		public DateTime DateTimeExam;

		/// <summary>
		/// 检查大类
		/// </summary>
		[DataMemberAttribute]
		public string ExamClass;
		
		/// <summary>
		/// 检查子类
		/// </summary>
		[DataMemberAttribute]
		public string ExamSubClass;
		
		/// <summary>
		/// 检查项目
		/// </summary>
		[DataMemberAttribute]
		public string ExamItem;
		
		/// <summary>
		/// 检查快照
		/// </summary>
		[DataMemberAttribute]
		public Image BreviaryImage;

        /// <summary>
        /// 检查结果状态
        /// </summary>
        [DataMemberAttribute]
        public string ResultStatus;

        /// <summary>
        /// 检查状态
        /// </summary>
        [DataMemberAttribute]
        public string ExamState;
		
		/// <summary>
		/// 异常标志
		/// </summary>
		[DataMemberAttribute]
		public string IsAbnormal;
		
		/// <summary>
		/// 院区代码
		/// </summary>
		[DataMemberAttribute]
		public string HospitalCode;
		
		/// <summary>
		/// 缺省参数集
		/// </summary>
		[DataMemberAttribute]
		public string ExamPara;
		
		/// <summary>
		/// 检查内容
		/// </summary>
		[DataMemberAttribute]
		public string Description;
		
		/// <summary>
		/// 检查印象
		/// </summary>
		[DataMemberAttribute]
		public string Impression;
		
		/// <summary>
		/// 检查建议
		/// </summary>
		[DataMemberAttribute]
		public string Recommendation;
		
		/// <summary>
		/// 申请时间
		/// </summary>
		[DataMemberAttribute]
		public DateTime DateTimeExamReq;

		/// <summary>
		/// 报告时间
		/// </summary>
		[DataMemberAttribute]
		public DateTime DateTimeExamReport;
		
		/// <summary>
		/// 申请医师姓名
		/// </summary>
		[DataMemberAttribute]
		public string DoctorReq;
		
		/// <summary>
		/// 执行医师姓名
		/// </summary>
		[DataMemberAttribute]
		public string DoctorExam;
		
		/// <summary>
		/// 报告医师姓名
		/// </summary>
		[DataMemberAttribute]
		public string DoctorReport;

        /// <summary>
        /// 检查索引
        /// </summary>
        [DataMemberAttribute]
        public List<String> IndexList = new List<String>();
	}

    /// <summary>
    /// 检查信息单元集类
    /// </summary>
	[Serializable]
	[CollectionDataContractAttribute]
	public class ExamInfoList : List<ExamInfo>
	{
	}
}
