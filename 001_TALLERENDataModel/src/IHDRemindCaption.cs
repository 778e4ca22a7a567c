///代办事务对象、代办名称队列
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// Pairs a caption text and a colour value with the patient and visit they belong to. The
    /// colour is a string, so its format is not checked here.
    /// </summary>
    [DataContract]
    public class IHDRemindCaption : IHDBaseInfo
    {
        private string m_strPatientID;
        [DataMember]
        public string strPatientID
        {
            get { return m_strPatientID; }
            set { m_strPatientID = value; }
        }

        private int? m_nVisitID;
        [DataMember]
        public int? nVisitID
        {
            get { return m_nVisitID; }
            set { m_nVisitID = value; }
        }

        private string m_strRemindCaption;
        [DataMember]
        public string strRemindCaption
        {
            get { return m_strRemindCaption; }
            set { m_strRemindCaption = value; }
        }

        private string m_strRemindCaptionColor;
        [DataMember]
        public string strRemindCaptionColor
        {
            get { return m_strRemindCaptionColor; }
            set { m_strRemindCaptionColor = value; }
        }
    }

    [CollectionDataContract]
    public class IHDRemindCaptionList : IHDList<IHDRemindCaption>
    {
        /// <summary>
        /// IHDPatMrInfo holds two lists of this type. The parameterless constructor lets the
        /// serializer create the list before adding items, and it does nothing beyond calling the
        /// base constructor.
        /// </summary>
        public IHDRemindCaptionList()
            : base()
        {

        }
    }
}
