/*
 * Groups a patient's exam data by exam: an exam number, an exam class and the list of exam
 * requests (IHDExamMasterItemExp) for that exam. IHDPatMedDataList carries several exams.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 患者医学数据
    /// </summary>
    [DataContract]
    public class IHDPatMedData : IHDBaseInfo
    {
        /// <summary>
        /// 检查号
        /// </summary>
        private string m_strExamNo;

        /// <summary>
        /// 检查号
        /// </summary>
        [DataMember]
        public string strExamNo
        {
            get { return m_strExamNo; }
            set { m_strExamNo = value; }
        }

        /// <summary>
        /// 检查类别
        /// </summary>
        private string m_strExamClass;

        /// <summary>
        /// 检查类别
        /// </summary>
        [DataMember]
        public string strExamClass
        {
            get { return m_strExamClass; }
            set { m_strExamClass = value; }
        }

        /// <summary>
        /// Initialized empty for new objects. After DataContractSerializer deserialization without
        /// this member it is null, because field initializers are not run.
        /// </summary>
        private IHDExamMasterItemExpList m_clsListExamMasterItemExp = new IHDExamMasterItemExpList();
        /// <summary>
        /// 检查计划申请单
        /// </summary>
        [DataMember]
        public IHDExamMasterItemExpList clsListExamMasterItemExp
        {
            get { return m_clsListExamMasterItemExp; }
            set { m_clsListExamMasterItemExp = value; }
        }

    }

    /// <summary>
    /// Adds no members; its CollectionDataContract attribute makes it serialize as a collection of
    /// IHDPatMedData.
    /// </summary>
    [CollectionDataContract]
    public class IHDPatMedDataList : IHDList<IHDPatMedData>
    {

    }

}
