/*
 * Serializable record pairing a medical-record type code and name with a nullable time-limit
 * number and a free-text description, plus a list type for sets of these records.
 */
namespace TALLEREN.DataModel
{
	/// <summary>
	/// 时限类别信息
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute()]
	public class IHDTimeLine : IHDBaseInfo
	{
		/// <summary>
		/// Code and name are separate strings, with no lookup or consistency check between them.
		/// </summary>
		private string m_strEMRTypeID;
		private string m_strEMRTypeName;
		/// <summary>
		/// A nullable int, so an unset limit is distinct from 0. Its unit is not stated here, and
		/// negative values are not rejected.
		/// </summary>
		private int? m_nEMRRecTimeLine;
		private string m_strDescription;

		/// <summary>
		/// 类别编码
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string strEMRTypeID
		{
			get
			{
				return this.m_strEMRTypeID;
			}
			set
			{
				this.m_strEMRTypeID = value;
			}
		}
		/// <summary>
		/// 病历名称
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string strEMRTypeName
		{
			get
			{
				return this.m_strEMRTypeName;
			}
			set
			{
				this.m_strEMRTypeName = value;
			}
		}
		/// <summary>
		/// 时限
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public int? nEMRRecTimeLine
		{
			get
			{
				return this.m_nEMRRecTimeLine;
			}
			set
			{
				this.m_nEMRRecTimeLine = value;
			}
		}
		/// <summary>
		/// 具体的说明
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string strDescription
		{
			get
			{
				return this.m_strDescription;
			}
			set
			{
				this.m_strDescription = value;
			}
		}
	}

	/// <summary>
	/// 时限类别信息列表
	/// </summary>
	[System.Runtime.Serialization.CollectionDataContractAttribute()]
	public class IHDTimeLineList : IHDList<IHDTimeLine>
	{
	}
}
