/*
 * Defines two serializable index records for medical-record files, plus a list type for each.
 * IHDMrFileIndex locates a file by a single absolute path. IHDDBMrFileIndex keeps the same eight
 * identifying and audit members but replaces the path with storage details: media name and type,
 * host, port, account, a D/M flag for the current medium, and a bare file name. The two types
 * share no base beyond IHDBaseInfo, so a change to a shared member has to be made in both. Every
 * member is a plain get/set pair with nullable value types.
 */
using System;

namespace TALLEREN.DataModel
{
	/// <summary>
	/// 病历文件索引实体类
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute()]
	public class IHDMrFileIndex : IHDBaseInfo
	{
		/// <summary>
		/// Patient id, visit count and file number are kept separately. Nothing in the class
		/// combines them into a key or checks that they are set.
		/// </summary>
		private string m_strPatientId;
		private int? m_nVisitId;
		/// <summary>
		/// Nullable, so an index with no file number assigned is distinct from file 0.
		/// </summary>
		private int? m_nFileNo;
		private string m_strTopic;
		private string m_strCreatorName;
		private string m_strCreatorId;
		/// <summary>
		/// Both timestamps are nullable and never compared, so a last-modify time earlier than the
		/// create time is accepted.
		/// </summary>
		private DateTime? m_dtCreateDateTime;
		private DateTime? m_dtLastModifyDateTime;
		/// <summary>
		/// This is the only location member in this type. It holds one full path string with no
		/// validation.
		/// </summary>
		private string m_strAbsolutePath;

		/// <summary>
		/// 病人ID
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
		/// 病历文件编号
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public int? nFileNo
		{
			get
			{
				return this.m_nFileNo;
			}
			set
			{
				this.m_nFileNo = value;
			}
		}
		/// <summary>
		/// 病历主题
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string strTopic
		{
			get
			{
				return this.m_strTopic;
			}
			set
			{
				this.m_strTopic = value;
			}
		}
		/// <summary>
		/// 创建者姓名
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string strCreatorName
		{
			get
			{
				return this.m_strCreatorName;
			}
			set
			{
				this.m_strCreatorName = value;
			}
		}
		/// <summary>
		/// 创建者代码
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string strCreatorId
		{
			get
			{
				return this.m_strCreatorId;
			}
			set
			{
				this.m_strCreatorId = value;
			}
		}
		/// <summary>
		/// 创建日期时间
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public DateTime? dtCreateDateTime
		{
			get
			{
				return this.m_dtCreateDateTime;
			}
			set
			{
				this.m_dtCreateDateTime = value;
			}
		}
		/// <summary>
		/// 上一次操作日期时间
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public DateTime? dtLastModifyDateTime
		{
			get
			{
				return this.m_dtLastModifyDateTime;
			}
			set
			{
				this.m_dtLastModifyDateTime = value;
			}
		}
		/// <summary>
		/// 病历文件绝对路径
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string strAbsolutePath
		{
			get
			{
				return this.m_strAbsolutePath;
			}
			set
			{
				this.m_strAbsolutePath = value;
			}
		}
	}

	/// <summary>
	/// Database-side form of the file index. Its identifying and audit members match IHDMrFileIndex
	/// by name and type, and the location is split into media, server, account and file-name parts.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute()]
	public class IHDDBMrFileIndex : IHDBaseInfo
	{
		/// <summary>
		/// No Order is set, so DataContractSerializer writes base members first and then these in
		/// alphabetical order. The field order here does not set the wire order.
		/// </summary>
		private string m_strPatientId;
		private int? m_nVisitId;
		private int? m_nFileNo;
		private string m_strTopic;
		private string m_strCreatorName;
		private string m_strCreatorId;
		private DateTime? m_dtCreateDateTime;
		private DateTime? m_dtLastModifyDateTime;
		/// <summary>
		/// The media and server members are independent strings. The port is text rather than a
		/// number, so no range check applies when it is set.
		/// </summary>
		private string m_strMediaName;
		private string m_strMediaType;
		private string m_strHostName;
		private string m_strPort;
		private string m_strUserName;
		private string m_strUserPwd;
		/// <summary>
		/// A single character. The property comment names D and M, but any character or null is
		/// accepted, so callers should not assume one of the two.
		/// </summary>
		private char? m_chCurrentMedia;
		/// <summary>
		/// Set independently of the other location members; the class neither derives it from them
		/// nor checks it against them.
		/// </summary>
		private string m_strFileName;


		/// <summary>
		/// 病人ID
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
		/// 病历文件编号
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public int? nFileNo
		{
			get
			{
				return this.m_nFileNo;
			}
			set
			{
				this.m_nFileNo = value;
			}
		}
		/// <summary>
		/// 病历主题
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string strTopic
		{
			get
			{
				return this.m_strTopic;
			}
			set
			{
				this.m_strTopic = value;
			}
		}
		/// <summary>
		/// 创建者姓名
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string strCreatorName
		{
			get
			{
				return this.m_strCreatorName;
			}
			set
			{
				this.m_strCreatorName = value;
			}
		}
		/// <summary>
		/// 创建者代码
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string strCreatorId
		{
			get
			{
				return this.m_strCreatorId;
			}
			set
			{
				this.m_strCreatorId = value;
			}
		}
		/// <summary>
		/// 创建日期时间
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public DateTime? dtCreateDateTime
		{
			get
			{
				return this.m_dtCreateDateTime;
			}
			set
			{
				this.m_dtCreateDateTime = value;
			}
		}
		/// <summary>
		/// 上一次操作日期时间
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public DateTime? dtLastModifyDateTime
		{
			get
			{
				return this.m_dtLastModifyDateTime;
			}
			set
			{
				this.m_dtLastModifyDateTime = value;
			}
		}
		/// <summary>
		/// 激光盘名
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string strMediaName
		{
			get
			{
				return this.m_strMediaName;
			}
			set
			{
				this.m_strMediaName = value;
			}
		}
		/// <summary>
		/// Has no doc comment. It is another unchecked string alongside the media name.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string strMediaType
		{
			get
			{
				return this.m_strMediaType;
			}
			set
			{
				this.m_strMediaType = value;
			}
		}
		/// <summary>
		/// ftp server name
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string strHostName
		{
			get
			{
				return this.m_strHostName;
			}
			set
			{
				this.m_strHostName = value;
			}
		}
		/// <summary>
		/// server port
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string strPort
		{
			get
			{
				return this.m_strPort;
			}
			set
			{
				this.m_strPort = value;
			}
		}
		/// <summary>
		/// user name
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string strUserName
		{
			get
			{
				return this.m_strUserName;
			}
			set
			{
				this.m_strUserName = value;
			}
		}
		/// <summary>
		/// password
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string strUserPwd
		{
			get
			{
				return this.m_strUserPwd;
			}
			set
			{
				this.m_strUserPwd = value;
			}
		}
		/// <summary>
		/// 当前绝对路径是在硬盘(D)还是激光盘(M)
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public char? chCurrentMedia
		{
			get
			{
				return this.m_chCurrentMedia;
			}
			set
			{
				this.m_chCurrentMedia = value;
			}
		}
		/// <summary>
		/// 文件名，不包含路径的普通文件名
		/// 此处添加的文件名属性主要是为了区分同一病人的多个病历文件，
		/// 同时区分本地文件(FileManager类中的CurrentLocalPath),激光盘文件(MoCM.LaserFile)和
		/// ftp远程访问文件(MoCM.FTPFile),应该在初始化该病历文件索引类时为FileName赋值
		/// 从而提高访问速度
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string strFileName
		{
			get
			{
				return this.m_strFileName;
			}
			set
			{
				this.m_strFileName = value;
			}
		}
	}

	/// <summary>
	/// 病历文件索引列表
	/// </summary>
	[System.Runtime.Serialization.CollectionDataContractAttribute()]
	public class IHDMrFileIndexList : IHDList<IHDMrFileIndex>
	{
	}

	/// <summary>
	/// List counterpart of IHDDBMrFileIndex, serialized as a collection through IHDList.
	/// </summary>
	[System.Runtime.Serialization.CollectionDataContractAttribute()]
	public class IHDDBMrFileIndexList : IHDList<IHDDBMrFileIndex>
	{
	}
}
