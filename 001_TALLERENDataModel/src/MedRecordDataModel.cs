/*
 * Defines two order-sheet image queries that share patient ID, visit ID and order-sheet type.
 * LANNEVELOrderSheetImageQry extends LANNEVELBaseInfo and narrows the request to one optional page
 * and line. LANNEVELOrderSheetImageDataQry stands alone and takes a list of page numbers instead,
 * created empty on construction.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace TALLEREN.DataModel
{
    // ************************************************************
    // **** 5. 查询病案记录表的实体类 
    // ************************************************************
    [DataContract]
    public class LANNEVELOrderSheetImageQry : LANNEVELBaseInfo
    {
        private string m_strPatientId;
        [DataMember]
        public string strPatientId { get { return m_strPatientId; } set { m_strPatientId = value; } }

        private int? m_nVisitID;
        [DataMember]
        public int? nVisitID { get { return m_nVisitID; } set { m_nVisitID = value; } }

        private LANNEVELEnumOrderSheetType? m_eOrderSheetType;
        [DataMember]
        public LANNEVELEnumOrderSheetType? eOrderSheetType { get { return m_eOrderSheetType; } set { m_eOrderSheetType = value; } }

        /// <summary>
        /// Page and line are separate nullables. For example, nPageNo 3 with nLineNo null carries
        /// only the page.
        /// </summary>
        private int? m_nPageNo;
        [DataMember]
        public int? nPageNo { get { return m_nPageNo; } set { m_nPageNo = value; } }

        private int? m_nLineNo;
        [DataMember]
        public int? nLineNo { get { return m_nLineNo; } set { m_nLineNo = value; } }
    }

    // ************************************************************
    // **** 1. 病案图片数据查询类 
    // ************************************************************
    [DataContract]
    public class LANNEVELOrderSheetImageDataQry
    {
        private string m_strPatientId;
        [DataMember]
        public string strPatientId { get { return m_strPatientId; } set { m_strPatientId = value; } }

        private int? m_nVisitID;
        [DataMember]
        public int? nVisitID { get { return m_nVisitID; } set { m_nVisitID = value; } }

        private LANNEVELEnumOrderSheetType? m_eOrderSheetType;
        [DataMember]
        public LANNEVELEnumOrderSheetType? eOrderSheetType { get { return m_eOrderSheetType; } set { m_eOrderSheetType = value; } }

        /// <summary>
        /// Plural counterpart of nPageNo above. For example, adding 1, 2 and 5 sends three page
        /// numbers in one request. This class does not derive from LANNEVELBaseInfo, so it carries
        /// none of that class's members.
        /// </summary>
        private List<int> m_nListPageNo = new List<int>();
        [DataMember]
        public List<int> nListPageNo { get { return m_nListPageNo; } set { m_nListPageNo = value; } }
    }
}
