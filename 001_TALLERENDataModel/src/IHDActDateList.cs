using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 有病历记录的日期列表序列化类
    /// </summary>
    [CollectionDataContract]
    public class IHDActDateList : IHDList<DateTime>
    {

    }
}
