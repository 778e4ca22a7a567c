/*
 * Holds one fee-classification change record for data contract serialization. Each value lives in
 * a private field exposed only through a [DataMember] property, and null means the value was not
 * supplied. Members are written under their exact property names, after any inherited ones and in
 * alphabetical order, so eChangeType precedes lSerialNo, and renaming a property changes the data
 * format.
 */
using System;
using System_ = System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
namespace TALLEREN.DataModel
{
    [DataContract()]
    public class IHDBillItemClassChangeInfo : IHDBaseInfo
    {
        private Nullable<long> m_lSerialNo;
        /// <summary>
        /// 该变更记录序列号
        /// </summary>
        [DataMember()]
        public Nullable<long> lSerialNo { get { return m_lSerialNo; } set { m_lSerialNo = value; } }
        private Nullable<IHDEnumMasterFilesChangeType> m_eChangeType;
        /// <summary>
        /// 变更类型
        /// </summary>
        [DataMember()]
        public Nullable<IHDEnumMasterFilesChangeType> eChangeType { get { return m_eChangeType; } set { m_eChangeType = value; } }
        /// <summary>
        /// An int, unlike the long lSerialNo, so an original serial number above int.MaxValue
        /// cannot be carried here.
        /// </summary>
        private Nullable<int> m_nRefSerialNO;
        /// <summary>
        /// 变更时费用分类的原序列号
        /// </summary>
        [DataMember()]
        public Nullable<int> nRefSerialNO { get { return m_nRefSerialNO; } set { m_nRefSerialNO = value; } }
        private string m_strClassCode;
        /// <summary>
        /// 费用分类代码
        /// </summary>
        [DataMember()]
        public string strClassCode { get { return m_strClassCode; } set { m_strClassCode = value; } }
        private string m_strClassName;
        /// <summary>
        /// 费用分类名称
        /// </summary>
        [DataMember()]
        public string strClassName { get { return m_strClassName; } set { m_strClassName = value; } }
        private string m_strInputCode;
        /// <summary>
        /// 默认输入编码
        /// </summary>
        [DataMember()]
        public string strInputCode { get { return m_strInputCode; } set { m_strInputCode = value; } }
    }
}
