using System;
using System.Runtime.Serialization;
namespace TALLEREN.DataModel
{
    /// <summary>
    /// 字典信息集合
    /// </summary>
    [CollectionDataContract]
    public class DictInfoList: IHDList<Object[]>
    {
    }
}
