/*
 * A serializable collection of LANNEVELStaffGroupClassDict entries, marked with
 * [CollectionDataContract] so the serializer treats it as a list.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 员工存储类型对象集合
    /// </summary>
    [CollectionDataContract]
    public class LANNEVELStaffGroupClassList : LANNEVELList<LANNEVELStaffGroupClassDict>
    {
        #region 构造函数

        public LANNEVELStaffGroupClassList() { }

        #endregion
    }
}
