/*
 * Carries one lab sheet item (its sequence number, name and code) as a WCF data contract, plus a
 * collection contract for sending several at once. Every property reads and writes its private
 * field directly with no checks, so a null member just means the value was not supplied.
 */
using System.ServiceModel;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [DataContract()]
    public class IHDLabSheetItem : IHDBaseInfo
    {

        #region "私有变量定义"

        private int? m_nLabItemNo;
        private string m_strLabItemName;
        private string m_strLabItemCode;

        #endregion "私有变量定义"

        #region "属性定义"

        /// <summary>
        /// 项目顺序号
        /// </summary>
        [DataMember()]
        public int? nLabItemNo
        {
            get { return this.m_nLabItemNo; }
            set { this.m_nLabItemNo = value; }
        }

        /// <summary>
        /// 项目名称
        /// </summary>
        [DataMember()]
        public string strLabItemName
        {
            get { return this.m_strLabItemName; }
            set { this.m_strLabItemName = value; }
        }

        /// <summary>
        /// 项目编码
        /// </summary>
        [DataMember()]
        public string strLabItemCode
        {
            get { return this.m_strLabItemCode; }
            set { this.m_strLabItemCode = value; }
        }

        #endregion "属性定义"

    }

    /// <summary>
    /// Marked as a collection contract, so the serializer writes it as a repeated sequence of
    /// IHDLabSheetItem elements rather than as an object with named members.
    /// </summary>
    [CollectionDataContract()]
    public class IHDLabSheetItemList : IHDList<IHDLabSheetItem> { }

}
