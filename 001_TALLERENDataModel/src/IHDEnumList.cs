namespace TALLEREN.DataModel
{
	#region 枚举列表

	/// <summary>
	/// 等待队列状态枚举列表
	/// </summary>
	[System.Runtime.Serialization.CollectionDataContractAttribute()]
	public class IHDEnumWaitQueueStateList : IHDList<IHDEnumWaitQueueState>
	{
	}

	/// <summary>
	/// 处理标志枚举列表
	/// </summary>
	[System.Runtime.Serialization.CollectionDataContractAttribute()]
	public class IHDOrderRepeatIndicatorList : IHDList<IHDEnumOrderRepeatIndicator>
	{
	}
	/// <summary>
	/// 病人状态改变类型枚举列表
	/// </summary>
	[System.Runtime.Serialization.CollectionDataContractAttribute()]
	public class IHDEnumPatStatusChgList : IHDList<IHDEnumPatStatusChg>
	{
	}

	/// <summary>
	/// 临床项目类别枚举列表
	/// </summary>
	[System.Runtime.Serialization.CollectionDataContractAttribute()]
	public class IHDOrderClassList : IHDList<IHDEnumOrderClass>
	{
	}
	/// <summary>
	/// 医嘱状态枚举列表
	/// </summary>
	[System.Runtime.Serialization.CollectionDataContractAttribute()]
	public class IHDOrderStatusList : IHDList<IHDEnumOrderStatus>
	{
	}
	/// <summary>
	/// 检验结果状态枚举列表
	/// </summary>
	[System.Runtime.Serialization.CollectionDataContractAttribute()]
	public class IHDResultStatusList : IHDList<IHDEnumResultStatus>
	{
	}

	/// <summary>
	/// 临床项目类别代码枚举列表
	/// </summary>
	[System.Runtime.Serialization.CollectionDataContractAttribute()]
	public class IHDClinicItemClassList : IHDList<IHDEnumClinicItemClass>
	{
	}
	/// <summary>
	/// 事件处理状态枚举列表
	/// </summary>
	[System.Runtime.Serialization.CollectionDataContractAttribute()]
	public class IHDEvtHandleStatusList : IHDList<IHDEnumEvtHandleStatus>
	{
	}
	/// <summary>
	/// HL7消息处理状态枚举列表
	/// </summary>
	[System.Runtime.Serialization.CollectionDataContractAttribute()]
	public class IHDMsgHandleStatusList : IHDList<IHDEnumMsgHandleStatus>
	{
	}
	/// <summary>
	/// 消息类型枚举列表
	/// </summary>
	[System.Runtime.Serialization.CollectionDataContractAttribute()]
	public class IHDMsgRecordTypeList : IHDList<IHDEnumMsgRecordType>
	{
	}
	#endregion
}
