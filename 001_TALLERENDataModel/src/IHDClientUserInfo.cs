/*
 * Holds a client identity paired with a logged-in user and a computer, plus a numeric level for
 * that computer, as a data contract of field-backed properties.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [DataContract]
    public class IHDClientUserInfo : IHDBaseInfo
    {
        private string m_strClientId;
        /// <summary>
        /// client识别码
        /// </summary>
        [DataMember]
        public string strClientId
        {
            get { return m_strClientId; }
            set { m_strClientId = value; }
        }
        private string m_strUserId;
        /// <summary>
        /// 登陆用户Id
        /// </summary>
        [DataMember]
        public string strUserId
        {
            get { return m_strUserId; }
            set { m_strUserId = value; }
        }
        /// <summary>
        /// Spelled strComputerId here but strComputerID in the log and query records; serialized
        /// names are case-sensitive, so they do not map onto each other by name.
        /// </summary>
        private string m_strComputerId;
        /// <summary>
        /// 计算机的物理地址
        /// </summary>
        [DataMember]
        public string strComputerId
        {
            get { return m_strComputerId; }
            set { m_strComputerId = value; }
        }
        private int? m_nComputerSecretLevel;
        [DataMember]
        public int? nComputerSecretLevel
        {
            get { return m_nComputerSecretLevel; }
            set { m_nComputerSecretLevel = value; }
        }

    }
}
