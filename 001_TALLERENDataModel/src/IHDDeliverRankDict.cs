/*
 * Holds one row of a rank dictionary as a data-contract object: a serial number, a priority, a
 * code, a name and an input code, each a plain get/set property over a private field with no
 * checks.
 */
using System;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 切口级别
    /// </summary>
    [DataContract]
    public class IHDDeliverRankDict : IHDBaseInfo
    {
        /// <summary>
        /// Empty constructor, so every field starts as null and each property reads null until it
        /// is set.
        /// </summary>
        public IHDDeliverRankDict()
        {
        }

        #region 字段名
        /// <summary>
        /// Each DataMember property is serialized under its own property name, so renaming one
        /// changes the contract seen by the other side.
        /// </summary>
        private Nullable<Int32> m_nSerialNo;
        /// <summary>
        /// 序号  int 
        /// </summary>
        [DataMember]
        public Nullable<Int32> nSerialNo
        {
            get { return m_nSerialNo; }
            set { m_nSerialNo = value; }

        }
        /// <summary>
        /// Nullable, so an unset priority stays null instead of defaulting to 0; nothing in this
        /// class orders or compares records by it.
        /// </summary>
        private Nullable<Int32> m_nPriority;
        /// <summary>
        /// 切口优先级  int 
        /// </summary>
        [DataMember]
        public Nullable<Int32> nPriority
        {
            get { return m_nPriority; }
            set { m_nPriority = value; }

        }
        private String m_strDeliverRankCode;
        /// <summary>
        /// 切口级别代码  VARCHAR 
        /// </summary>
        [DataMember]
        public String strDeliverRankCode
        {
            get { return m_strDeliverRankCode; }
            set { m_strDeliverRankCode = value; }

        }
        private String m_strDeliverRankName;
        /// <summary>
        /// 切口级别名称  VARCHAR 
        /// </summary>
        [DataMember]
        public String strDeliverRankName
        {
            get { return m_strDeliverRankName; }
            set { m_strDeliverRankName = value; }

        }
        private String m_strInputCode;
        /// <summary>
        /// 输入码 VARCHAR 
        /// </summary>
        [DataMember]
        public String strInputCode
        {
            get { return m_strInputCode; }
            set { m_strInputCode = value; }

        }
        #endregion

    }
}
