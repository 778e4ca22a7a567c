/*
 * Collects patient basic-info query criteria: an InpNo string, a patient ID, a name, a list of sex
 * values and a birth-date range. Each is a pass-through property over its own field and all are
 * data members. The list field starts empty, and the two birth-date bounds are separate nullable
 * values.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace TALLEREN.DataModel
{
    [DataContract]
    public class  IHDPatBasicQry : IHDBaseInfo
    {
        /// <summary>
        /// The empty constructor leaves the strings null; only the sex list gets a value, from its
        /// field initializer.
        /// </summary>
        public IHDPatBasicQry() { }
        /// <summary>
        /// 医保号
        /// </summary>
        [DataMember]
        public string strInpNo
        {
            get { return m_strInpNo; }
            set { m_strInpNo = value; }
        }
        /// <summary>
        /// 住院号
        /// </summary>
        [DataMember]
        public string strPatientId
        {
            get { return m_strPatientId; }
            set { m_strPatientId = value; }
        }
        /// <summary>
        /// 病人姓名
        /// </summary>
        [DataMember]
        public string strName
        {
            get { return m_strName; }
            set { m_strName = value; }
        }
        /// <summary>
        /// 性别
        /// </summary>
        [DataMember]
        public List<string> strListSex
        {
            // The getter returns the list itself, so callers fill it in place; several values can
            // be held at once, for example two entries. The setter accepts null, and a
            // deserialized query whose message lacks this member also holds null, because field
            // initializers do not run then.
            get { return m_strListSex; }
            set { m_strListSex = value; }
        }

        /// <summary>
        /// 出生日期（起始日期）
        /// </summary>
        [DataMember]
        public DateTime? dtDateofBirthFrom
        {
            // The lower and upper birth-date bounds are independent nullable values, so either can
            // be set alone, and their order is left to the code that reads them.
            get { return m_dtDateofBirthFrom; }
            set { m_dtDateofBirthFrom = value; }
        }
        /// <summary>
        /// 出生日期（结束日期）
        /// </summary>
        [DataMember]
        public DateTime? dtDateofBirthTo
        {
            get { return m_dtDateofBirthTo; }
            set { m_dtDateofBirthTo = value; }
        }
       
       
        /// <summary>
        /// 医保号
        /// </summary>
        private string m_strInpNo;
        /// <summary>
        /// 住院号
        /// </summary>
        private string m_strPatientId;
        /// <summary>
        /// 病人姓名
        /// </summary>
        private string m_strName;
        /// <summary>
        /// 性别
        /// </summary>
        private List<String> m_strListSex=new List<string>();
        /// <summary>
        /// 出生日期（起始日期）
        /// </summary>
        private DateTime? m_dtDateofBirthFrom;
        /// <summary>
        /// 出生日期（结束日期）
        /// </summary>
        private DateTime? m_dtDateofBirthTo;
       
    }
}
