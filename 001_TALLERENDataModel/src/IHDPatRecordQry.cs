/*
 * Collects the criteria for a patient-record search: patient ID, a list of diagnosis codes, an
 * operation code, the doctor in charge, the discharge department, a list of sex values, a
 * discharge-age range, admission and discharge date ranges, and an InpNo string. Each member is a
 * property over its own private field and is serialized as a data member. Both lists start empty,
 * and every range bound is a separate nullable value, so a query can set any subset of bounds.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [DataContract]
    public class IHDPatRecordQry : IHDBaseInfo
    {
        /// <summary>
        /// DataContractSerializer does not call this constructor, and field initializers are
        /// skipped when an object is deserialized, so the two lists are empty only on objects
        /// created in code.
        /// </summary>
        public IHDPatRecordQry() { }
        /// <summary>
        /// 住院号
        /// </summary>
        [DataMember]
        public string strPatientID
        {
            // The patient ID string is stored exactly as given, with no trimming or format check.
            get { return m_strPatientID; }
            set { m_strPatientID = value; }
        }
        /// <summary>
        /// 诊断编码
        /// </summary>
        [DataMember]
        public List<String> strListDiagnosisCode
        {
            // The getter returns the stored list, so callers add several codes to the same query;
            // the setter accepts any list, including null.
            get { return m_strListDiagnosisCode; }
            set { m_strListDiagnosisCode = value; }
        }
        /// <summary>
        /// 手术编码
        /// </summary>
        [DataMember]
        public string strOperationCode
        {
            // The operation code is a single string, unlike the diagnosis codes above, so only one
            // value can be given.
            get { return m_strOperationCode; }
            set { m_strOperationCode = value; }
        }
        /// <summary>
        /// 主管医生
        /// </summary>
        [DataMember]
        public string strDoctorInCharge
        {
            get { return m_strDoctorInCharge; }
            set { m_strDoctorInCharge = value; }
        }

        /// <summary>
        /// 出院科室
        /// </summary>
        [DataMember]
        public string strDeptDischargeFrom
        {
            get { return m_strDeptDischargeFrom; }
            set { m_strDeptDischargeFrom = value; }
        }
        /// <summary>
        /// 性别
        /// </summary>
        [DataMember]
        public List<String> strListSex
        {
            // The sex criteria are also a list returned by reference, so they can be filled in
            // place the same way.
            get { return m_strListSex; }
            set { m_strListSex = value; }
        }
        /// <summary>
        /// 出院年龄开始
        /// </summary>
        [DataMember]
        public int? nDischargeAgeStart
        {
            // The age bounds are nullable ints set independently; for example, setting 18 here and
            // leaving the end null fills only the lower bound, and nothing here checks that start
            // is not above end.
            get { return m_nDischargeAgeStart; }
            set { m_nDischargeAgeStart = value; }
        }
        /// <summary>
        /// 出院年龄结束
        /// </summary>
        [DataMember]
        public int? nDischargeAgeEnd
        {
            get { return m_nDischargeAgeEnd; }
            set { m_nDischargeAgeEnd = value; }
        }


        /// <summary>
        /// 入院开始时间
        /// </summary>
        [DataMember]
        public DateTime? dtAdmissionDateTimeFrom
        {
            // The admission bounds are independent nullable DateTimes; either can be null on its
            // own.
            get { return m_dtAdmissionDateTimeFrom; }
            set { m_dtAdmissionDateTimeFrom = value; }
        }

        /// <summary>
        /// 入院结束时间
        /// </summary>
        [DataMember]
        public DateTime? dtAdmissionDateTimeTo
        {
            get { return m_dtAdmissionDateTimeTo; }
            set { m_dtAdmissionDateTimeTo = value; }
        }


        /// <summary>
        /// 出院开始时间
        /// </summary>
        [DataMember]
        public DateTime? dtDischargeDateTimeFrom
        {
            // The discharge bounds follow the same pattern as the admission bounds and are stored
            // apart from them.
            get { return m_dtDischargeDateTimeFrom; }
            set { m_dtDischargeDateTimeFrom = value; }
        }

        /// <summary>
        /// 出院结束时间
        /// </summary>
        [DataMember]
        public DateTime? dtDischargeDateTimeTo
        {
            get { return m_dtDischargeDateTimeTo; }
            set { m_dtDischargeDateTimeTo = value; }
        }



        /// <summary>
        /// 医保编号
        /// </summary>
        [DataMember]
        public string strInpNo
        {
            // Stored and serialized as a plain string with no format check.
            get { return m_strInpNo; }
            set { m_strInpNo = value; }
        }
        /// <summary>
        /// 住院号
        /// </summary>
        private string m_strPatientID;
        /// <summary>
        /// 诊断编码
        /// </summary>
        private List<String> m_strListDiagnosisCode=new List<string>();
        /// <summary>
        /// 手术编码
        /// </summary>
        private string m_strOperationCode;
        /// <summary>
        /// 主管医生
        /// </summary>
        private string m_strDoctorInCharge;
        /// <summary>
        /// 出院科室
        /// </summary>
        private string m_strDeptDischargeFrom;
        /// <summary>
        /// 性别
        /// </summary>
        private List<String> m_strListSex=new List<string>();
        /// <summary>
        /// 出院年龄开始
        /// </summary>
        private int? m_nDischargeAgeStart;
        /// <summary>
        /// 出院年龄结束
        /// </summary>
        private int? m_nDischargeAgeEnd;
        /// <summary>
        /// 入院开始时间
        /// </summary>
        private DateTime? m_dtAdmissionDateTimeFrom;
        /// <summary>
        /// 入院结束时间
        /// </summary>
        private DateTime? m_dtAdmissionDateTimeTo;
        /// <summary>
        /// 出院开始时间
        /// </summary>
        private DateTime? m_dtDischargeDateTimeFrom;
        /// <summary>
        /// 出院结束时间
        /// </summary>
        private DateTime? m_dtDischargeDateTimeTo;
        /// <summary>
        /// 医保编号
        /// </summary>
        private string m_strInpNo;
    }
}
