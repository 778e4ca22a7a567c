/*
 * Represents one performed operation name within an operation, keyed by an operation number and an
 * item number. It also holds the operation text, its code, its scale and its wound grade. The
 * data-member properties pass values straight through to private fields.
 * IHDOperationNamePerformedList gathers these entries as a collection data contract.
 */
using System;
using i4 = System.Int32;

namespace TALLEREN.DataModel
{
    ///	<summary>
    ///	手术名称执行
    ///	</summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public class IHDOperationNamePerformed : IHDBaseInfo
    {
        /// <summary>
        /// IHDOperationReport and IHDOperationReportQry use the same pair of operation number and
        /// item number, with the same names and types.
        /// </summary>
        private string m_strOperationNo;
        private Nullable<i4> m_nItemNo;
        private string m_strOperation;
        private string m_strOperationCode;
        private string m_strOperationScale;
        private string m_strWoundGrade;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strOperationNo
        {
            get { return m_strOperationNo; }
            set { m_strOperationNo = value; }
        }

        /// <summary>
        /// nItemNo is nullable, so an entry can carry an operation number without an item number.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<i4> nItemNo
        {
            get { return m_nItemNo; }
            set { m_nItemNo = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strOperation
        {
            get { return m_strOperation; }
            set { m_strOperation = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strOperationCode
        {
            get { return m_strOperationCode; }
            set { m_strOperationCode = value; }
        }

        /// <summary>
        /// Scale and wound grade are free strings. No allowed values are defined here.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strOperationScale
        {
            get { return m_strOperationScale; }
            set { m_strOperationScale = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strWoundGrade
        {
            get { return m_strWoundGrade; }
            set { m_strWoundGrade = value; }
        }
    }

    /// <summary>
    /// 手术名称执行List
    /// </summary>
    [System.Runtime.Serialization.CollectionDataContractAttribute()]
    public class IHDOperationNamePerformedList : IHDList<IHDOperationNamePerformed>
    {

    }
}
