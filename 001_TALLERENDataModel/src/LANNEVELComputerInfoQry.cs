/*
 * Carries four strings describing a machine: computer name, IP address, MAC address and the value
 * named HDID. Setters store text exactly as given, with no format checks or normalisation. Any
 * expected address format must therefore be produced before assignment.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    // ************************************************************
    // **** 1. 计算机信息查询实体类 
    // ************************************************************
    [DataContract]
    public class LANNEVELComputerInfoQry
    {
        private string m_strComputerName;
        [DataMember]
        public string strComputerName { get { return m_strComputerName; } set { m_strComputerName = value; } }

        private string m_strIPAddress;
        [DataMember]
        public string strIPAddress { get { return m_strIPAddress; } set { m_strIPAddress = value; } }

        private string m_strMacAddress;
        [DataMember]
        public string strMacAddress { get { return m_strMacAddress; } set { m_strMacAddress = value; } }

        private string m_strHDID;
        [DataMember]
        public string strHDID { get { return m_strHDID; } set { m_strHDID = value; } }
    }
}
