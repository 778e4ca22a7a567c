/*
 * Describes one image page of a nursing record for data-contract serialization: the patient and
 * visit, page and line numbers, start page and line, record type, a date, a serial number and a
 * description. The private fields are declared first and the DataMember properties follow, each a
 * direct get/set with no checks. All numeric, date and enum fields are Nullable, so unset values
 * stay null instead of 0 or a default enum member.
 */
using System;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 护理记录单图像页
    /// </summary>
    [DataContract]
    public class IHDNurseRecordImageSheet : IHDBaseInfo
    {

        /// <summary>
        /// 病人唯一标识
        /// </summary>
        private string m_strPatientId;
        /// <summary>
        /// 一次就诊号
        /// </summary>
        private Nullable<Int32> m_nVisitId;
        /// <summary>
        /// 记录单的图片行数
        /// </summary>
        private Nullable<Int32> m_nLineNo;
        /// <summary>
        /// 记录单的图片页数
        /// </summary>
        private Nullable<Int32> m_nPageNo;

        /// <summary>
        /// Nullable enum, so null means no type was set, which is different from the enum's default
        /// member; an integer cast to the enum is stored unchanged even if it matches no named
        /// member.
        /// </summary>
        private Nullable<IHDEnumNurseRecordType> m_eNurseRecordType;

        /// <summary>
        ///时间
        /// </summary>
        private Nullable<DateTime> m_dtDate;
        /// <summary>
        /// 序号
        /// </summary>
        private Nullable<Int32> m_nSerialNo;

        /// <summary>
        /// 起始页次
        /// </summary>
        private Nullable<Int32> m_nStartPageNo;

        /// <summary>
        /// 起始行次
        /// </summary>
        private Nullable<Int32> m_nStartLineNo;

        /// <summary>
        ///描述

        /// </summary>
        private string m_strDescription;



        /// <summary>
        /// The DataMember attributes sit on the properties, not the fields, so the serialized names
        /// are the property names such as strPatientId rather than the m_ field names.
        /// </summary>
        [DataMember]
        public string strPatientId
        {
            get
            {
                return m_strPatientId;
            }
            set
            {
                m_strPatientId = value;
            }
        }

        [DataMember]
        public Nullable<Int32> nVisitId
        {
            get
            {
                return m_nVisitId;
            }
            set
            {
                m_nVisitId = value;
            }
        }

        /// <summary>
        /// nLineNo and nPageNo are independent of nStartLineNo and nStartPageNo; no setter computes
        /// one from another or checks that a start is not beyond the current value.
        /// </summary>
        [DataMember]
        public Nullable<Int32> nLineNo
        {
            get
            {
                return m_nLineNo;
            }
            set
            {
                m_nLineNo = value;
            }
        }

        [DataMember]
        public Nullable<Int32> nPageNo
        {
            get
            {
                return m_nPageNo;
            }
            set
            {
                m_nPageNo = value;
            }
        }

        [DataMember]
        public Nullable<IHDEnumNurseRecordType> eNurseRecordType
        {
            get
            {
                return m_eNurseRecordType;
            }
            set
            {
                m_eNurseRecordType = value;
            }
        }


        /// <summary>
        /// Holds a full DateTime, and the setter keeps the time part as given; whether only the
        /// date part counts is left to callers.
        /// </summary>
        [DataMember]
        public Nullable<DateTime> dtDate
        {
            get
            {
                return m_dtDate;
            }
            set
            {
                m_dtDate = value;
            }
        }

        [DataMember]
        public Nullable<Int32> nSerialNo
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


        [DataMember]
        public Nullable<Int32> nStartPageNo
        {
            get
            {
                return m_nStartPageNo;
            }
            set
            {
                m_nStartPageNo = value;
            }
        }

        [DataMember]
        public Nullable<Int32> nStartLineNo
        {
            get
            {
                return m_nStartLineNo;
            }
            set
            {
                m_nStartLineNo = value;
            }
        }


        /// <summary>
        /// Free text with no length or null check.
        /// </summary>
        [DataMember]
        public string strDescription
        {
            get
            {
                return m_strDescription;
            }
            set
            {
                m_strDescription = value;
            }
        }
    }
}
