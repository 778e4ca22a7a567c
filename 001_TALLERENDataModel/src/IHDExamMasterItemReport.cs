using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 　摘   要:实体类--检查报告表
    /// </summary>
    [DataContract]
    public class IHDExamMasterItemReport : IHDBaseInfo
    {

        #region 私有成员
        /// <summary>
        /// 报告编码
        /// </summary>
        private long? m_lReportNo;
        /// <summary>
        /// 检查部位
        /// </summary>
        private string m_strExamPara;
        /// <summary>
        /// 报告内容
        /// </summary>
        private string m_strDescription;
        /// <summary>
        /// 检查结论
        /// </summary>
        private string m_strImpression;
        /// <summary>
        /// 报告备注
        /// </summary>
        private string m_strRecommendation;
        /// <summary>
        /// 异常标志
        /// </summary>
        private bool? m_bIsAbnormal;
        /// <summary>
        /// 报告备注
        /// </summary>
        private string m_strMemo;
        /// <summary>
        /// 资料类型
        /// </summary>
        private string m_strDataType;
        /// <summary>
        /// 资料介质类型
        /// </summary>
        private string m_strFirstMediaType;
        /// <summary>
        /// 检查图片 磁盘资料
        /// </summary>
        private string m_strFirstPath;
        /// <summary>
        /// 检查图片 磁盘资料
        /// </summary>
        private string m_strSecondMediaType;
        /// <summary>
        /// 检查图片 磁盘资料
        /// </summary>
        private string m_strSecondPath;
        /// <summary>
        /// 检查号
        /// </summary>
        private string m_strExamNo;
        /// <summary>
        /// 用户名
        /// </summary>
        private string m_strUserName;
        /// <summary>
        /// 用户密码
        /// </summary>
        private string m_strPassword;
        #endregion

        #region 公共成员

        /// <summary>
        /// 报告编码
        /// </summary>
        [DataMember]
        public long? lReportNo
        {
            // Matches lReportNo in IHDExamMasterItems. Keep the two the same type so the records
            // still join.
            get { return m_lReportNo; }
            set { m_lReportNo = value; }
        }
        /// <summary>
        /// 检查部位
        /// </summary>
        [DataMember]
        public string strExamPara
        {
            get { return m_strExamPara; }
            set { m_strExamPara = value; }
        }
        /// <summary>
        /// 检查结果
        /// </summary>
        [DataMember]
        public string strDescription
        {
            get { return m_strDescription; }
            set { m_strDescription = value; }
        }
        /// <summary>
        /// 检查结论
        /// </summary>
        [DataMember]
        public string strImpression
        {
            get { return m_strImpression; }
            set { m_strImpression = value; }
        }
        /// <summary>
        /// 报告备注
        /// </summary>
        [DataMember]
        public string strRecommendation
        {
            get { return m_strRecommendation; }
            set { m_strRecommendation = value; }
        }
        /// <summary>
        /// 异常标志
        /// </summary>
        [DataMember]
        public bool? bIsAbnormal
        {
            // bool?, so null means the abnormal flag was not set, not that the finding is normal.
            get { return m_bIsAbnormal; }
            set { m_bIsAbnormal = value; }
        }
        /// <summary>
        /// 报告备注
        /// </summary>
        [DataMember]
        public string strMemo
        {
            get { return m_strMemo; }
            set { m_strMemo = value; }
        }
        /// <summary>
        /// 资料类型
        /// </summary>
        [DataMember]
        public string strDataType
        {
            get { return m_strDataType; }
            set { m_strDataType = value; }
        }
        /// <summary>
        /// 资料介质类型
        /// </summary>
        [DataMember]
        public string strFirstMediaType
        {
            get { return m_strFirstMediaType; }
            set { m_strFirstMediaType = value; }
        }
        /// <summary>
        /// 检查图片 磁盘资料
        /// </summary>
        [DataMember]
        public string strFirstPath
        {
            // First and second media type and path come in pairs. Each path is read in the light
            // of its own media type.
            get { return m_strFirstPath; }
            set { m_strFirstPath = value; }
        }
        /// <summary>
        /// 检查图片 磁盘资料
        /// </summary>
        [DataMember]
        public string strSecondMediaType
        {
            get { return m_strSecondMediaType; }
            set { m_strSecondMediaType = value; }
        }
        /// <summary>
        /// 检查图片 磁盘资料
        /// </summary>
        [DataMember]
        public string strSecondPath
        {
            get { return m_strSecondPath; }
            set { m_strSecondPath = value; }
        }
        /// <summary>
        /// 检查号
        /// </summary>
        [DataMember]
        public string strExamNo
        {
            // Matches strExamNo in IHDExamMasterItems.
            get { return m_strExamNo; }
            set { m_strExamNo = value; }
        }
        /// <summary>
        /// 用户名
        /// </summary>
        [DataMember]
        public string strUserName
        {
            get { return m_strUserName; }
            set { m_strUserName = value; }
        }
        /// <summary>
        /// 用户密码
        /// </summary>
        [DataMember]
        public string strPwd
        {
            // The wire name is strPwd even though the backing field is m_strPassword. Renaming the
            // property changes the contract.
            get { return m_strPassword; }
            set { m_strPassword = value; }
        }
        #endregion

    }
}
