/*
 * Defines an operation report record and a matching query. IHDOperationReport holds an operation
 * number and item number, a document type, two media name/path pairs, a data type and a schedule
 * filter id. IHDOperationReportList gathers these records as a collection data contract.
 * IHDOperationReportQry repeats the key fields (operation number, item number, document type and
 * schedule filter id) but leaves out the media members, so a filled query uses the same member
 * names and types as the records it matches. All members are data-member properties over private
 * fields that have no initializers.
 */
using System;
using i4 = System.Int32;

namespace TALLEREN.DataModel
{
    ///	<summary>
    ///	手术报告
    ///	</summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public class IHDOperationReport : IHDBaseInfo
	{
        private string m_strOperationNo;
        private Nullable<i4> m_nItemNo;
        private string m_strDocumentType;
        /// <summary>
        /// The media members come in two parallel pairs, First and Second, and each name goes with
        /// the path that shares its prefix. Any of the four can be null on its own.
        /// </summary>
        private string m_strFirstMediaName;
        private string m_strFirstPath;
        private string m_strSecondMediaName;
        private string m_strSecondPath;
        /// <summary>
        /// The data type and schedule filter id are plain strings. They are not parsed or checked
        /// here.
        /// </summary>
        private string m_strDataType;
        private string m_strFilterScheduleId;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strOperationNo
        {
            get { return m_strOperationNo; }
            set { m_strOperationNo = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<i4> nItemNo
        {
            get { return m_nItemNo; }
            set { m_nItemNo = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strDocumentType
        {
            get { return m_strDocumentType; }
            set { m_strDocumentType = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strFirstMediaName
        {
            get { return m_strFirstMediaName; }
            set { m_strFirstMediaName = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strFirstPath
        {
            get { return m_strFirstPath; }
            set { m_strFirstPath = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strSecondMediaName
        {
            get { return m_strSecondMediaName; }
            set { m_strSecondMediaName = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strSecondPath
        {
            get { return m_strSecondPath; }
            set { m_strSecondPath = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strDataType
        {
            get { return m_strDataType; }
            set { m_strDataType = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strFilterScheduleId
        {
            get { return m_strFilterScheduleId; }
            set { m_strFilterScheduleId = value; }
        }
    }

    /// <summary>
    /// 手术报告List
    /// </summary>
    [System.Runtime.Serialization.CollectionDataContractAttribute()]
    public class IHDOperationReportList : IHDList<IHDOperationReport>
    {

    }

    /// <summary>
    /// 手术报告查询
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public class IHDOperationReportQry
    {
        /// <summary>
        /// Unlike the other classes in this namespace, this query class does not derive from
        /// IHDBaseInfo. Only the four members declared here are serialized, and no inherited
        /// members come with it.
        /// </summary>
        private string m_strOperationNo;
        private Nullable<i4> m_nItemNo;
        private string m_strDocumentType;
        private string m_strFilterScheduleId;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strOperationNo
        {
            get { return m_strOperationNo; }
            set { m_strOperationNo = value; }
        }

        /// <summary>
        /// The item number is nullable, so a query can give only the operation number and leave the
        /// item unspecified.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<i4> nItemNo
        {
            get { return m_nItemNo; }
            set { m_nItemNo = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strDocumentType
        {
            get { return m_strDocumentType; }
            set { m_strDocumentType = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strFilterScheduleId
        {
            get { return m_strFilterScheduleId; }
            set { m_strFilterScheduleId = value; }
        }
    }
}
