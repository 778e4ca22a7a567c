/*
 * Holds one flat record of patient, admission, ward, doctor, diagnosis, condition and free-text
 * fields, plus a collection type that carries many such records through the data contract
 * serializer. Every property is a plain get/set over a private field with no checks, so any mix of
 * nulls and values is accepted and callers decide what is filled. No [DataMember] sets a Name, so
 * each wire name is the property name itself. Renaming a property breaks exchange with any peer
 * that uses the old name.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// No [DataMember] here sets an Order, so the serializer writes these members in alphabetical
    /// order; moving declarations around does not change the output.
    /// </summary>
    [DataContract]
    public class IHDMedicalWordRec:IHDBaseInfo
    {
        /// <summary>
        /// No check ties strPatientID and nVisitID together, so a record with one set and the other
        /// null is serialized as is.
        /// </summary>
        private string  m_strPatientID;
        [DataMember]
        public string strPatientID { get { return m_strPatientID; } set { m_strPatientID = value; } }

        private int?  m_nVisitID;
        [DataMember]
        public int? nVisitID { get { return m_nVisitID; } set { m_nVisitID = value; } }

        private string  m_strMedicalTitle;
        [DataMember]
        public string strMedicalTitle { get { return m_strMedicalTitle; } set { m_strMedicalTitle = value; } }

        /// <summary>
        /// dtRecDate and dtReportDate are independent nullable dates, and neither is filled from
        /// the other. A null date is written as a nil element because EmitDefaultValue is left at
        /// its default.
        /// </summary>
        private DateTime?  m_dtRecDate;
        [DataMember]
        public DateTime? dtRecDate { get { return m_dtRecDate; } set { m_dtRecDate = value; } }

        /// <summary>
        /// nRecNo is nullable, so 0 and null stay distinct: nRecNo = 0 serializes the number 0,
        /// while null serializes as nil.
        /// </summary>
        private int?  m_nRecNo;
        [DataMember]
        public int? nRecNo { get { return m_nRecNo; } set { m_nRecNo = value; } }

        private DateTime?  m_dtReportDate;
        [DataMember]
        public DateTime? dtReportDate { get { return m_dtReportDate; } set { m_dtReportDate = value; } }

        private string  m_strInpNo;
        [DataMember]
        public string strInpNo { get { return m_strInpNo; } set { m_strInpNo = value; } }

        private string  m_strName;
        [DataMember]
        public string strName { get { return m_strName; } set { m_strName = value; } }

        private string  m_strSex;
        [DataMember]
        public string strSex { get { return m_strSex; } set { m_strSex = value; } }

        /// <summary>
        /// nAge is stored on its own: this class holds no birth date and computes nothing, so it
        /// keeps whatever value the caller set.
        /// </summary>
        private int?  m_nAge;
        [DataMember]
        public int? nAge { get { return m_nAge; } set { m_nAge = value; } }

        private string  m_strBirthPlace;
        [DataMember]
        public string strBirthPlace { get { return m_strBirthPlace; } set { m_strBirthPlace = value; } }

        /// <summary>
        /// strIdentityNo and strIdentity are separate members with separate wire names, and setting
        /// one leaves the other unchanged.
        /// </summary>
        private string  m_strIdentityNo;
        [DataMember]
        public string strIdentityNo { get { return m_strIdentityNo; } set { m_strIdentityNo = value; } }

        private string  m_strIdentity;
        [DataMember]
        public string strIdentity { get { return m_strIdentity; } set { m_strIdentity = value; } }

        private string  m_strChargeType;
        [DataMember]
        public string strChargeType { get { return m_strChargeType; } set { m_strChargeType = value; } }

        private string  m_strUnitInContract;
        [DataMember]
        public string strUnitInContract { get { return m_strUnitInContract; } set { m_strUnitInContract = value; } }

        private string  m_strServiceAgency;
        [DataMember]
        public string strServiceAgency { get { return m_strServiceAgency; } set { m_strServiceAgency = value; } }

        private string  m_strMailingAddress;
        [DataMember]
        public string strMailingAddress { get { return m_strMailingAddress; } set { m_strMailingAddress = value; } }

        private string  m_strNextOfKin;
        [DataMember]
        public string strNextOfKin { get { return m_strNextOfKin; } set { m_strNextOfKin = value; } }

        private string  m_strRelationShip;
        [DataMember]
        public string strRelationShip { get { return m_strRelationShip; } set { m_strRelationShip = value; } }

        private string  m_strNextOfKinAddr;
        [DataMember]
        public string strNextOfKinAddr { get { return m_strNextOfKinAddr; } set { m_strNextOfKinAddr = value; } }

        private string  m_strNextOfKinPhone;
        [DataMember]
        public string strNextOfKinPhone { get { return m_strNextOfKinPhone; } set { m_strNextOfKinPhone = value; } }

        private string  m_strDeptAdmissionTo;
        [DataMember]
        public string strDeptAdmissionTo { get { return m_strDeptAdmissionTo; } set { m_strDeptAdmissionTo = value; } }

        /// <summary>
        /// No rule here orders dtAdmissionDateTime before dtDischargeDateTime, so a discharge
        /// earlier than admission, or either left null, is stored and serialized unchanged.
        /// </summary>
        private DateTime?  m_dtAdmissionDateTime;
        [DataMember]
        public DateTime? dtAdmissionDateTime { get { return m_dtAdmissionDateTime; } set { m_dtAdmissionDateTime = value; } }

        private string  m_strDeptDischargeFrom;
        [DataMember]
        public string strDeptDischargeFrom { get { return m_strDeptDischargeFrom; } set { m_strDeptDischargeFrom = value; } }

        /// <summary>
        /// The serializer keeps each DateTime's Kind in its text form, so a Utc value and a Local
        /// value with the same clock time produce different output.
        /// </summary>
        private DateTime?  m_dtDischargeDateTime;
        [DataMember]
        public DateTime? dtDischargeDateTime { get { return m_dtDischargeDateTime; } set { m_dtDischargeDateTime = value; } }

        private string  m_strWardCode;
        [DataMember]
        public string strWardCode { get { return m_strWardCode; } set { m_strWardCode = value; } }

        private string  m_strDeptCode;
        [DataMember]
        public string strDeptCode { get { return m_strDeptCode; } set { m_strDeptCode = value; } }

        private string  m_strReqDeptName;
        [DataMember]
        public string strReqDeptName { get { return m_strReqDeptName; } set { m_strReqDeptName = value; } }

        /// <summary>
        /// nBedNo holds only an integer or null, unlike the string codes around it such as
        /// strWardCode and strDeptCode.
        /// </summary>
        private int?  m_nBedNo;
        [DataMember]
        public int? nBedNo { get { return m_nBedNo; } set { m_nBedNo = value; } }

        private string  m_strDoctor;
        [DataMember]
        public string strDoctor { get { return m_strDoctor; } set { m_strDoctor = value; } }

        private string  m_strUpperDoctor;
        [DataMember]
        public string strUpperDoctor { get { return m_strUpperDoctor; } set { m_strUpperDoctor = value; } }

        /// <summary>
        /// The name strDreitorDoctor is part of the serialized contract, so a peer must use exactly
        /// this name, letter for letter.
        /// </summary>
        private string  m_strDreitorDoctor;
        [DataMember]
        public string strDreitorDoctor { get { return m_strDreitorDoctor; } set { m_strDreitorDoctor = value; } }

        /// <summary>
        /// strInDiag, strDiag and strOutDiag are three independent strings, and none is derived
        /// from another. The same holds for strInCondition, strCondition and strOutCondition below.
        /// </summary>
        private string  m_strInDiag;
        [DataMember]
        public string strInDiag { get { return m_strInDiag; } set { m_strInDiag = value; } }

        private string  m_strDiag;
        [DataMember]
        public string strDiag { get { return m_strDiag; } set { m_strDiag = value; } }

        private string  m_strOutDiag;
        [DataMember]
        public string strOutDiag { get { return m_strOutDiag; } set { m_strOutDiag = value; } }

        private string  m_strInCondition;
        [DataMember]
        public string strInCondition { get { return m_strInCondition; } set { m_strInCondition = value; } }

        private string  m_strCondition;
        [DataMember]
        public string strCondition { get { return m_strCondition; } set { m_strCondition = value; } }

        private string  m_strOutCondition;
        [DataMember]
        public string strOutCondition { get { return m_strOutCondition; } set { m_strOutCondition = value; } }

        private string  m_strHosSM;
        [DataMember]
        public string strHosSM { get { return m_strHosSM; } set { m_strHosSM = value; } }

        private string  m_strDoctorSM;
        [DataMember]
        public string strDoctorSM { get { return m_strDoctorSM; } set { m_strDoctorSM = value; } }

        private string  m_strPatSM;
        [DataMember]
        public string strPatSM { get { return m_strPatSM; } set { m_strPatSM = value; } }

        /// <summary>
        /// strMemo and strMemo1 through strMemo5 are six independent string slots. The class gives
        /// them no order or meaning, so each is serialized as exactly what the caller placed in it.
        /// </summary>
        private string  m_strMemo;
        [DataMember]
        public string strMemo { get { return m_strMemo; } set { m_strMemo = value; } }

        private string  m_strMemo1;
        [DataMember]
        public string strMemo1 { get { return m_strMemo1; } set { m_strMemo1 = value; } }

        private string  m_strMemo2;
        [DataMember]
        public string strMemo2 { get { return m_strMemo2; } set { m_strMemo2 = value; } }

        private string  m_strMemo3;
        [DataMember]
        public string strMemo3 { get { return m_strMemo3; } set { m_strMemo3 = value; } }

        private string  m_strMemo4;
        [DataMember]
        public string strMemo4 { get { return m_strMemo4; } set { m_strMemo4 = value; } }

        private string  m_strMemo5;
        [DataMember]
        public string strMemo5 { get { return m_strMemo5; } set { m_strMemo5 = value; } }

        /// <summary>
        /// strSM and strSM1 are plain strings with no length or format rule applied here, like
        /// strHosSM, strDoctorSM and strPatSM above.
        /// </summary>
        private string  m_strSM;
        [DataMember]
        public string strSM { get { return m_strSM; } set { m_strSM = value; } }

        private string  m_strSM1;
        [DataMember]
        public string strSM1 { get { return m_strSM1; } set { m_strSM1 = value; } }
    }

    /// <summary>
    /// [CollectionDataContract] makes the serializer treat this type as a sequence of
    /// IHDMedicalWordRec items rather than as an object with members. The attribute requires the
    /// base IHDList&lt;IHDMedicalWordRec&gt; to be a collection type, and any members added to this
    /// class would not be serialized.
    /// </summary>
    [CollectionDataContract]
    public class IHDMedicalWordRecList : IHDList<IHDMedicalWordRec>
    {

    }
}
