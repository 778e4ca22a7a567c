/*
 * Serializable record for one medical tracking item of a patient. It holds an item id, patient id
 * and name, and visit id, date and number. It also records who made the entry, when and in which
 * department, a description, and a group of members describing its deletion. Every member is a
 * nullable plain get/set pair, and IHDTrailItemsList carries sets of them.
 */
using System;

namespace TALLEREN.DataModel
{
	/// <summary>
	/// 患者医疗追踪实体
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute()]
	public class IHDTrailItems : IHDBaseInfo
	{
		/// <summary>
		/// A nullable long, so a new item without an id is distinct from id 0.
		/// </summary>
		private long? m_lItemID;
		/// <summary>
		/// Both patient id and name are stored, and nothing here checks that the name belongs to
		/// the id.
		/// </summary>
		private string m_strPatientID;
		private string m_strPatientName;
		/// <summary>
		/// Visit id, date and number are separate nullable members and may be set in any
		/// combination.
		/// </summary>
		private int? m_nVisitId;
		private DateTime? m_dtVisitDate;
		private int? m_nVisitNo;
		/// <summary>
		/// Recorder id and name, record time and department form the creation group, and the class
		/// requires none of them.
		/// </summary>
		private string m_strRecordDoctorId;
		private string m_strRecordDoctorName;
		/// <summary>
		/// Record time and delete time are not ordered by any check, so a delete time before the
		/// record time is accepted.
		/// </summary>
		private DateTime? m_dtRecordDateTime;
		private string m_strRecordDept;
		/// <summary>
		/// The item description is a free-text string with no length check.
		/// </summary>
		private string m_strItemDepict;
		/// <summary>
		/// This type has no separate delete flag. Deletion is carried only by these four nullable
		/// members, which are set and cleared independently of one another.
		/// </summary>
		private DateTime? m_dtDeleteDateTime;
		private string m_strDeleteDoctorID;
		private string m_strDeleteDoctorName;
		/// <summary>
		/// Free-text reason for deletion, with no length or content check.
		/// </summary>
		private string m_strDeleteDepict;

		/// <summary>
		/// 医疗追踪项目ID
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public long? lItemID
		{
			get
			{
				return this.m_lItemID;
			}
			set
			{
				this.m_lItemID = value;
			}
		}
		/// <summary>
		/// 病人ID
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string strPatientID
		{
			get
			{
				return this.m_strPatientID;
			}
			set
			{
				this.m_strPatientID = value;
			}
		}
		/// <summary>
		/// 病人姓名
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string strPatientName
		{
			get
			{
				return this.m_strPatientName;
			}
			set
			{
				this.m_strPatientName = value;
			}
		}
		/// <summary>
		/// 病人就诊次数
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
		/// 病人发病时间／当前时间
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public DateTime? dtVisitDate
		{
			get
			{
				return this.m_dtVisitDate;
			}
			set
			{
				this.m_dtVisitDate = value;
			}
		}
		/// <summary>
		/// 门诊号
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public int? nVisitNo
		{
			get
			{
				return this.m_nVisitNo;
			}
			set
			{
				this.m_nVisitNo = value;
			}
		}
		/// <summary>
		/// 记录人ID
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string strRecordDoctorId
		{
			get
			{
				return this.m_strRecordDoctorId;
			}
			set
			{
				this.m_strRecordDoctorId = value;
			}
		}
		/// <summary>
		/// 记录人姓名
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string strRecordDoctorName
		{
			get
			{
				return this.m_strRecordDoctorName;
			}
			set
			{
				this.m_strRecordDoctorName = value;
			}
		}
		/// <summary>
		/// 记录日期
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public DateTime? dtRecordDateTime
		{
			get
			{
				return this.m_dtRecordDateTime;
			}
			set
			{
				this.m_dtRecordDateTime = value;
			}
		}
		/// <summary>
		/// 记录科室
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string strRecordDept
		{
			get
			{
				return this.m_strRecordDept;
			}
			set
			{
				this.m_strRecordDept = value;
			}
		}
		/// <summary>
		/// 项目说明
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string strItemDepict
		{
			get
			{
				return this.m_strItemDepict;
			}
			set
			{
				this.m_strItemDepict = value;
			}
		}
		/// <summary>
		/// 删除日期
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public DateTime? dtDeleteDateTime
		{
			get
			{
				return this.m_dtDeleteDateTime;
			}
			set
			{
				this.m_dtDeleteDateTime = value;
			}
		}
		/// <summary>
		/// 删除医生ID
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string strDeleteDoctorID
		{
			get
			{
				return this.m_strDeleteDoctorID;
			}
			set
			{
				this.m_strDeleteDoctorID = value;
			}
		}
		/// <summary>
		/// 删除医生姓名
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string strDeleteDoctorName
		{
			get
			{
				return this.m_strDeleteDoctorName;
			}
			set
			{
				this.m_strDeleteDoctorName = value;
			}
		}
		/// <summary>
		/// 删除说明
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string strDeleteDepict
		{
			get
			{
				return this.m_strDeleteDepict;
			}
			set
			{
				this.m_strDeleteDepict = value;
			}
		}
	}

	/// <summary>
	/// 患者医疗追踪实体列表
	/// </summary>
	[System.Runtime.Serialization.CollectionDataContractAttribute()]
	public class IHDTrailItemsList : IHDList<IHDTrailItems>
	{
	}
}
