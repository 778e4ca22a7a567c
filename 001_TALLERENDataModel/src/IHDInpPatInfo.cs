/*
 * Carries an inpatient's ID, admission number, name, charge type, prepayment amount and department
 * as a WCF data contract. Each property only stores and returns its private field with no checks,
 * so any value, including null, passes through unchanged.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [DataContract()]
    public class IHDInpPatInfo : IHDBaseInfo
    {
        private string m_strPatientId;
        private int? m_nInpNo;
        private string m_strName;
        private string m_strChargeType;
        private double? m_dPrepaments;
        private string m_strDeptName;

        /// <summary>
        /// With no explicit Order, the serializer writes base-class members first and then these
        /// members alphabetically: dPrepaments, nInpNo, strChargeType, strDeptName, strName,
        /// strPatientId.
        /// </summary>
        [DataMember()]
        public string strPatientId
        {
            get { return m_strPatientId; }
            set { m_strPatientId = value; }
        }
        [DataMember()]
        public int? nInpNo
        {
            get { return m_nInpNo; }
            set { m_nInpNo = value; }
        }
        [DataMember()]
        public string strName
        {
            get { return m_strName; }
            set { m_strName = value; }
        }
        [DataMember()]
        public string strChargeType
        {
            get { return m_strChargeType; }
            set { m_strChargeType = value; }
        }

        [DataMember()]
        public double? dPrepaments
        {
            get { return m_dPrepaments; }
            set { m_dPrepaments = value; }
        }

        [DataMember()]
        public string strDeptName
        {
            get { return m_strDeptName; }
            set { m_strDeptName = value; }
        }
    }
}
