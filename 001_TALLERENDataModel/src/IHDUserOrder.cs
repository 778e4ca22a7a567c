/*
 * Holds the header of a personal order set: an ID, a title and the owning user name, all strings
 * passed straight through to fields. It mirrors IHDGroupOrder, with strDBUser in place of a
 * department code. IHDUserOrderList is its collection contract over IHDList<IHDUserOrder>.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 个人医嘱记录类, 对应表USER_ORDERS
    /// </summary>
    [DataContract]
    public class IHDUserOrder : IHDBaseInfo
    {
        private string m_strGroupOrderID;
        private string m_strTitle;
        private string m_strDBUser;

        /// <summary>
        /// ID
        /// </summary>
        [DataMember]
        public string strGroupOrderID
        {
            // The ID property has the same name as in IHDGroupOrder and is equally unvalidated. No
            // check here stops a null or duplicate value.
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
        /// 所属者
        /// </summary>
        [DataMember]
        public string strDBUser
        {
            get { return m_strDBUser; }
            set { m_strDBUser = value; }
        }
    }

    /// <summary>
    /// 个人医嘱列表, 表USER_ORDERS
    /// </summary>
    [CollectionDataContract]
    public class IHDUserOrderList : IHDList<IHDUserOrder>
    {

    }
}
