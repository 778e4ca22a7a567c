/*
 * Describes an order sheet image record for a patient: patient ID, visit, sheet type, order and
 * sub-order numbers, page and line positions, and a note, with a list type to hold several per
 * patient. Every property passes straight through to a private field. Numeric and enum members are
 * nullable, so an unset value is null rather than zero. There is no logic here, so validation and
 * the meaning of the positions are left to the code that fills and reads these records.
 */
using System;
using System.Runtime.Serialization;
using EMREnums;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 医嘱申请单数据体 IHDOrderSheetImage
    /// </summary>
    [DataContractAttribute]
    public class IHDOrderSheetImage : IHDBaseInfo
    {

        /// <summary>
        /// The casing here is strPatientId, while other types use strPatientID. Since the property
        /// name is the serialized element name, the two do not map to each other automatically.
        /// </summary>
        private string m_strPatientId;

        /// <summary>
        /// N 病人ID 
        /// </summary> 
        [DataMemberAttribute]
        public string strPatientId
        {
            get { return m_strPatientId; }
            set { m_strPatientId = value; }
        }

        private Nullable<int> m_nVisitID;

        /// <summary>
        /// N 就诊ID 
        /// </summary> 
        [DataMemberAttribute]
        public Nullable<int> nVisitID
        {
            get { return m_nVisitID; }
            set { m_nVisitID = value; }
        }
        /// <summary>
        /// Nullable, so a record with no sheet type chosen serializes that member as nil instead of
        /// the enum's zero member.
        /// </summary>
        private Nullable<IHDEnumOrderSheetType> m_eOrderSheetType;

        /// <summary>
        /// N 单据类型 
        /// </summary> 
        [DataMemberAttribute]
        public Nullable<IHDEnumOrderSheetType> eOrderSheetType
        {
            get { return m_eOrderSheetType; }
            set { m_eOrderSheetType = value; }
        }
        /// <summary>
        /// nPageNo/nLineNo and nStartPageNO/nStartLineNO are two separate pairs, each serialized
        /// under its own name. The setters do not copy one pair into the other, so a reader must
        /// use whichever pair the writer filled.
        /// </summary>
        private Nullable<int> m_nPageNo;

        /// <summary>
        /// N 起始打印页码
        /// </summary> 
        [DataMemberAttribute]
        public Nullable<int> nPageNo
        {
            get { return m_nPageNo; }
            set { m_nPageNo = value; }
        }
        private Nullable<int> m_nLineNo;

        /// <summary>
        /// N 起始打印行号
        /// </summary> 
        [DataMemberAttribute]
        public Nullable<int> nLineNo
        {
            get { return m_nLineNo; }
            set { m_nLineNo = value; }
        }
        /// <summary>
        /// The order number and sub-order number link this sheet to one order line. Both are
        /// nullable, so a sheet can be stored without them.
        /// </summary>
        private Nullable<int> m_nOrderNo;

        /// <summary>
        /// N 医嘱号
        /// </summary> 
        [DataMemberAttribute]
        public Nullable<int> nOrderNo
        {
            get { return m_nOrderNo; }
            set { m_nOrderNo = value; }
        }
        private Nullable<int> m_nOrderSubNo;

        /// <summary>
        /// N 子医嘱号
        /// </summary> 
        [DataMemberAttribute]
        public Nullable<int> nOrderSubNo
        {
            get { return m_nOrderSubNo; }
            set { m_nOrderSubNo = value; }
        }
        private Nullable<int> m_nStartPageNO;

        /// <summary>
        /// N 起始打印页码
        /// </summary> 
        [DataMemberAttribute]
        public Nullable<int> nStartPageNO
        {
            get { return m_nStartPageNO; }
            set { m_nStartPageNO = value; }
        }
        private Nullable<int> m_nStartLineNO;

        /// <summary>
        /// N 起始打印行号
        /// </summary> 
        [DataMemberAttribute]
        public Nullable<int> nStartLineNO
        {
            get { return m_nStartLineNO; }
            set { m_nStartLineNO = value; }
        }
        private string m_strDescription;

        /// <summary>
        /// N 备注
        /// </summary> 
        [DataMemberAttribute]
        public string strDescription
        {
            get { return m_strDescription; }
            set { m_strDescription = value; }
        }

    }

    /// <summary>
    /// 一个病人可有多个医嘱申请单数据体 IHDOrderSheetImageList
    /// </summary>
    [CollectionDataContractAttribute]
    public class IHDOrderSheetImageList : IHDList<IHDOrderSheetImage>
    {

    }
}
