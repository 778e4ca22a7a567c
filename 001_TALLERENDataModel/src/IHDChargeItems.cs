/*
 * Carries one charge line for an exam or visit across a data-contract boundary. It records which
 * item was charged, its class, spec, units and quantity, and links to an operation record and an
 * HL7 message. Every member is a plain get/set pair over a private field with no checks. The value
 * types are nullable, so an unset number or class arrives as null rather than as zero.
 */
namespace TALLEREN.DataModel
{
	/// <summary>
	/// 项目收费列表
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute()]
	public class IHDChargeItems : IHDBaseInfo
	{
		/// <summary>
		/// Each DataMember has no explicit Name, so the property name is the wire name. Renaming a
		/// property therefore changes the serialized contract that peers read and write.
		/// </summary>
		private string m_strExamNo;
		/// <summary>
		/// Nullable, so a line with no account id yet is distinct from id 0.
		/// </summary>
		private int? m_nChargeItemNo;
		/// <summary>
		/// Holds a single character code. Null means no class was set, and nothing limits the value
		/// to the letters listed on the property.
		/// </summary>
		private char? m_chItemClass;
		private string m_strItemCode;
		private string m_strItemName;
		private string m_strItemSpec;
		private string m_strUnits;
		/// <summary>
		/// Held as a double, so fractional quantities are kept. Zero and negative amounts are not
		/// rejected.
		/// </summary>
		private double? m_dAmount;
		private string m_strOperationNo;
		private string m_strHL7MessageID;

		/// <summary>
		/// 门诊号或者住院号。
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string strExamNo
		{
			get
			{
				return this.m_strExamNo;
			}
			set
			{
				this.m_strExamNo = value;
			}
		}
		/// <summary>
		/// 项目账目ID。
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public int? nChargeItemNo
		{
			get
			{
				return this.m_nChargeItemNo;
			}
			set
			{
				this.m_nChargeItemNo = value;
			}
		}
		/// <summary>
		/// 项目类型，如：C 药品; L 检验; O 普通医嘱（如换药、护理等不需要账目的项目）; R 检查; S 手术。
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public char? chItemClass
		{
			get
			{
				return this.m_chItemClass;
			}
			set
			{
				this.m_chItemClass = value;
			}
		}
		/// <summary>
		/// 项目代码。
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string strItemCode
		{
			get
			{
				return this.m_strItemCode;
			}
			set
			{
				this.m_strItemCode = value;
			}
		}
		/// <summary>
		/// 项目名称。
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string strItemName
		{
			get
			{
				return this.m_strItemName;
			}
			set
			{
				this.m_strItemName = value;
			}
		}
		/// <summary>
		/// 项目规格。
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string strItemSpec
		{
			get
			{
				return this.m_strItemSpec;
			}
			set
			{
				this.m_strItemSpec = value;
			}
		}
		/// <summary>
		/// 单位。
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string strUnits
		{
			get
			{
				return this.m_strUnits;
			}
			set
			{
				this.m_strUnits = value;
			}
		}
		/// <summary>
		/// 项目数量。
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public double? dAmount
		{
			get
			{
				return this.m_dAmount;
			}
			set
			{
				this.m_dAmount = value;
			}
		}
		/// <summary>
		/// 对应手术记录ID。
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string strOperationNo
		{
			get
			{
				return this.m_strOperationNo;
			}
			set
			{
				this.m_strOperationNo = value;
			}
		}
		/// <summary>
		/// Stored as an opaque string with no format check, and null when unset.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string strHL7MessageID
		{
			get
			{
				return this.m_strHL7MessageID;
			}
			set
			{
				this.m_strHL7MessageID = value;
			}
		}
	}
}
