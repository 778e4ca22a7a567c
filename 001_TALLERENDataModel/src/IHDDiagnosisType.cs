/*
 * Holds a nullable serial number, a nullable IHDEnumDiagnosisType and two strings as a data
 * contract through plain get/set properties. Unlike the other records here it has no base class,
 * so its serialized form contains only these four members, in ordinal name order: eDiagnosisType,
 * nSerialNo, strDiagnosisTypeName, strInputCode.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [DataContract]
    public class IHDDiagnosisType
    {
        #region property
        private Int32? m_nSerialNo;

        [DataMember]
        public Int32? nSerialNo
        {
            get { return m_nSerialNo; }
            set { m_nSerialNo = value; }
        }

        private IHDEnumDiagnosisType? m_eDiagnosisType;

        [DataMember]
        public IHDEnumDiagnosisType? eDiagnosisType
        {
            get { return m_eDiagnosisType; }
            set { m_eDiagnosisType = value; }
        }

        private string m_strDiagnosisTypeName;

        [DataMember]
        public string strDiagnosisTypeName
        {
            get { return m_strDiagnosisTypeName; }
            set { m_strDiagnosisTypeName = value; }
        }

        private string m_strInputCode;

        [DataMember]
        public string strInputCode
        {
            get { return m_strInputCode; }
            set { m_strInputCode = value; }
        }
        #endregion
    }
}
