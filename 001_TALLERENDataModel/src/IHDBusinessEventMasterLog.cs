/*
 * Holds the header entry of a business event: client, time, acting user and computer, a numeric
 * operation type and a numeric result. It is a data contract of plain field-backed properties with
 * nullable value types, and it shares strClientID and dtAtDate with the detail log record.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [DataContract]
    public class IHDBusinessEventMasterLog : IHDBaseInfo
    {
        private string m_strClientID;
        /// <summary>
        /// 操作的client
        /// </summary>
        [DataMember]
        public string strClientID
        {
            get { return m_strClientID; }
            set { m_strClientID = value; }
        }
        private DateTime? m_dtAtDate;
        /// <summary>
        /// 操作发生的时间
        /// </summary>
        [DataMember]
        public DateTime? dtAtDate
        {
            get { return m_dtAtDate; }
            set { m_dtAtDate = value; }
        }
        private string m_strUserID;
        /// <summary>
        /// 进行操作的用户
        /// </summary>
        [DataMember]
        public string strUserID
        {
            get { return m_strUserID; }
            set { m_strUserID = value; }
        }
        private string m_strComputerID;
        /// <summary>
        /// 操作计算机
        /// </summary>
        [DataMember]
        public string strComputerID
        {
            get { return m_strComputerID; }
            set { m_strComputerID = value; }
        }
        /// <summary>
        /// Kept as a plain int? rather than an enum; the query record carries
        /// IHDEnumBusinessMasterType, so matching the two needs a cast.
        /// </summary>
        private int? m_nBusinessMasterType;
        /// <summary>
        /// 操作类型
        /// </summary>
        [DataMember]
        public int? nBusinessMasterType
        {
            get { return m_nBusinessMasterType; }
            set { m_nBusinessMasterType = value; }
        }
        /// <summary>
        /// Being nullable, null means no result recorded, which differs from 0.
        /// </summary>
        private int? m_nBusinessResult;
        /// <summary>
        /// 0－Sucess；其它没有成功
        /// </summary>
        [DataMember]
        public int? nBusinessResult
        {
            get { return m_nBusinessResult; }
            set { m_nBusinessResult = value; }
        }
    }
}
