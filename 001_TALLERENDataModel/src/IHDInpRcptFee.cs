/*
 * Describes one inpatient fee class entry: a serial number, a class code, a class name and an
 * input code, each a serialized get/set property over a private field. IHDInpRcptFeeList holds
 * several entries as a collection data contract. No field has an initializer, so the strings start
 * as null and nSerialNO starts with no value.
 */
using System;
using i4 = System.Int32;

namespace TALLEREN.DataModel
{
    ///	<summary>
    ///	住院费用类别
    ///	</summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public class IHDInpRcptFee : IHDBaseInfo
	{
        private Nullable<i4> m_nSerialNO;
        private string m_strFeeClassCode;
        private string m_strFeeClassName;
        private string m_strInputCode;

        /// <summary>
        /// nSerialNO is a nullable Int32, written through the i4 alias. Nothing here enforces
        /// uniqueness or any order among the entries in a list.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<i4> nSerialNO
        {
            get { return m_nSerialNO; }
            set { m_nSerialNO = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strFeeClassCode
        {
            get { return m_strFeeClassCode; }
            set { m_strFeeClassCode = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strFeeClassName
        {
            get { return m_strFeeClassName; }
            set { m_strFeeClassName = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strInputCode
        {
            get { return m_strInputCode; }
            set { m_strInputCode = value; }
        }
    }

    /// <summary>
    /// 住院费用类别
    /// </summary>
    [System.Runtime.Serialization.CollectionDataContractAttribute()]
    public class IHDInpRcptFeeList : IHDList<IHDInpRcptFee>
    {

    }
}
