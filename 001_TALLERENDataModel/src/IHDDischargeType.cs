/*
 * Describes one discharge-type entry as a data contract: a serial number, a single-character type
 * code, a display name and an input code. Each property is a plain get/set with no checks, and
 * IHDDischargeTypeList carries many entries.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 出院类型表
    /// </summary>
    [DataContract]
    public class IHDDischargeType : IHDBaseInfo
    {
        #region 私有成员
        private int? m_nSerialNo;
        /// <summary>
        /// 记录编号
        /// </summary>
        [DataMember]
        public int? nSerialNo
        {
            get
            {
                return m_nSerialNo;
            }
            set
            {
                m_nSerialNo = value;
            }
        }
        /// <summary>
        /// A nullable char holds exactly one character, so a longer code cannot be stored here;
        /// null means no code was given.
        /// </summary>
        private char? m_chDischargeTypeCode;
        /// <summary>
        /// 出院类型编号
        /// </summary>
        [DataMember]
        public char? chDischargeTypeCode
        {
            get
            {
                return m_chDischargeTypeCode;
            }
            set
            {
                m_chDischargeTypeCode = value;
            }
        }
        private string m_strDischargeTypeName;
        /// <summary>
        /// 出院类型名称
        /// </summary>
        [DataMember]
        public string strDischargeTypeName
        {
            get
            {
                return m_strDischargeTypeName;
            }
            set
            {
                m_strDischargeTypeName = value;
            }
        }
        private string m_strInputCode;/// <summary>
        /// 输入码
        /// </summary>
        [DataMember]
        public string strInputCode
        {
            get
            {
                return m_strInputCode;
            }
            set
            {
                m_strInputCode = value;
            }
        }
        #endregion
    }
}
