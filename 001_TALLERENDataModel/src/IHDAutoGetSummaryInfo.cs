/*
 * Defines a flag-and-value pair and a named collection of such pairs for data contract transfer.
 * Unlike the other records here, it does not derive from IHDBaseInfo, so it carries only its own
 * two members.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
     [DataContract(Name = "IHDAutoGetSummaryInfo")]
    public class IHDAutoGetSummaryInfo
    {
        private string m_strInfoFlag;
       /// <summary>
       /// Nullable, so a pair can travel with a flag but no value; a null is written as a nil
       /// element.
       /// </summary>
       private int? m_nInfoValue;
       /// <summary>
       /// 获取类型标识
       /// </summary>
       [DataMember]
       public string strInfoFlag
       {
           get { return m_strInfoFlag; }
           set { m_strInfoFlag = value; }
       }
       /// <summary>
       /// 获取值
       /// </summary>
       [DataMember]
       public int? nInfoValue
       {
           get { return m_nInfoValue; }
           set { m_nInfoValue = value; }
       }
       
    }
     /// <summary>
     /// 自动获取提示信息列表
     /// </summary>
     [CollectionDataContract(Name = "IHDAutoGetSummaryInfoList", ItemName = "IHDAutoGetSummaryInfo")]
     public class IHDAutoGetSummaryInfoList : IHDList<IHDAutoGetSummaryInfo>
     {
     }
}
