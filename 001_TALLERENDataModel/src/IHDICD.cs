/*
 * Carries one diagnosis mapping between an old and a new code set as a data contract; each side
 * has a code, an input code and a name. A collection contract holds lists of these mappings. The
 * six members are plain pass-throughs, with no check that the two sides belong together.
 */
namespace TALLEREN.DataModel
{
    /// <summary>
    /// 返回新旧ICD医嘱诊断类
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class IHDICD:IHDBaseInfo
    {

        #region field
        /// <summary>
        /// The old input code is exposed through the property strIOldnputCode, and that spelling is
        /// also its serialized name, so clients must match it exactly.
        /// </summary>
        private string m_strNewInputCode;
        private string m_strOldInputCode;
        private string m_strOldDiagnosisName;
        private string m_strNewDiagnosisName;
        /// <summary>
        /// New and old codes are stored independently; setting one never changes the other.
        /// </summary>
        private string m_strNewCode;
        private string m_strOldCode;
        #endregion

        #region properties
        /// <summary>
        /// 新输入码
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string strNewInputCode
        {
            get { return m_strNewInputCode; }
            set { m_strNewInputCode = value; }
        }

        /// <summary>
        /// 旧输入码
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string strIOldnputCode
        {
            get { return m_strOldInputCode; }
            set { m_strOldInputCode = value; }
        }

        /// <summary>
        /// 旧的诊断医嘱名称
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string strOldDiagnosisName
        {
            get { return m_strOldDiagnosisName; }
            set { m_strOldDiagnosisName = value; }
        }

        /// <summary>
        /// 新的诊断医嘱名称
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string strNewDiagnosisName
        {
            get { return m_strNewDiagnosisName; }
            set { m_strNewDiagnosisName = value; }
        }

        /// <summary>
        /// 新编码
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string strNewCode
        {
            get { return m_strNewCode; }
            set { m_strNewCode = value; }
        }

        /// <summary>
        /// 旧编码     
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string strOldCode
        {
            get { return m_strOldCode; }
            set { m_strOldCode = value; }
        }
        #endregion
    }

    /// <summary>
    /// Adds no members; it lets a list of these mappings be sent as a collection contract.
    /// </summary>
    [System.Runtime.Serialization.CollectionDataContractAttribute]
    public class IHDICDList : IHDList<IHDICD> { }
}
