/*
 * Describes one nursing or meal entry for a patient: order text, bed number and label, patient
 * name and nursing class. Properties pass values straight through, and IHDNurseMealList carries
 * several entries.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [DataContract]
    public class IHDNurseMeal : IHDBaseInfo
    {
        private string m_OrderText;
        /// <summary>
        /// 命令摘要
        /// </summary>
        [DataMember]
        public string strOrderText
        {
            get { return m_OrderText; }
            set { m_OrderText = value; }
        }

        /// <summary>
        /// Nullable numeric bed number kept beside the text label strBedLabel; the two are set
        /// independently.
        /// </summary>
        private int? m_BedNo;

        /// <summary>
        /// 床位号
        /// </summary>
        [DataMember]
        public int? nBedNo
        {
            get { return m_BedNo; }
            set { m_BedNo = value; }
        }

        private string m_Name;
        /// <summary>
        /// 患者姓名
        /// </summary>
        [DataMember]
        public string strName
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        /// <summary>
        /// Nullable, so a record without a nursing class serializes as null instead of the enum's
        /// zero value.
        /// </summary>
        private IHDEnumNursingClass? m_eNursingClass;
        /// <summary>
        /// 护理级别
        /// </summary>
        [DataMember]
        public IHDEnumNursingClass? eNursingClass
        {
            get { return m_eNursingClass; }
            set { m_eNursingClass = value; }
        }

        private string m_BedLabel;

        /// <summary>
        /// 床号 床号(第二位)
        /// </summary>
        [DataMember]
        public string strBedLabel
        {
            get { return m_BedLabel; }
            set { m_BedLabel = value; }
        }

    }
}
