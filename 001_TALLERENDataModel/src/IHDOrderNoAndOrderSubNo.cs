/*
 * Identifies one order by patient id, visit id, order number and sub-order number, all of which
 * default to null. IHDOrderNoAndOrderSubNoList wraps a sequence of these keys as a collection data
 * contract. IHDDocOrderQry and IHDOrderQry hold such lists to name specific orders.
 */
using System;
using i4 = System.Int32;

namespace TALLEREN.DataModel
{
    [System.Runtime.Serialization.DataContractAttribute()]
    public class IHDOrderNoAndOrderSubNo : IHDBaseInfo
    {
        private string m_strPatientId = null;
        private Nullable<i4> m_nVisitId = null;
        /// <summary>
        /// Each part of the key is nullable on its own, so a partial key, such as a patient id with
        /// no order number, can be represented. Nothing here requires all four parts to be set.
        /// </summary>
        private Nullable<i4> m_nOrderNo = null;
        private Nullable<i4> m_nOrderSubNo = null;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strPatientId
        {
            get { return m_strPatientId; }
            set { m_strPatientId = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<i4> nVisitId
        {
            get { return m_nVisitId; }
            set { m_nVisitId = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<i4> nOrderNo
        {
            get { return m_nOrderNo; }
            set { m_nOrderNo = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<i4> nOrderSubNo
        {
            get { return m_nOrderSubNo; }
            set { m_nOrderSubNo = value; }
        }
    }

    [System.Runtime.Serialization.CollectionDataContractAttribute()]
    public class IHDOrderNoAndOrderSubNoList : IHDList<IHDOrderNoAndOrderSubNo>
    {

    }
}
