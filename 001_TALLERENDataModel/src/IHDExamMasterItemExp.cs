/*
 * Describes one exam request: the patient's internal code, the exam item, the study class, the
 * DICOM modality and the exam time, plus a nested list of IHDExamMasterItemData entries.
 * IHDExamMasterItemExpList carries several requests, and IHDPatMedData holds one such list per
 * exam. All properties pass values straight to and from their private fields.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 检查申请单表
    /// </summary>
    [DataContract]
    public class IHDExamMasterItemExp : IHDBaseInfo
    {
        /// <summary>
        /// 患者内码
        /// </summary>
        private string m_strPatientLocalID;
        /// <summary>
        ///  患者内码
        /// </summary>
        [DataMember]
        public string strPatientLocalID
        {
            get { return m_strPatientLocalID; }
            set { m_strPatientLocalID = value; }
        }



        /// <summary>
        /// 检查项目
        /// </summary>
        private string m_strExamItem;
        /// <summary>
        ///  检查项目
        /// </summary>
        [DataMember]
        public string strExamItem
        {
            get { return m_strExamItem; }
            set { m_strExamItem = value; }
        }



        /// <summary>
        /// 检查类型ID
        /// </summary>
        private string m_strStudyClass;
        /// <summary>
        ///  检查类型ID
        /// </summary>
        [DataMember]
        public string strStudyClass
        {
            get { return m_strStudyClass; }
            set { m_strStudyClass = value; }
        }


        /// <summary>
        /// Dicom Modality
        /// </summary>
        private string m_strDicomModality;
        /// <summary>
        /// Dicom Modality
        /// </summary>
        [DataMember]
        public string strDicomModality
        {
            get { return m_strDicomModality; }
            set { m_strDicomModality = value; }
        }



        /// <summary>
        /// 检查时间
        /// </summary>
        private string m_strExamDateTime;
        /// <summary>
        /// 检查时间
        /// </summary>
        [DataMember]
        public string strExamDateTime
        {
            // The exam time is a string, so no date parsing or format check happens here; producer
            // and reader must agree on the text format.
            get { return m_strExamDateTime; }
            set { m_strExamDateTime = value; }
        }

        /// <summary>
        /// Starts as an empty list, so a new object can be filled without a null check.
        /// DataContractSerializer skips constructors and field initializers when deserializing, so
        /// if the payload omits this member the list is null afterwards; the setter also accepts
        /// null.
        /// </summary>
        private IHDExamMasterItemDataList m_clsListExamMasterItemData = new IHDExamMasterItemDataList();
        [DataMember]
        public IHDExamMasterItemDataList clsListExamMasterItemData
        {
            get { return m_clsListExamMasterItemData; }
            set { m_clsListExamMasterItemData = value; }
        }
    }

    /// <summary>
    /// Adds no members; its CollectionDataContract attribute makes it serialize as a collection of
    /// IHDExamMasterItemExp items.
    /// </summary>
    [CollectionDataContract]
    public class IHDExamMasterItemExpList : IHDList<IHDExamMasterItemExp>
    {

    }

}
