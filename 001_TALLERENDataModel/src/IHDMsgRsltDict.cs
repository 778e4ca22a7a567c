/*
 * Holds three strings, a result code, name and description, as a data contract through get/set
 * properties that only read or assign their fields; they serialize by name in ordinal order
 * (strResultCode, strResultDesc, strResultName) after any base-class members.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// ATS消息处理结果列表
    /// </summary>
    [DataContract]
    public class IHDMsgRsltDict : IHDBaseInfo
    {
        #region Property

        private String m_strResultCode;

        [DataMember]
        public String strResultCode
        {
            get { return m_strResultCode; }
            set { m_strResultCode = value; }
        }

        private String m_strResultName;

        [DataMember]
        public String strResultName
        {
            get { return m_strResultName; }
            set { m_strResultName = value; }
        }

        private String m_strResultDesc;

        [DataMember]
        public String strResultDesc
        {
            get { return m_strResultDesc; }
            set { m_strResultDesc = value; }
        }

        #endregion

    }
}
