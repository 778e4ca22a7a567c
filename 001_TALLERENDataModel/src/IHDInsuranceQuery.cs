/*
 * Carries the parameters of an insurance lookup. The insurance source, catalog type, code rule and
 * class are nullable integers. The patient and visit, charge type, identity, and the item's class,
 * code, specification and name are strings. Nothing here is computed or checked: each property
 * stores what it is given, and the serializer sends null for any member that was not set.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [DataContract]
    public class IHDInsuranceQuery : IHDBaseInfo
    {
        /// <summary>
        /// System.Nullable&lt;int&gt; is the same type as the int? used elsewhere in this model.
        /// Null means the parameter was not supplied.
        /// </summary>
        private System.Nullable<int> m_source;
        /// <summary>
        /// 医保来源
        /// </summary>
        [DataMember]
        public System.Nullable<int> nSource
        {
            get { return m_source; }
            set { m_source = value; }

        }

        private System.Nullable<int> m_CatalogType;
        /// <summary>
        /// 目录类型
        /// </summary>
        [DataMember]
        public System.Nullable<int> nCatalogType
        {
            get { return m_CatalogType; }
            set { m_CatalogType = value; }
        }

        private System.Nullable<int> m_CodeRule;
        /// <summary>
        /// 编码规则
        /// </summary>
        [DataMember]
        public System.Nullable<int> nCodeRule
        {
            get { return m_CodeRule; }
            set { m_CodeRule = value; }
        }

        private System.Nullable<int> m_Class;
        /// <summary>
        /// 类别参数
        /// </summary>
        [DataMember]
        public System.Nullable<int> nClass
        {
            get { return m_Class; }
            set { m_Class = value; }
        }

        private string m_PatientID;
        /// <summary>
        /// 病人ID
        /// </summary>
        [DataMember]
        public string strPatientID
        {
            get { return m_PatientID; }
            set { m_PatientID = value; }
        }

        /// <summary>
        /// The visit number is a string, so values compare as text rather than as numbers: under
        /// ordinal comparison "10" sorts before "9".
        /// </summary>
        private string m_VisitID;
        /// <summary>
        /// 就诊次数
        /// </summary>
        [DataMember]
        public string strVisitID
        {
            get { return m_VisitID; }
            set { m_VisitID = value; }
        }

        private string m_ChargeType;
        /// <summary>
        /// 收费类型 变量
        /// </summary>
        [DataMember]
        public string strChargeType
        {
            get { return m_ChargeType; }
            set { m_ChargeType = value; }
        }

        /// <summary>
        /// Held as free text rather than an enum, so any value passes through unchecked.
        /// </summary>
        private string m_Identity;
        /// <summary>
        /// 病例分型
        /// </summary>
        [DataMember]
        public string strIdentity
        {
            get { return m_Identity; }
            set { m_Identity = value; }
        }

        private string m_ItemClass;
        /// <summary>
        /// 诊疗项目类别
        /// </summary>
        [DataMember]
        public string strItemClass
        {
            get { return m_ItemClass; }
            set { m_ItemClass = value; }
        }

        /// <summary>
        /// Item class, code, specification and name describe a single item, but they are separate
        /// members and nothing here keeps them consistent with each other.
        /// </summary>
        private string m_ItemCode;
        /// <summary>
        /// 诊疗项目编码
        /// </summary>
        [DataMember]
        public string strItemCode
        {
            get { return m_ItemCode; }
            set { m_ItemCode = value; }
        }

        private string m_ItemSpec;
        /// <summary>
        /// 诊疗项目规格
        /// </summary>
        [DataMember]
        public string strItemSpec
        {
            get { return m_ItemSpec; }
            set { m_ItemSpec = value; }
        }

        /// <summary>
        /// Stored as given; the name is not looked up from strItemCode.
        /// </summary>
        private string m_ItemName;
        /// <summary>
        /// 项目名称 
        /// </summary>
        [DataMember]
        public string strItemName
        {
            get { return m_ItemName; }
            set { m_ItemName = value; }
        }
    }
}
