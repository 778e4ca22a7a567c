/*
 * Carries one lab sheet subcategory as a data contract: its ID, its title and the name of its
 * parent class. All three are strings passed through [DataMember] properties with no checks.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 化验项目小类名称对象
    /// </summary>
    [DataContract]
    public class LANNEVELLabSheet : LANNEVELBaseInfo
    {
        #region 自定义私有成员变量

        /// <summary>
        /// The ID is a string rather than a number, so leading zeros and non-digit characters
        /// survive serialization.
        /// </summary>
        private string m_strLabSheetID;
        private string m_strSheetTitle;
        private string m_strClassName;

        #endregion


        #region 自定义属性

        /// <summary>
        /// 小类编号
        /// </summary>
        [DataMember]
        public string strLabSheetID { get { return m_strLabSheetID; } set { m_strLabSheetID = value; } }
        /// <summary>
        /// 小类标题
        /// </summary>
        [DataMember]
        public string strSheetTitle { get { return m_strSheetTitle; } set { m_strSheetTitle = value; } }
        /// <summary>
        /// 大类名称
        /// </summary>
        [DataMember]
        public string strClassName { get { return m_strClassName; } set { m_strClassName = value; } }

        #endregion
    }
}
