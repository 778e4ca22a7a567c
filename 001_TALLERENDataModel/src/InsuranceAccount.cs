using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 参保人基本信息
    /// </summary>
    [DataContract(Name = "InsuranceAccount")]
    public class InsuranceAccount : IHDBaseInfo
    {
        /// <summary>
        /// 参保人编号
        /// </summary>
        [DataMember]
        public string strInsuranceNO;
        /// <summary>
        /// 病人编号
        /// </summary>
        [DataMember]
        public string strPatientID;
        /// <summary>
        /// 真实姓名
        /// </summary>
        [DataMember]
        public string strName;
        /// <summary>
        /// 姓名拼音
        /// </summary>
        [DataMember]
        public string strNamePhonetic;
        /// <summary>
        /// 性别
        /// </summary>
        [DataMember]
        public string strSex;
        /// <summary>
        /// 出生日期
        /// </summary>
        [DataMember]
        public DateTime? dtDateOfBirth;
        /// <summary>
        /// 开始工作日期
        /// </summary>
        [DataMember]
        public DateTime? dtStartDateOfWork;
        /// <summary>
        /// 参加工作年限
        /// </summary>
        [DataMember]
        public int? nWorkingYears;
        /// <summary>
        /// 工资
        /// </summary>
        [DataMember]
        public double? dSalary;
        /// <summary>
        /// 所在单位
        /// </summary>
        [DataMember]
        public string strUnit;
        /// <summary>
        /// 身份类型
        /// </summary>
        [DataMember]
        public string strIdentityClass;
         /// <summary>
        /// 保险类型
        /// </summary>
        [DataMember]       
         public string strInsuranceType;
        /// <summary>
        /// 账户计入比例
        /// </summary>
        [DataMember]
        public double? dAccountRatedAmount;
        /// <summary>
        /// 享受起付线
        /// </summary>
        [DataMember]
        public double? dPaymentBeginningLine;
        /// <summary>
        /// 账户初始金额
        /// </summary>
        [DataMember]
        public double? dAccountInitialAmount;
        /// <summary>
        /// 账户余额
        /// </summary>
        [DataMember]
        public double? dAccountBalance;
        /// <summary>
        /// 账户冻结金额
        /// </summary>
        [DataMember]
        public double? dAccountReservedAmount;
        /// <summary>
        /// 1级相关卡
        /// </summary>
        [DataMember]
        public string strRelatedInsuranceNO1;
        /// <summary>
        /// 1级相关卡关系
        /// </summary>
        [DataMember]
        public string strRelationship1;
        /// <summary>
        /// 2级相关卡
        /// </summary>
        [DataMember]
        public string strRelatedInsuranceNO2;
        /// <summary>
        /// 2级相关卡关系
        /// </summary>
        [DataMember]
        public string strRelationship2;
        /// <summary>
        /// 发卡日期
        /// </summary>
        [DataMember]
        public DateTime? dtCreateDate;
        /// <summary>
        /// 有效期至
        /// </summary>
        [DataMember]
        public DateTime? dtExpirationDate;
        /// <summary>
        /// 最近存入日期
        /// </summary>
        [DataMember]
        public DateTime? dtLastDepositDate;
        /// <summary>
        /// 账户状态（0正常，1挂失，3销户）
        /// </summary>
        [DataMember]
        public int? nAccountStatus;
        /// <summary>
        /// 销户日期
        /// </summary>
        [DataMember]
        public DateTime? dtCancelDate;
        /// <summary>
        /// 销户原因
        /// </summary>
        [DataMember]
        public string strCancelCause;
        /// <summary>
        /// 更新时间
        /// </summary>
        [DataMember]
        public DateTime? dtUpdateDateTime;
        /// <summary>
        /// 操作者
        /// </summary>
        [DataMember]
        public string strOperator;
        /// <summary>
        /// 民族
        /// </summary>
        [DataMember]
        public string strNation;
        /// <summary>
        /// 婚姻状况
        /// </summary>
        [DataMember]
        public string strMaritalStatus;
        /// <summary>
        /// 身份证号码
        /// </summary>
        [DataMember]
        public string strIDNO;
        /// <summary>
        /// 指定诊所
        /// </summary>
        [DataMember]
        public string strDesignatedPoliclinic;
        /// <summary>
        /// 指定医院
        /// </summary>
        [DataMember]
        public string strDesignatedHospital;
        /// <summary>
        /// 工作状态
        /// </summary>
        [DataMember]
        public int? nWorkingStatus;
        /// <summary>
        /// 资金来源
        /// </summary>
        [DataMember]
        public string strFundType;
        /// <summary>
        /// 财政补贴
        /// </summary>
        [DataMember]
        public string strSubsidyType;
        /// <summary>
        /// 账户类型
        /// </summary>
        [DataMember]
        public int? nAccountType;
        /// <summary>
        /// 单位人数
        /// </summary>
        [DataMember]
        public int? nStaffNum;
        /// <summary>
        /// 结算时间
        /// </summary>
        [DataMember]
        public DateTime? dtSettleDate;
    }
    /// <summary>
    /// 参保人信息列表
    /// </summary>
    [CollectionDataContract(Name = "InsuranceAccountList", ItemName = "InsuranceAccount")]
    public class InsuranceAccountList : IHDList<InsuranceAccount>
    { }
}
