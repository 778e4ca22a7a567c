/*
 * Holds a bed label and ward code together with a patient id, as one serializable record and a
 * matching list type for exchanging several.
 */
namespace TALLEREN.DataModel
{
	/// <summary>
	/// All three members are strings with no checks, and any of them may be null.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute()]
	public class IHDGetPatientID : IHDBaseInfo
	{
		private string m_strBedLabel;
		private string m_strWardCode;
		private string m_strPatientID;

		/// <summary>
		/// 床位号
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string strBedLabel
		{
			get
			{
				return this.m_strBedLabel;
			}
			set
			{
				this.m_strBedLabel = value;
			}
		}
		/// <summary>
		/// 病区编码
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string strWardCode
		{
			get
			{
				return this.m_strWardCode;
			}
			set
			{
				this.m_strWardCode = value;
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
	}

	/// <summary>
	/// A collection contract over IHDList, so a set of these records serializes as a collection
	/// rather than as an object with members.
	/// </summary>
	[System.Runtime.Serialization.CollectionDataContractAttribute()]
	public class IHDGetPatientIDList : IHDList<IHDGetPatientID>
	{
	}
}
