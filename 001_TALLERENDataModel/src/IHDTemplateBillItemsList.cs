/*
 * Defines one line of a bill template and a list type for holding the lines. Each line carries the
 * template ID it belongs to, a line number, item class, code, name, spec, units, a default
 * performing department and a unit price. All of these are DataMember properties with no
 * validation. IHDTemplateBillMaster keeps a list of these lines.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// The CollectionDataContract attribute makes this type serialize as a sequence of
    /// IHDTemplateBillItems elements. The type declares nothing else.
    /// </summary>
    [CollectionDataContract]
    public class IHDTemplateBillItemsList:IHDList<IHDTemplateBillItems>
    {
    }

    [DataContract]
    public class IHDTemplateBillItems : IHDBaseInfo
    {
        /// <summary>
        /// 编码
        /// </summary>
        private string m_strTemplateBillId;
        [DataMember]
        public string strTemplateBillId
        {
            get { return m_strTemplateBillId; }
            set { m_strTemplateBillId = value; }
        }

        /// <summary>
        /// 序号
        /// </summary>
        private int? m_nItemNo;
        /// <summary>
        /// A nullable line number. Nothing here keeps line numbers unique or contiguous within one
        /// template.
        /// </summary>
        [DataMember]
        public int? nItemNo
        {
            get { return m_nItemNo; }
            set { m_nItemNo = value; }
        }

        /// <summary>
        /// 类型
        /// </summary>
        private string m_strItemClass;
        [DataMember]
        public string strItemClass
        {
            get { return m_strItemClass; }
            set { m_strItemClass = value; }
        }

        /// <summary>
        /// 项目编码
        /// </summary>
        private string m_strItemCode;
        [DataMember]
        public string strItemCode
        {
            get { return m_strItemCode; }
            set { m_strItemCode = value; }
        }

        /// <summary>
        /// 项目名称
        /// </summary>
        private string m_strItemName;
        [DataMember]
        public string strItemName
        {
            get { return m_strItemName; }
            set { m_strItemName = value; }
        }

        /// <summary>
        /// 规格
        /// </summary>
        private string m_strItemSpec;
        [DataMember]
        public string strItemSpec
        {
            get { return m_strItemSpec; }
            set { m_strItemSpec = value; }
        }

        /// <summary>
        /// 单位
        /// </summary>
        private string m_strUnits;
        [DataMember]
        public string strUnits
        {
            get { return m_strUnits; }
            set { m_strUnits = value; }
        }

        /// <summary>
        /// 默认独立执行科室
        /// </summary>
        private string m_strPerformBy;
        [DataMember]
        public string strPerformBy
        {
            get { return m_strPerformBy; }
            set { m_strPerformBy = value; }
        }

        /// <summary>
        /// 单价
        /// </summary>
        private double? m_nAmount;
        /// <summary>
        /// A nullable double, so a fractional price such as 12.5 is kept as given. The line has no
        /// quantity member, so any line total must be worked out by the caller.
        /// </summary>
        [DataMember]
        public double? nAmount
        {
            get { return m_nAmount; }
            set { m_nAmount = value; }
        }

    }
}
