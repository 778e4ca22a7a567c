/*
 * Holds the calling user and computer IDs read from the incoming message headers of the current
 * service call. Both are read once, in the constructor, so an instance keeps the values of the
 * call it was created in.
 */
using System.ServiceModel;

namespace TALLEREN.ActCommon
{
    /// <summary>
    /// 调用者的 SOAP 头：用户和计算机，取自本次调用的消息头 strUserID / strComputerID
    /// </summary>
    public class MessageHeader
    {
        /// <summary>
        /// 消息头的命名空间
        /// </summary>
        public const string NAMESPACE = "http://talleren/header";

        private string m_strUserID;
        private string m_strComputerID;

        public MessageHeader()
        {
            m_strUserID = Read("strUserID");
            m_strComputerID = Read("strComputerID");
        }

        private static string Read(string strName)
        {
            // Outside a service operation there is no context, so both IDs stay null.
            if (OperationContext.Current == null)
            {
                return null;
            }
            int nIndex = OperationContext.Current.IncomingMessageHeaders.FindHeader(strName, NAMESPACE);
            // FindHeader gives -1 when the header is absent, and the ID is then null; otherwise
            // the header is read as a string.
            return nIndex < 0 ? null : OperationContext.Current.IncomingMessageHeaders.GetHeader<string>(nIndex);
        }

        /// <summary>
        /// 用户ID
        /// </summary>
        public string strUserID
        {
            get { return m_strUserID; }
        }

        /// <summary>
        /// 计算机ID
        /// </summary>
        public string strComputerID
        {
            get { return m_strComputerID; }
        }
    }
}
