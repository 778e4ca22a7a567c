/*
 * Holds one text template record as a data contract: ward and section identity, a serial number,
 * its name, creator, share level, create and modify times and the template body, with a collection
 * contract for lists of them. Every member is a plain get/set pair with no checks, so null, empty
 * or mismatched values pass through untouched. For example, a ward code that does not fit the ward
 * name, or a modify time earlier than the create time, is kept as given. Any rule of that kind
 * must be kept by the code that fills the object.
 */
using System;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 这个类对应文书病情动态模板
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class IHDCriticalTendPlanTemplate:IHDBaseInfo
    {
        

        #region field
        /// <summary>
        /// The ward name here and the ward code below are stored separately; nothing links them, so
        /// changing one does not update the other.
        /// </summary>
        private string m_strWardName;
        private Nullable<int> m_nSerialNo;
        private string m_strSectionName;
        private string m_strTemplateName;
        private string m_strCreatorName;
        private string m_strWardCode;
        /// <summary>
        /// Nullable, so null means no share level was given, which is distinct from every value of
        /// IHDEnumShareLevel.
        /// </summary>
        private Nullable<IHDEnumShareLevel> m_eShareLevel;
        /// <summary>
        /// Neither time is set automatically here; both stay null until assigned.
        /// </summary>
        private Nullable<DateTime> m_dtCreateTime;
        private Nullable<DateTime> m_dtModifyTime;
        /// <summary>
        /// The whole template body as a single string; this class applies no length or format
        /// limit.
        /// </summary>
        private string m_strTemplateText;
        #endregion

        #region Properties
        /// <summary>
        /// 病区名字
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string strWardName
        {
            // No Name is given on the attributes, so the serializer uses each property name, here
            // strWardName, as the member name on the wire. Renaming a property changes the format
            // that existing senders and receivers expect.
            get { return m_strWardName; }
            set { m_strWardName = value; }
        }

        /// <summary>
        /// 行号
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public Nullable<int> nSerialNo
        {
            get { return m_nSerialNo; }
            set { m_nSerialNo = value; }
        }

        /// <summary>
        /// 科室名字
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string strSectionName
        {
            get { return m_strSectionName; }
            set { m_strSectionName = value; }
        }

        /// <summary>
        /// 模板名称
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string strTemplateName
        {
            get { return m_strTemplateName; }
            set { m_strTemplateName = value; }
        }

        /// <summary>
        /// 创建人名字
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string strCreatorName
        {
            get { return m_strCreatorName; }
            set { m_strCreatorName = value; }
        }

        /// <summary>
        /// 病区编码
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string strWardCode
        {
            get { return m_strWardCode; }
            set { m_strWardCode = value; }
        }

        /// <summary>
        /// 共享级别
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public Nullable<IHDEnumShareLevel> eShareLevel
        {
            get { return m_eShareLevel; }
            set { m_eShareLevel = value; }
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public Nullable<DateTime> dtCreateTime
        {
            get { return m_dtCreateTime; }
            set { m_dtCreateTime = value; }
        }

        /// <summary>
        /// 修改时间
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public Nullable<DateTime> dtModifyTime
        {
            get { return m_dtModifyTime; }
            set { m_dtModifyTime = value; }
        }

        /// <summary>
        /// 模板内容
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string strTemplateText
        {
            get { return m_strTemplateText; }
            set { m_strTemplateText = value; }
        }
        #endregion
    }

    /// <summary>
    /// 病情动态模板列表
    /// </summary>
    [System.Runtime.Serialization.CollectionDataContractAttribute]
    public class IHDCriticalTendPlanTemplateList : IHDList<IHDCriticalTendPlanTemplate>
    {
    }
}
