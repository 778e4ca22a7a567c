using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 检验数据查询数据模型
    /// </summary>
    [DataContract]
    public class IHDPatExamQry : IHDBaseInfo
    {
        /// <summary>
        /// Members with null values carry no value, but eQryType is always sent.
        /// </summary>
        public IHDPatExamQry() {
           
        }
        /// <summary>
        /// 住院号
        /// </summary>
        [DataMember]
        public string strPatID
        {
            get { return m_strPatID; }
            set { m_strPatID = value; }
        }
        /// <summary>
        /// 住院次数
        /// </summary>
        [DataMember]
        public int? nVisitID
        {
            get { return m_nVisitID; }
            set { m_nVisitID = value; }
        }
        /// <summary>
        /// 住院时间
        /// </summary>
        [DataMember]
        public DateTime? dtVisitDate
        {
            get { return m_dtVisitDate; }
            set { m_dtVisitDate = value; }
        }

        /// <summary>
        /// 查询类型
        /// </summary>
       [DataMember]
       public IHDEnumQryType eQryType
        {
            get { return m_eQryType; }
            set { m_eQryType = value; }
        }
       /// <summary>
       /// 活动次数
       /// </summary>
       [DataMember]
       public int? nVisitNo
       {
           get { return m_nVisitNo; }
           set { m_nVisitNo = value; }
       }
       /// <summary>
       /// 检验号
       /// </summary>
       [DataMember]
       public string strExamNo
       {
           get { return m_strExamNo; }
           set { m_strExamNo = value; }
       }
       /// <summary>
       /// 住院号
       /// </summary>
        private string m_strPatID;
        /// <summary>
        /// 住院次数
        /// </summary>
        private int? m_nVisitID;
        /// <summary>
        /// 住院时间
        /// </summary>
        private DateTime? m_dtVisitDate;
        /// <summary>
        /// 查询类型
        /// </summary>
        private IHDEnumQryType m_eQryType;
        /// <summary>
        /// 活动次数
        /// </summary>
        private int? m_nVisitNo;
        /// <summary>
        /// 检验号
        /// </summary>
        private string m_strExamNo;

    }
}
