/*
 * Extends LANNEVELBaseInfo with a group class string, a group code list and a title string, each
 * serialized under its property name.
 */
using System.Runtime.Serialization;


namespace TALLEREN.DataModel
{
    // ************************************************************
    // **** 1. 员工信息查询实体类 
    // ************************************************************
    [DataContract]
    public class LANNEVELStaffQryInfo : LANNEVELBaseInfo
    {
        private string m_strGroupClass;
        /// <summary>
        /// Initialized to an empty LANNEVELStrGroupCodeList at construction, so strListGroupCode
        /// reads non-null on a new instance until something assigns null.
        /// </summary>
        private LANNEVELStrGroupCodeList m_strListGroupCode = new LANNEVELStrGroupCodeList();
        private string m_strTitle;

        [DataMember]
        public string strGroupClass { get { return m_strGroupClass; } set { m_strGroupClass = value; } }

        [DataMember]
        public LANNEVELStrGroupCodeList strListGroupCode { get { return m_strListGroupCode; } set { m_strListGroupCode = value; } }

        [DataMember]
        public string strTitle { get { return m_strTitle; } set { m_strTitle = value; } }
    }
}
