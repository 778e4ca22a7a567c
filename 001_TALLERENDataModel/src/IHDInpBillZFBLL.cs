/*
 * Holds two values as a data contract: dZFBL, a nullable double with no range check, and strSFYB,
 * a free string. No code here relates the two or limits dZFBL to any interval.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 　摘   要:实体类--住院自负比例大类
    /// </summary>
    [DataContract]
    public class IHDInpBillZFBLL : IHDBaseInfo
    {
        #region 私有成员
        private double? m_dZFBL;
        /// <summary>
        /// 自负比例
        /// </summary>
        [DataMember]
        public double? dZFBL
        {
            get
            {
                return m_dZFBL;
            }
            set
            {
                m_dZFBL = value;
            }
        }
        private string m_strSFYB;
        /// <summary>
        /// 是否医保
        /// </summary>
        [DataMember]
        public string strSFYB
        {
            get
            {
                return m_strSFYB;
            }
            set
            {
                m_strSFYB = value;
            }
        }
        #endregion
    }
}
