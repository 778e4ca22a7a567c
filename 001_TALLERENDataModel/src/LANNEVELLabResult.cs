/*
 * A result entry holding a report item code and name on top of LANNEVELBaseInfo. It also declares
 * a collection type so lists of results serialize as a data-contract collection.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    // 检查结果
    [DataContract]
    public class LANNEVELLabResult : LANNEVELBaseInfo
    {
        // 报告项目代码
        private string m_strReportItemCode;
        /// <summary>
        /// The code and the name are independent strings, and nothing here keeps them consistent.
        /// </summary>
        [DataMember]
        public string strReportItemCode
        {
            get { return m_strReportItemCode; }
            set { m_strReportItemCode = value; }
        }

        // 报告项目名称
        private string m_strReportItemName;
        [DataMember]
        public string strReportItemName
        {
            get { return m_strReportItemName; }
            set { m_strReportItemName = value; }
        }
    }

    // 检查结果列表
    [CollectionDataContract]
    public class LANNEVELLabResultList : LANNEVELList<LANNEVELLabResult>
    {
    }
}
