/*
 * Holds one rank dictionary row: a serial number, code, description, input code and a from/to time
 * pair, each a nullable or string property over a private field with no checks.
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
    public class IHDRankDict : IHDBaseInfo
    {
        public IHDRankDict()
        {
        }

        #region 字段名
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
        /// strRankCode and strRankDiscription are serialized under these exact spellings, so a
        /// client that matches members by name has to use them as written.
        /// </summary>
        private string m_strRankCode;
        /// <summary>
        /// 切口级别代码  VARCHAR 
        /// </summary>
        [DataMember]
        public string strRankCode
        {
            get { return m_strRankCode; }
            set { m_strRankCode = value; }

        }
        private string m_strRankDiscription;
        /// <summary>
        /// 切口级别名称  VARCHAR 
        /// </summary>
        [DataMember]
        public string strRankDiscription
        {
            get { return m_strRankDiscription; }
            set { m_strRankDiscription = value; }

        }
        private string m_strInputCode;
        /// <summary>
        /// 输入码  VARCHAR 
        /// </summary>
        [DataMember]
        public string strInputCode
        {
            get { return m_strInputCode; }
            set { m_strInputCode = value; }

        }
        /// <summary>
        /// dtTimeFrom and dtTimeTo are set independently, and either may be null. Nothing here
        /// compares them, so a caller testing whether a time falls in the range must handle a
        /// missing bound, or a From later than To, itself.
        /// </summary>
        private Nullable<DateTime> m_dtTimeFrom;
        /// <summary>
        /// 开始时间  DateTime 
        /// </summary>
        [DataMember]
        public Nullable<DateTime> dtTimeFrom
        {
            get { return m_dtTimeFrom; }
            set { m_dtTimeFrom = value; }

        }
        private Nullable<DateTime> m_dtTimeTo;
        /// <summary>
        /// 结束时间  DateTime 
        /// </summary>
        [DataMember]
        public Nullable<DateTime> dtTimeTo
        {
            get { return m_dtTimeTo; }
            set { m_dtTimeTo = value; }

        }
        #endregion

    }
}
