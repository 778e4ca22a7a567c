/*
 * Defines a bill template header with an ID, title and department code that owns a list of
 * IHDTemplateBillItems lines, plus a list type for several templates. No code here links the
 * lines' own strTemplateBillId values to the header's ID, so callers must keep them consistent.
 */
using  System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [CollectionDataContract]
    public class IHDTemplateBillMasterList:IHDList<IHDTemplateBillMaster>
    {
    }

    [DataContract]
   public class IHDTemplateBillMaster:IHDBaseInfo
   {
       /// <summary>
       /// 编码
       /// </summary>
       private string m_strTemplateBillId;
       [DataMember]
       public string strTemplateBillId
       {
           get { return m_strTemplateBillId; }
           set { m_strTemplateBillId = value; }
       }

       /// <summary>
       /// 标题
       /// </summary>
       private string m_strTemplateTitle;
       [DataMember]
       public string strTemplateTitle
       {
           get { return m_strTemplateTitle; }
           set { m_strTemplateTitle = value; }
       }

       /// <summary>
       /// 科室代码
       /// </summary>
       private string m_strDeptCode;
       [DataMember]
       public string strDeptCode
       {
           get { return m_strDeptCode; }
           set { m_strDeptCode = value; }
       }

       /// <summary>
       /// 子项队列
       /// </summary>
       private IHDTemplateBillItemsList m_clsListTemplateBillItems = new IHDTemplateBillItemsList();
       /// <summary>
       /// Created empty under new, but left null after deserialization if the data omits it,
       /// because the serializer skips field initializers.
       /// </summary>
       [DataMember]
       public IHDTemplateBillItemsList clsListTemplateBillItems
       {
           get { return m_clsListTemplateBillItems; }
           set { m_clsListTemplateBillItems = value; }
       }

    }
}
