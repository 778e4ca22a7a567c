/*
 * Holds the header of a shared order group: an ID, a title and a department code, all strings. It
 * is a data contract whose three properties pass straight through to private fields.
 * IHDGroupOrderList carries many headers as a collection contract over IHDList<IHDGroupOrder>.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 同用医嘱记录类, 对应表SOC_BSE_GROUP_ORDER
    /// </summary>
    [DataContract]
    public class IHDGroupOrder : IHDBaseInfo
    {
        private string m_strGroupOrderID;
        private string m_strTitle;
        private string m_strDeptCode;

        /// <summary>
        /// ID
        /// </summary>
        [DataMember]
        public string strGroupOrderID
        {
            // The ID is a plain string with no format check. Items in IHDGroupOrderItem point back
            // to a group through a string property of the same name.
            get { return m_strGroupOrderID; }
            set { m_strGroupOrderID = value; }
        }
        /// <summary>
        /// 标题
        /// </summary>
        [DataMember]
        public string strTitle
        {
            get { return m_strTitle; }
            set { m_strTitle = value; }
        }
        /// <summary>
        /// 科室代码
        /// </summary>
        [DataMember]
        public string strDeptCode
        {
            get { return m_strDeptCode; }
            set { m_strDeptCode = value; }
        }
    }

    /// <summary>
    /// 同用医嘱列表, 表SOC_BSE_GROUP_ORDER
    /// </summary>
    [CollectionDataContract]
    public class IHDGroupOrderList : IHDList<IHDGroupOrder>
    {

    }
}
