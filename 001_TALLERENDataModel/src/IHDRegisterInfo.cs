/*
 * Holds one registration fee item (price, class codes, item code, name, spec and unit) as a data
 * contract. Its seven properties are plain pass-throughs to private fields, with no checks or
 * derived values. The price is a nullable double, and the other six members are strings.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 挂号计费信息项
    /// </summary>
    [DataContract]
    public class IHDRegisterInfo : IHDBaseInfo
    {
        /// <summary>
        /// Nullable&lt;double&gt; is the same type as double?. A price of null is distinct from a
        /// price of 0.
        /// </summary>
        private Nullable<double> m_dPrice;
        private string m_chRegClass;
        private string m_chRegRpiClass;
        private string m_strRegCode;
        private string m_strRegItemName;
        private string m_strClinicSpec;
        private string m_strRegUnit;

        /// <summary>
        /// Only the [DataMember] attribute marks this property for serialization. Without it,
        /// DataContractSerializer would skip the property because the class is a [DataContract].
        /// </summary>
        [DataMember]
        public Nullable<double> dPrice
        {
            get { return m_dPrice; }
            set { m_dPrice = value; }
        }

        /// <summary>
        /// Despite its prefix, chRegClass is a string, so it can hold more than one character or be
        /// null.
        /// </summary>
        [DataMember]
        public string chRegClass
        {
            get { return m_chRegClass; }
            set { m_chRegClass = value; }
        }

        [DataMember]
        public string chRegRpiClass
        {
            get { return m_chRegRpiClass; }
            set { m_chRegRpiClass = value; }
        }

        [DataMember]
        public string strRegCode
        {
            get { return m_strRegCode; }
            set { m_strRegCode = value; }
        }

        [DataMember]
        public string strRegItemName
        {
            get { return m_strRegItemName; }
            set { m_strRegItemName = value; }
        }

        [DataMember]
        public string strClinicSpec
        {
            get { return m_strClinicSpec; }
            set { m_strClinicSpec = value; }
        }

        [DataMember]
        public string strRegUnit
        {
            get { return m_strRegUnit; }
            set { m_strRegUnit = value; }
        }
    }
}
