/*
 * Serializable record of exam-assistance hints (exam class, subclass, reminder text and related
 * lab-test category), with a collection type for lists of them. The properties are plain
 * pass-throughs with no checks.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 智能辅助检验数据模型
    /// </summary>
    [DataContract]
    public class IHDExamApplyAssist : IHDBaseInfo
    {
        /// <summary>
        /// Declared long? rather than long, so a record that has not yet been given a serial number
        /// keeps null instead of looking like number 0.
        /// </summary>
        long? m_lSerialNo;
        string m_strExamClass;
        string m_strExamSubClass;
        string m_strExamRemind;
        string m_strRelevantLabTest;

        /// <summary>
        /// 记录编号
        /// </summary>
        [DataMember]
        public long? lSerialNo { get { return m_lSerialNo; } set { m_lSerialNo = value; } }

        /// <summary>
        /// 检验大类
        /// </summary>
        [DataMember]
        public string strExamClass { get { return m_strExamClass; } set { m_strExamClass = value; } }

        /// <summary>
        /// 检验小类
        /// </summary>
        [DataMember]
        public string strExamSubClass { get { return m_strExamSubClass; } set { m_strExamSubClass = value; } }

        /// <summary>
        /// 检验提醒
        /// </summary>
        [DataMember]
        public string strExamRemind { get { return m_strExamRemind; } set { m_strExamRemind = value; } }

        /// <summary>
        /// 相关检验分类
        /// </summary>
        [DataMember]
        public string strRelevantLabTest { get { return m_strRelevantLabTest; } set { m_strRelevantLabTest = value; } }
    }

    /// <summary>
    /// Collection contract so a list of these hints can be sent as one serialized sequence.
    /// </summary>
    [CollectionDataContract]
    public class IHDExamApplyAssistList : IHDList<IHDExamApplyAssist> { }
}
