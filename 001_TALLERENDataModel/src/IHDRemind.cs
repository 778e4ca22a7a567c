/*
 * Serializable reminder record for one patient. It covers the patient and visit concerned, the
 * reminder type, when it starts and fires, a repeat interval in days, and descriptive and index
 * text. It also records who created it, who deleted it, and a delete flag. All members are
 * nullable plain get/set pairs, so the class holds data only and enforces none of these relations;
 * IHDRemindList carries sets of them.
 */
using System;

namespace TALLEREN.DataModel
{
	#region 准备做提醒用的类--- 暂时版---
	/// <summary>
	/// 提醒信息
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute()]
	public class IHDRemind : IHDBaseInfo
	{
		/// <summary>
		/// A nullable long, so an unsaved reminder with no id is distinct from id 0.
		/// IHDDeleteRemind carries a field with the same name and type.
		/// </summary>
		private long? m_lRemindID;
		private string m_strPatientID;
		/// <summary>
		/// Visit id, visit date and visit number are independent nullable members, and any subset
		/// of them may be set.
		/// </summary>
		private int? m_nVisitID;
		private DateTime? m_dtVisitDate;
		private int? m_nVisitNo;
		/// <summary>
		/// The type is kept as a nullable enum and, separately, as strRemindTypeName; nothing here
		/// keeps the two in step.
		/// </summary>
		private IHDEnumRemindType? m_eRemindType;
		private DateTime? m_dtStartDateTime;
		/// <summary>
		/// Start time and remind time are not checked against each other, so a remind time before
		/// the start is accepted.
		/// </summary>
		private DateTime? m_dtRemindDateTime;
		/// <summary>
		/// Null and 0 are distinct values here, and the setter does not reject negative values.
		/// </summary>
		private int? m_nRepeatInterval;
		private string m_strRemindDepict;
		private string m_strRemindIndex;
		/// <summary>
		/// Creator id and name are stored separately, with no lookup between them.
		/// </summary>
		private string m_strRemindUserID;
		private string m_strRemindUserName;
		/// <summary>
		/// An int rather than a bool, so values other than the documented 1 pass through unchanged.
		/// Null means the flag was never set.
		/// </summary>
		private int? m_nDeleteFlag;
		/// <summary>
		/// The deleter id and name are independent of the flag. Setting the flag does not fill
		/// them, and clearing it does not clear them.
		/// </summary>
		private string m_strDeleteUserID;
		private string m_strDeleteUserName;
		private string m_strRemindTypeName;

		/// <summary>
		/// 提醒ID
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public long? lRemindID
		{
			get
			{
				return this.m_lRemindID;
			}
			set
			{
				this.m_lRemindID = value;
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
		/// 病人的Visit ID／住院号
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public int? nVisitID
		{
			get
			{
				return this.m_nVisitID;
			}
			set
			{
				this.m_nVisitID = value;
			}
		}
		/// <summary>
		/// 病人的发病日期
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
		/// 提醒类型   1  门特诊产生的提示； 2 医保月结算提示； 
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public IHDEnumRemindType? eRemindType
		{
			get
			{
				return this.m_eRemindType;
			}
			set
			{
				this.m_eRemindType = value;
			}
		}
		/// <summary>
		/// 启动时间
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public DateTime? dtStartDateTime
		{
			get
			{
				return this.m_dtStartDateTime;
			}
			set
			{
				this.m_dtStartDateTime = value;
			}
		}
		/// <summary>
		/// 发提醒时间
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public DateTime? dtRemindDateTime
		{
			get
			{
				return this.m_dtRemindDateTime;
			}
			set
			{
				this.m_dtRemindDateTime = value;
			}
		}
		/// <summary>
		/// 提醒间隔（天）
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public int? nRepeatInterval
		{
			get
			{
				return this.m_nRepeatInterval;
			}
			set
			{
				this.m_nRepeatInterval = value;
			}
		}
		/// <summary>
		/// 定期提醒描述，例如：该病人还有5天到限处方
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string strRemindDepict
		{
			get
			{
				return this.m_strRemindDepict;
			}
			set
			{
				this.m_strRemindDepict = value;
			}
		}
		/// <summary>
		/// 提醒索引，一般保存的病人ID或提醒项目相关的索引，如3年慢性病处方索引等
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string strRemindIndex
		{
			get
			{
				return this.m_strRemindIndex;
			}
			set
			{
				this.m_strRemindIndex = value;
			}
		}
		/// <summary>
		/// 提醒创建用户ID
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string strRemindUserID
		{
			get
			{
				return this.m_strRemindUserID;
			}
			set
			{
				this.m_strRemindUserID = value;
			}
		}
		/// <summary>
		/// 提醒创建用户名称
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string strRemindUserName
		{
			get
			{
				return this.m_strRemindUserName;
			}
			set
			{
				this.m_strRemindUserName = value;
			}
		}
		/// <summary>
		/// 删除标志1删除提醒
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public int? nDeleteFlag
		{
			get
			{
				return this.m_nDeleteFlag;
			}
			set
			{
				this.m_nDeleteFlag = value;
			}
		}
		/// <summary>
		/// 删除提醒用户ID
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string strDeleteUserID
		{
			get
			{
				return this.m_strDeleteUserID;
			}
			set
			{
				this.m_strDeleteUserID = value;
			}
		}
		/// <summary>
		/// 删除提醒用户姓名
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string strDeleteUserName
		{
			get
			{
				return this.m_strDeleteUserName;
			}
			set
			{
				this.m_strDeleteUserName = value;
			}
		}
		/// <summary>
		/// 提醒类型名称
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string strRemindTypeName
		{
			get
			{
				return this.m_strRemindTypeName;
			}
			set
			{
				this.m_strRemindTypeName = value;
			}
		}
	}

	/// <summary>
	/// 提醒信息列表
	/// </summary>
	[System.Runtime.Serialization.CollectionDataContractAttribute()]
	public class IHDRemindList : IHDList<IHDRemind>
	{
	}
	#endregion
}
