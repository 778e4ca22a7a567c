/*
 * Holds two strings and a nullable IHDEnumSystemClass as a data contract through get/set
 * properties that only read or assign their private fields. The properties serialize by name, in
 * ordinal name order after any base-class members.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 应用系统属性表(影像系统,结果处理系统,医嘱系统)
    /// </summary>
    [DataContract]
    public class IHDClinicSystemClass : IHDBaseInfo
    {
        #region Property

        private String m_strSystemClassName;

        [DataMember]
        public String strSystemClassName
        {
            get { return m_strSystemClassName; }
            set { m_strSystemClassName = value; }
        }

        /// <summary>
        /// Uses the same enum type as IHDAppInfo.eSystemClass; null means no value was set.
        /// </summary>
        private IHDEnumSystemClass? m_eSystemClass;

        [DataMember]
        public IHDEnumSystemClass? eSystemClass
        {
            get { return m_eSystemClass; }
            set { m_eSystemClass = value; }
        }

        private String m_strMediaArchiveName;

        [DataMember]
        public String strMediaArchiveName
        {
            get { return m_strMediaArchiveName; }
            set { m_strMediaArchiveName = value; }
        }

        #endregion

    }
}
