namespace TALLEREN.DataModel
{
	/// <summary>
	/// 医疗项目定价表 -- 对应表：TBD_OUTP_PRICE
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute()]
	public class IHDTBDOutpPriceInfo : IHDBaseInfo
	{
		private string m_strItemSpec;
		private string m_strUnits;
		/// <summary>
		/// Unit price; per the property comment it has to match the unit in strUnits, e.g. a price
		/// per box with units "box".
		/// </summary>
		private double? m_dPrice;
		private string m_strPerformanceBy;
		/// <summary>
		/// Receipt class letter from the property comment list; nullable, and no letter is checked
		/// against that list here.
		/// </summary>
		private char? m_chClassOnOutpRcpt;
		private string m_strItemCode;
		/// <summary>
		/// Not nullable, unlike the other char members: an unset value is the default char '\0',
		/// not null.
		/// </summary>
		private char m_chItemClass;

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
		/// 单位（计价单位）。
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
		/// 单价（药品单价和项目收费的单位必须保证匹配）。
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public double? dPrice
		{
			get
			{
				return this.m_dPrice;
			}
			set
			{
				this.m_dPrice = value;
			}
		}
		/// <summary>
		/// 执业证号或工号等。
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string strPerformanceBy
		{
			get
			{
				return this.m_strPerformanceBy;
			}
			set
			{
				this.m_strPerformanceBy = value;
			}
		}
		/// <summary>
		/// 门诊收据分类： A = 西药; B = 中成药; C = 草药; E = 检验费; F = 放射费; G = 手术费; H = 中药费; L = 治疗费; N = 护理费; O = 其他; P = 挂号费; U = 再诊费; V = 出诊费; S = 检查费; W = 取药费; X = 取液费; Y = 基础费; Z = 输液费; a = 麻醉费; b = 输血费; C = 材料费。
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public char? chClassOnOutpRcpt
		{
			get
			{
				return this.m_chClassOnOutpRcpt;
			}
			set
			{
				this.m_chClassOnOutpRcpt = value;
			}
		}
		/// <summary>
		/// 药品字典用YPID              项目字典用XMID。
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
		/// 项目类型：C 药品/L 检验/O 普通医嘱（如换药、护理等不需要账目的项目）/R 检查/S 手术。
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public char chItemClass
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
	}

	/// <summary>
	/// 医疗项目定价表对象列表 -- 对应表：TBD_OUTP_PRICE
	/// </summary>
	[System.Runtime.Serialization.CollectionDataContractAttribute()]
	public class IHDTBDOutpPriceInfoList : IHDList<IHDTBDOutpPriceInfo>
	{
	}
}
