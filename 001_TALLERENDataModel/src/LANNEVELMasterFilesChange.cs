/*
 * Change records for master dictionaries: staff, departments, diagnoses, operations and charge
 * items. The file also holds the outpatient prescription item record. Each change record starts
 * with a serial number and a nullable change type, which the field comments give as 0 add, 1
 * update, 2 delete. The dictionary's own columns follow, all plain get/set properties with no
 * validation. Only the staff and department records derive from LANNEVELBaseInfo, so only they
 * inherit base members. The prescription item keys its visit and item numbers with non-nullable
 * values, so those fall to their type defaults when unset.
 */
using System;
using System.Runtime.Serialization;
namespace TALLEREN.DataModel
{
	#region 职工对照表
	[DataContract]
	public class LANNEVELStaffDictChangeInfo : LANNEVELBaseInfo
	{
		// 序号
		private long? m_lSerialNo;
		[DataMember]
		public long? lSerialNo
		{
			get { return m_lSerialNo; }
			set { m_lSerialNo = value; }
		}

		// 变动类型 0 新增，1更新 ，2删除
		private LANNEVELEnumMasterFilesChangeType? m_eChangeType;
		[DataMember]
		public LANNEVELEnumMasterFilesChangeType? eChangeType
		{
			get { return m_eChangeType; }
			set { m_eChangeType = value; }
		}

		// 科室代码
		private string m_strDeptCode;
		[DataMember]
		public string strDeptCode
		{
			get { return m_strDeptCode; }
			set { m_strDeptCode = value; }
		}


		// 姓名
		private string m_strName;
		[DataMember]
		public string strName
		{
			get { return m_strName; }
			set { m_strName = value; }
		}


		// 录入码
		private string m_strInputCode;
		[DataMember]
		public string strInputCode
		{
			get { return m_strInputCode; }
			set { m_strInputCode = value; }
		}


		// 工号
		private string m_strEmpNo;
		[DataMember]
		public string strEmpNo
		{
			get { return m_strEmpNo; }
			set { m_strEmpNo = value; }
		}


		// 职称
		private string m_strJob;
		[DataMember]
		public string strJob
		{
			get { return m_strJob; }
			set { m_strJob = value; }
		}


		// 职务
		private string m_strTitle;
		[DataMember]
		public string strTitle
		{
			get { return m_strTitle; }
			set { m_strTitle = value; }
		}


		// 用户名
		private string m_strUserName;
		/// <summary>
		/// strUserName, strEmpNo and strName are separate strings, and nothing here links or checks
		/// them against each other.
		/// </summary>
		[DataMember]
		public string strUserName
		{
			get { return m_strUserName; }
			set { m_strUserName = value; }
		}

	}
	#endregion

	#region 科室对照表
	[DataContract]
	public class LANNEVELDeptDictChangeInfo : LANNEVELBaseInfo
	{
		// 序号
		private long? m_lSerialNo;
		[DataMember]
		public long? lSerialNo
		{
			get { return m_lSerialNo; }
			set { m_lSerialNo = value; }
		}

		// 变动类型 0 新增，1更新 ，2删除
		private LANNEVELEnumMasterFilesChangeType? m_eChangeType;
		[DataMember]
		public LANNEVELEnumMasterFilesChangeType? eChangeType
		{
			get { return m_eChangeType; }
			set { m_eChangeType = value; }
		}

		// HIS科室代码
		private int? m_nRefSerialNo;
		/// <summary>
		/// This code is an int while strDeptCode is a string, so the two department codes cannot be
		/// matched without conversion.
		/// </summary>
		[DataMember]
		public int? nRefSerialNo
		{
			get { return m_nRefSerialNo; }
			set { m_nRefSerialNo = value; }
		}


		// 科室代码
		private string m_strDeptCode;
		[DataMember]
		public string strDeptCode
		{
			get { return m_strDeptCode; }
			set { m_strDeptCode = value; }
		}


		// 科室名称
		private string m_strDeptName;
		[DataMember]
		public string strDeptName
		{
			get { return m_strDeptName; }
			set { m_strDeptName = value; }
		}


		// 科室别名
		private string m_strDeptAlias;
		[DataMember]
		public string strDeptAlias
		{
			get { return m_strDeptAlias; }
			set { m_strDeptAlias = value; }
		}


		// 医技属性
		private LANNEVELEnumDeptClinicAttr? m_eClinicAttr;
		/// <summary>
		/// A nullable enumeration, so an unset attribute reads as null rather than the
		/// enumeration's zero member.
		/// </summary>
		[DataMember]
		public LANNEVELEnumDeptClinicAttr? eClinicAttr
		{
			get { return m_eClinicAttr; }
			set { m_eClinicAttr = value; }
		}


		// 门诊住院标志   0-门诊，1-住院
		private LANNEVELEnumDeptOutpOrInp? m_eOutpOrInp;
		/// <summary>
		/// Per the field comment, 0 is outpatient and 1 inpatient. Null means the flag was not
		/// supplied.
		/// </summary>
		[DataMember]
		public LANNEVELEnumDeptOutpOrInp? eOutpOrInp
		{
			get { return m_eOutpOrInp; }
			set { m_eOutpOrInp = value; }
		}


		// 内外科标志
		private int? m_nInternalOrSergery;
		/// <summary>
		/// Unlike the two attributes above, this flag is a raw nullable int with no enumeration
		/// behind it.
		/// </summary>
		[DataMember]
		public int? nInternalOrSergery
		{
			get { return m_nInternalOrSergery; }
			set { m_nInternalOrSergery = value; }
		}


		// 录入码
		private string m_strInputCode;
		[DataMember]
		public string strInputCode
		{
			get { return m_strInputCode; }
			set { m_strInputCode = value; }
		}
	}
	#endregion

	#region 诊断字典对照表
	/// <summary>
	/// Does not derive from LANNEVELBaseInfo, unlike staff and dept, so it carries none of the base
	/// members.
	/// </summary>
	[DataContract]
	public class LANNEVELDiagnosisDictChangeInfo
	{
		// 序号
		private long? m_lSerialNo;
		/// <summary>
		/// This serial number and the change type below mirror the staff and department records,
		/// but here they are declared directly because this class has no base type.
		/// </summary>
		[DataMember]
		public long? lSerialNo
		{
			get { return m_lSerialNo; }
			set { m_lSerialNo = value; }
		}

		// 变动类型 0 新增，1更新 ，2删除
		private LANNEVELEnumMasterFilesChangeType? m_eChangeType;
		[DataMember]
		public LANNEVELEnumMasterFilesChangeType? eChangeType
		{
			get { return m_eChangeType; }
			set { m_eChangeType = value; }
		}


		// 诊断代码
		private string m_strDiagnosisCode;
		[DataMember]
		public string strDiagnosisCode
		{
			get { return m_strDiagnosisCode; }
			set { m_strDiagnosisCode = value; }
		}


		// 诊断名称
		private string m_strDiagnosisName;
		[DataMember]
		public string strDiagnosisName
		{
			get { return m_strDiagnosisName; }
			set { m_strDiagnosisName = value; }
		}


		// 标准代码标志
		private int? m_nSTDIndicator;
		/// <summary>
		/// nSTDIndicator and nApprovedIndicator are plain nullable ints. No enumeration here
		/// restricts their values.
		/// </summary>
		[DataMember]
		public int? nSTDIndicator
		{
			get { return m_nSTDIndicator; }
			set { m_nSTDIndicator = value; }
		}


		// 审批标志
		private int? m_nApprovedIndicator;
		[DataMember]
		public int? nApprovedIndicator
		{
			get { return m_nApprovedIndicator; }
			set { m_nApprovedIndicator = value; }
		}


		// 创建时间
		private DateTime? m_dtCreateDate;
		/// <summary>
		/// Nullable, so a record without a creation time holds null instead of DateTime.MinValue.
		/// </summary>
		[DataMember]
		public DateTime? dtCreateDate
		{
			get { return m_dtCreateDate; }
			set { m_dtCreateDate = value; }
		}


		// 录入码
		private string m_strInputCode;
		[DataMember]
		public string strInputCode
		{
			get { return m_strInputCode; }
			set { m_strInputCode = value; }
		}


		// 病种标识
		private string m_strHealthLevel;
		/// <summary>
		/// Held as free text rather than an enumeration, so any string is accepted.
		/// </summary>
		[DataMember]
		public string strHealthLevel
		{
			get { return m_strHealthLevel; }
			set { m_strHealthLevel = value; }
		}


		// 传染标志
		private char? m_chInfectIndicator;
		/// <summary>
		/// A single nullable character, so readers compare it as a char and must handle null when
		/// no flag was sent.
		/// </summary>
		[DataMember]
		public char? chInfectIndicator
		{
			get { return m_chInfectIndicator; }
			set { m_chInfectIndicator = value; }
		}

	}
	#endregion

	#region 手术标准项目字典对照表
	/// <summary>
	/// Also not derived from LANNEVELBaseInfo; its creation time member is named dtCreateTime, not
	/// dtCreateDate as in the diagnosis record.
	/// </summary>
	[DataContract]
	public class LANNEVELOperationDictChangeInfo
	{
		// 序号
		private long? m_lSerialNo;
		[DataMember]
		public long? lSerialNo
		{
			get { return m_lSerialNo; }
			set { m_lSerialNo = value; }
		}

		// 变动类型 0 新增，1更新 ，2删除
		private LANNEVELEnumMasterFilesChangeType? m_eChangeType;
		[DataMember]
		public LANNEVELEnumMasterFilesChangeType? eChangeType
		{
			get { return m_eChangeType; }
			set { m_eChangeType = value; }
		}


		// 手术标准代码
		private string m_strOperationCode;
		[DataMember]
		public string strOperationCode
		{
			get { return m_strOperationCode; }
			set { m_strOperationCode = value; }
		}


		// 手术名称
		private string m_strOperationName;
		[DataMember]
		public string strOperationName
		{
			get { return m_strOperationName; }
			set { m_strOperationName = value; }
		}


		// 手术规模
		private string m_strOperationScale;
		/// <summary>
		/// The scale is a free string with no enumeration limiting its values.
		/// </summary>
		[DataMember]
		public string strOperationScale
		{
			get { return m_strOperationScale; }
			set { m_strOperationScale = value; }
		}


		// 标准代码标志 1=标准代码
		private int? m_nSTDIndicator;
		/// <summary>
		/// Per the field comment, 1 marks a standard code. No other value is given a meaning here.
		/// </summary>
		[DataMember]
		public int? nSTDIndicator
		{
			get { return m_nSTDIndicator; }
			set { m_nSTDIndicator = value; }
		}


		// 审批标志
		private int? m_nApprovedIndicator;
		[DataMember]
		public int? nApprovedIndicator
		{
			get { return m_nApprovedIndicator; }
			set { m_nApprovedIndicator = value; }
		}


		// 创建时间
		private DateTime? m_dtCreateTime;
		[DataMember]
		public DateTime? dtCreateTime
		{
			get { return m_dtCreateTime; }
			set { m_dtCreateTime = value; }
		}


		// 录入码
		private string m_strInputCode;
		[DataMember]
		public string strInputCode
		{
			get { return m_strInputCode; }
			set { m_strInputCode = value; }
		}
	}
	#endregion

	#region 收费名称
	[DataContract]
	public class LANNEVELPriceItemNameDictChangeInfo
	{
		// 序号
		private long? m_lSerialNo;
		[DataMember]
		public long? lSerialNo
		{
			get { return m_lSerialNo; }
			set { m_lSerialNo = value; }
		}

		// 变动类型 0 新增，1更新 ，2删除
		private LANNEVELEnumMasterFilesChangeType? m_eChangeType;
		[DataMember]
		public LANNEVELEnumMasterFilesChangeType? eChangeType
		{
			get { return m_eChangeType; }
			set { m_eChangeType = value; }
		}

		// 类别
		private LANNEVELEnumChargeItemClass? m_eItemClass;
		/// <summary>
		/// A nullable enumeration, so a record without a class holds null rather than the
		/// enumeration's zero member.
		/// </summary>
		[DataMember]
		public LANNEVELEnumChargeItemClass? eItemClass
		{
			get { return m_eItemClass; }
			set { m_eItemClass = value; }
		}


		// 项目名称
		private string m_strItemName;
		[DataMember]
		public string strItemName
		{
			get { return m_strItemName; }
			set { m_strItemName = value; }
		}


		// 项目代码
		private string m_strItemCode;
		[DataMember]
		public string strItemCode
		{
			get { return m_strItemCode; }
			set { m_strItemCode = value; }
		}


		// 标准代码标志 1=标准代码
		private int? m_nSTDIndicator;
		/// <summary>
		/// As in the operation record, 1 marks a standard code, and the value is not checked.
		/// </summary>
		[DataMember]
		public int? nSTDIndicator
		{
			get { return m_nSTDIndicator; }
			set { m_nSTDIndicator = value; }
		}


		// 录入码
		private string m_strInputCode;
		[DataMember]
		public string strInputCode
		{
			get { return m_strInputCode; }
			set { m_strInputCode = value; }
		}

	}
	#endregion
	#region 门诊医生处方

	/// <summary>
	/// Unlike the change records, its visit date, visit number and item numbers are not nullable.
	/// An unset one reads as DateTime.MinValue or 0, which cannot be told apart from a real zero.
	/// </summary>
	[DataContract]
	public class IHDTBDOutpDoctorPrescItems : LANNEVELBaseInfo
	{
		// 门诊日期
		private DateTime m_dtVisitDate;
		[DataMember]
		public DateTime dtVisitDate
		{
			get { return m_dtVisitDate; }
			set { m_dtVisitDate = value; }
		}


		// 门诊次数
		private int m_nVisitNO;
		/// <summary>
		/// nVisitNO with dtVisitDate identifies the visit, and nItemNO with nItemSubNO locate the
		/// line within it.
		/// </summary>
		[DataMember]
		public int nVisitNO
		{
			get { return m_nVisitNO; }
			set { m_nVisitNO = value; }
		}


		// 项目编号
		private int m_nItemNO;
		[DataMember]
		public int nItemNO
		{
			get { return m_nItemNO; }
			set { m_nItemNO = value; }
		}


		// 项目子编号
		private int m_nItemSubNO;
		[DataMember]
		public int nItemSubNO
		{
			get { return m_nItemSubNO; }
			set { m_nItemSubNO = value; }
		}


		// 药品类别　Ｍ紫药　Ｚ　中成药　Ｙ　中药　Ｆ　西药　Ｊ　急救药
		private string m_strPhamClass;
		/// <summary>
		/// A one-letter class code held as a string. The accepted letters are listed in the comment
		/// above, but nothing here enforces them.
		/// </summary>
		[DataMember]
		public string strPhamClass
		{
			get { return m_strPhamClass; }
			set { m_strPhamClass = value; }
		}


		// 药品名称
		private string m_strPhamName;
		[DataMember]
		public string strPhamName
		{
			get { return m_strPhamName; }
			set { m_strPhamName = value; }
		}


		// 药品编码
		private string m_strPhamCode;
		[DataMember]
		public string strPhamCode
		{
			get { return m_strPhamCode; }
			set { m_strPhamCode = value; }
		}


		// 药品规格
		private string m_strPhamSpec;
		[DataMember]
		public string strPhamSpec
		{
			get { return m_strPhamSpec; }
			set { m_strPhamSpec = value; }
		}


		// 生产厂家编码
		private string m_strFirmID;
		[DataMember]
		public string strFirmID
		{
			get { return m_strFirmID; }
			set { m_strFirmID = value; }
		}


		// 每次剂量
		private double? m_dPerAmount;
		/// <summary>
		/// The per-dose amount is a nullable double measured in strPUnit. Nothing here relates it
		/// to the total quantity or to nDays.
		/// </summary>
		[DataMember]
		public double? dPerAmount
		{
			get { return m_dPerAmount; }
			set { m_dPerAmount = value; }
		}


		// 剂量单位
		private string m_strPUnit;
		[DataMember]
		public string strPUnit
		{
			get { return m_strPUnit; }
			set { m_strPUnit = value; }
		}


		// 给药频率
		private string m_strFrequency;
		[DataMember]
		public string strFrequency
		{
			get { return m_strFrequency; }
			set { m_strFrequency = value; }
		}


		// 用药天数
		private int? m_nDays;
		[DataMember]
		public int? nDays
		{
			get { return m_nDays; }
			set { m_nDays = value; }
		}


		// 药品数量
		private double? m_nAmount;
		/// <summary>
		/// Despite its prefix, nAmount is a nullable double, so fractional quantities are kept as
		/// given.
		/// </summary>
		[DataMember]
		public double? nAmount
		{
			get { return m_nAmount; }
			set { m_nAmount = value; }
		}


		// 重复用药       1=重叠用药
		private int? m_nRepetition;
		/// <summary>
		/// Per the field comment, 1 marks overlapping use. The value is stored without checks.
		/// </summary>
		[DataMember]
		public int? nRepetition
		{
			get { return m_nRepetition; }
			set { m_nRepetition = value; }
		}


		// 药品单位
		private string m_strUnit;
		[DataMember]
		public string strUnit
		{
			get { return m_strUnit; }
			set { m_strUnit = value; }
		}


		// 包装个数
		private int? m_nNumbers;
		[DataMember]
		public int? nNumbers
		{
			get { return m_nNumbers; }
			set { m_nNumbers = value; }
		}


		// 包装单位
		private string m_strNUnit;
		[DataMember]
		public string strNUnit
		{
			get { return m_strNUnit; }
			set { m_strNUnit = value; }
		}


		// 每一包装所容纳的个数,药品基本单位个数
		private int? m_nNumberPerPackage;
		/// <summary>
		/// Nothing here combines this with nNumbers. For example, a package of 10 base units with
		/// nNumbers 3 comes to 30 base units only if a caller multiplies them.
		/// </summary>
		[DataMember]
		public int? nNumberPerPackage
		{
			get { return m_nNumberPerPackage; }
			set { m_nNumberPerPackage = value; }
		}


		// 用药方法
		private string m_strAdministration;
		[DataMember]
		public string strAdministration
		{
			get { return m_strAdministration; }
			set { m_strAdministration = value; }
		}


		// 执行科室
		private string m_strPerformedBy;
		[DataMember]
		public string strPerformedBy
		{
			get { return m_strPerformedBy; }
			set { m_strPerformedBy = value; }
		}


		// 费用
		private double? m_dCosts;
		/// <summary>
		/// dCosts and dPayments are stored independently, and neither is computed from the quantity
		/// or the other.
		/// </summary>
		[DataMember]
		public double? dCosts
		{
			get { return m_dCosts; }
			set { m_dCosts = value; }
		}


		// 价格
		private double? m_dPayments;
		[DataMember]
		public double? dPayments
		{
			get { return m_dPayments; }
			set { m_dPayments = value; }
		}


		// 备注
		private string m_strNotes;
		[DataMember]
		public string strNotes
		{
			get { return m_strNotes; }
			set { m_strNotes = value; }
		}

	}
	#endregion
}
