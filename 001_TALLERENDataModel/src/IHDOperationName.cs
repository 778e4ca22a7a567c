/*
 * Holds one operation entry for a patient visit: operation name and code, scale and wound grade as
 * free text, plus patient, visit, operation and sequence numbers. All members are field-backed
 * data contract properties without logic. The numeric identifiers are int?, so a missing number
 * arrives as null rather than 0.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    //手术名称表
    [DataContract]
    public class IHDOperationName : IHDBaseInfo
    {

        private string m_strOperation;
        /// <summary>
        /// 手术名称
        /// </summary>
        [DataMember]
        public string strOperation
        {
            get { return m_strOperation; }
            set { m_strOperation = value; }
        }

        private string m_strOperationCode;
        /// <summary>
        /// 编码
        /// </summary>
        [DataMember]
        public string strOperationCode
        {
            get { return m_strOperationCode; }
            set { m_strOperationCode = value; }
        }

        /// <summary>
        /// The property keeps the spelling strOperatonScale, which is its serialized name; a
        /// payload using strOperationScale is ignored and leaves this null.
        /// </summary>
        private string m_strOperatonScale;
        /// <summary>
        /// 大手术，小手术，中手术等
        /// </summary>
        [DataMember]
        public string strOperatonScale
        {
            get { return m_strOperatonScale; }
            set { m_strOperatonScale = value; }
        }

        /// <summary>
        /// Stored as free text, not an enum, so any string is accepted and no grade list is
        /// enforced here.
        /// </summary>
        private string m_strWoundGrade;
        /// <summary>
        /// 伤口类型，清洁切口，感染切口，无菌切口等
        /// </summary>
        [DataMember]
        public string strWoundGrade
        {
            get { return m_strWoundGrade; }
            set { m_strWoundGrade = value; }
        }

        private string m_strPatientID;
        /// <summary>
        /// 病人标识
        /// </summary>
        [DataMember]
        public string strPatientID
        {
            get { return m_strPatientID; }
            set { m_strPatientID = value; }
        }

        private int? m_nVisitID;
        /// <summary>
        /// 就诊ID号
        /// </summary>
        [DataMember]
        public int? nVisitID
        {
            get { return m_nVisitID; }
            set { m_nVisitID = value; }
        }

        /// <summary>
        /// nOperID and nOperationNo are separate fields, and nothing here derives one from the
        /// other.
        /// </summary>
        private int? m_nOperID;
        /// <summary>
        /// 手术Id
        /// </summary>
        [DataMember]
        public int? nOperID
        {
            get { return m_nOperID; }
            set { m_nOperID = value; }
        }

        private int? m_nOperationNo;
        /// <summary>
        /// 手术次数
        /// </summary>
        [DataMember]
        public int? nOperationNo
        {
            get { return m_nOperationNo; }
            set { m_nOperationNo = value; }
        }
        

    }
}
