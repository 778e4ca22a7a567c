using System.Runtime.Serialization;
using System.ServiceModel;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 员工信息对象
    /// </summary>
    [DataContract]
    public class LANNEVELStaff : LANNEVELBaseInfo
    {
        #region 自定义私有成员变量

        /// <summary>
        /// The employee number and the login user name are separate members; either can be null
        /// independently.
        /// </summary>
        private string m_strEmpNO;
        private string m_strName;
        private string m_strTitle;
        private string m_strJob;
        private string m_strInputCode;
        /// <summary>
        /// The user name is kept apart from the display name strName, so the two should not be
        /// swapped when matching logins.
        /// </summary>
        private string m_strUserName;
        /// <summary>
        /// Holds a single group code as a string; group classes travel separately in
        /// LANNEVELStaffGroupClassList and group codes in LANNEVELStrGroupCodeList.
        /// </summary>
        private string m_strGroupCode;

        #endregion


        #region 自定义属性

        /// <summary>
        /// 员工编号
        /// </summary>
        [DataMember]
        public string strEmpNO { get { return m_strEmpNO; } set { m_strEmpNO = value; } }
        /// <summary>
        /// 姓名
        /// </summary>
        [DataMember]
        public string strName { get { return m_strName; } set { m_strName = value; } }
        /// <summary>
        /// 职称
        /// </summary>
        [DataMember]
        public string strTitle { get { return m_strTitle; } set { m_strTitle = value; } }
        /// <summary>
        /// 职务
        /// </summary>
        [DataMember]
        public string strJob { get { return m_strJob; } set { m_strJob = value; } }
        /// <summary>
        /// 输入码
        /// </summary>
        [DataMember]
        public string strInputCode { get { return m_strInputCode; } set { m_strInputCode = value; } }
        /// <summary>
        /// 用户名
        /// </summary>
        [DataMember]
        public string strUserName { get { return m_strUserName; } set { m_strUserName = value; } }
        /// <summary>
        /// 存储编码
        /// </summary>
        [DataMember]
        public string strGroupCode { get { return m_strGroupCode; } set { m_strGroupCode = value; } }

        #endregion
    }
}
