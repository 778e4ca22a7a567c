/*
 * Serializable record of one patient visit, plus a list type for sets of such records. It holds
 * identity and demographics, admission and discharge times and departments, discharge disposition,
 * the doctor in charge, and nested lists of operations and diagnoses. Scalar members are plain
 * get/set pairs over nullable fields, and the two nested lists start empty on construction.
 */
using System;

namespace TALLEREN.DataModel
{
	/// <summary>
	/// 病人信息实体类
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute()]
	public class IHDOutPatInfo : IHDBaseInfo
	{
		/// <summary>
		/// The inpatient number and patient id are separate strings. Nothing ties either one to the
		/// other or to nVisitId.
		/// </summary>
		private string m_strInpNo;
		private string m_strName;
		private string m_strSex;
		/// <summary>
		/// All three dates are nullable with no ordering check. A discharge before admission, or a
		/// discharge with no admission, is accepted as given.
		/// </summary>
		private DateTime? m_dtDateOfBirth;
		private DateTime? m_dtAdmissionDateTime;
		private DateTime? m_dtDischargeDateTime;
		/// <summary>
		/// The discharge department is kept both as a code and as a name. The class does not keep
		/// them in step, so callers must set both.
		/// </summary>
		private string m_strDeptDischargeFrom;
		private string m_strDeptDischargeFromName;
		private string m_strAdmissionDept;
		private string m_strPatientId;
		/// <summary>
		/// Nullable, so a record without a visit count is distinct from visit 0.
		/// </summary>
		private int? m_nVisitId;
		/// <summary>
		/// The identity card number is a string with no format check.
		/// </summary>
		private string m_strIdentity;
		/// <summary>
		/// The disposition is stored twice, as a nullable enum and as a separate name string.
		/// Setting one does not update the other, and a null enum means no disposition was given.
		/// </summary>
		private IHDEnumDischargeDisposition? m_eDischargeDisposition;
		private string m_strDischargeDisposition;
		/// <summary>
		/// Holds a doctor code only; no matching name member sits beside it here.
		/// </summary>
		private string m_strDoctorInCharge;
        /// <summary>
        /// The nested lists begin as empty instances, so Add works on a new object.
        /// DataContractSerializer skips field initializers, though, so a received record missing
        /// these members, or one given null through the setter, holds null here.
        /// </summary>
        private IHDPatOperationInfoList m_clsListPatOperationInfo = new IHDPatOperationInfoList();
        private IHDPatDiagnosisList m_clsListPatDiagnosis = new IHDPatDiagnosisList();

		/// <summary>
		/// 病例号（IP就是住院号）
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string strInpNo
		{
			get
			{
				return this.m_strInpNo;
			}
			set
			{
				this.m_strInpNo = value;
			}
		}
		/// <summary>
		/// 病人姓名
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string strName
		{
			get
			{
				return this.m_strName;
			}
			set
			{
				this.m_strName = value;
			}
		}
		/// <summary>
		/// 病人性别
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string strSex
		{
			get
			{
				return this.m_strSex;
			}
			set
			{
				this.m_strSex = value;
			}
		}
		/// <summary>
		/// 病人出生日期
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public DateTime? dtDateOfBirth
		{
			get
			{
				return this.m_dtDateOfBirth;
			}
			set
			{
				this.m_dtDateOfBirth = value;
			}
		}
		/// <summary>
		/// 病人入院日期时间
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public DateTime? dtAdmissionDateTime
		{
			get
			{
				return this.m_dtAdmissionDateTime;
			}
			set
			{
				this.m_dtAdmissionDateTime = value;
			}
		}
		/// <summary>
		/// 病人出院日期时间
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public DateTime? dtDischargeDateTime
		{
			get
			{
				return this.m_dtDischargeDateTime;
			}
			set
			{
				this.m_dtDischargeDateTime = value;
			}
		}
		/// <summary>
		/// 病人出院科室代码
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string strDeptDischargeFrom
		{
			get
			{
				return this.m_strDeptDischargeFrom;
			}
			set
			{
				this.m_strDeptDischargeFrom = value;
			}
		}
		/// <summary>
		/// 病人出院科室名称
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string strDeptDischargeFromName
		{
			get
			{
				return this.m_strDeptDischargeFromName;
			}
			set
			{
				this.m_strDeptDischargeFromName = value;
			}
		}
		/// <summary>
		/// 病人住院科室代码
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string strAdmissionDept
		{
			get
			{
				return this.m_strAdmissionDept;
			}
			set
			{
				this.m_strAdmissionDept = value;
			}
		}
		/// <summary>
		/// 病人ID号
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string strPatientId
		{
			get
			{
				return this.m_strPatientId;
			}
			set
			{
				this.m_strPatientId = value;
			}
		}
		/// <summary>
		/// 本次住院次数
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public int? nVisitId
		{
			get
			{
				return this.m_nVisitId;
			}
			set
			{
				this.m_nVisitId = value;
			}
		}
		/// <summary>
		/// 病人身份证号
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string strIdentity
		{
			get
			{
				return this.m_strIdentity;
			}
			set
			{
				this.m_strIdentity = value;
			}
		}
		/// <summary>
		/// 出院转归代码
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public IHDEnumDischargeDisposition? eDischargeDisposition
		{
			get
			{
				return this.m_eDischargeDisposition;
			}
			set
			{
				this.m_eDischargeDisposition = value;
			}
		}
		/// <summary>
		/// 出院转归名称
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string strDischargeDisposition
		{
			get
			{
				return this.m_strDischargeDisposition;
			}
			set
			{
				this.m_strDischargeDisposition = value;
			}
		}
		/// <summary>
		/// 主治医代码
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string strDoctorInCharge
		{
			get
			{
				return this.m_strDoctorInCharge;
			}
			set
			{
				this.m_strDoctorInCharge = value;
			}
		}
		/// <summary>
		/// 病人手术列表
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public IHDPatOperationInfoList clsListPatOperationInfo
		{
			get
			{
				return this.m_clsListPatOperationInfo;
			}
			// Replaces the whole list reference; the previous list is not copied or merged.
			set
			{
				this.m_clsListPatOperationInfo = value;
			}
		}
		/// <summary>
		/// 病人诊断列表
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public IHDPatDiagnosisList clsListPatDiagnosis
		{
			get
			{
				return this.m_clsListPatDiagnosis;
			}
			set
			{
				this.m_clsListPatDiagnosis = value;
			}
		}
	}

	/// <summary>
	/// 病人信息列表
	/// </summary>
	[System.Runtime.Serialization.CollectionDataContractAttribute()]
	public class IHDOutPatInfoList : IHDList<IHDOutPatInfo>
	{
	}
}
