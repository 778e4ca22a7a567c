/*
 * Pairs a strPerformedBy string with a strAppID string as a data contract; strAppID has the same
 * name and type as the member on IHDAppInfo, IHDMsgEvtConfig and IHDMsgInfo, and both properties
 * only read or assign their fields.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 处理科室和消息中心对应表
    /// </summary>
    [DataContract]
    public class IHDDeptVsApp : IHDBaseInfo
    {
        #region Property

        private String m_strPerformedBy;

        [DataMember]
        public String strPerformedBy
        {
            get { return m_strPerformedBy; }
            set { m_strPerformedBy = value; }
        }

        private String m_strAppID;

        [DataMember]
        public String strAppID
        {
            get { return m_strAppID; }
            set { m_strAppID = value; }
        }

        #endregion

    }
}
