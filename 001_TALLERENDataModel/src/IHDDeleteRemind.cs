/*
 * Describes which reminders to remove for one patient: the patient id, any number of visit ids and
 * reminder types, and optionally a reminder index, start time or single reminder id. Its
 * single-valued members share names and types with IHDRemind. Visit and type become lists, so one
 * request can cover several of each. All members are unchecked get/set pairs.
 */
using System;
using System.Collections.Generic;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 删除提醒信息用的相关类
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public class IHDDeleteRemind : IHDBaseInfo
    {
        private string m_strPatientID;
        /// <summary>
        /// 病人ID号
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strPatientID
        {
            get
            {
                return this.m_strPatientID;
            }
            set
            {
                this.m_strPatientID = value;
            }
        }        
        /// <summary>
        /// Starts as an empty list so callers can Add at once. DataContractSerializer does not run
        /// field initializers, though, so a message lacking this member, or a setter given null,
        /// leaves it null.
        /// </summary>
        private List<int> m_nListVisitID = new List<int>();
        /// <summary>
        /// 病人的Visit ID／住院号
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public List<int> nListVisitID 
        {
            get { return m_nListVisitID; }
            set { m_nListVisitID = value; }
        }
        /// <summary>
        /// The same initializer rule as the visit ids applies here, so readers should handle both
        /// an empty list and null.
        /// </summary>
        private List<IHDEnumRemindType> m_eListRemindType = new List<IHDEnumRemindType>();
        /// <summary>
        /// 提醒类型列表
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public List<IHDEnumRemindType> eListRemindType
        {
            get { return m_eListRemindType; }
            set { m_eListRemindType = value; }
        }
        private string m_strRemindIndex;
        /// <summary>
        /// 提醒索引，一般保存的病人ID或提醒项目相关的索引，如3年慢性病处方索引等
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strRemindIndex
        {
            get
            {
                return this.m_strRemindIndex;
            }
            set
            {
                this.m_strRemindIndex = value;
            }
        }
        private DateTime? m_dtStartDateTime;
        /// <summary>
        /// 启动时间
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DateTime? dtStartDateTime
        {
            get
            {
                return this.m_dtStartDateTime;
            }
            set
            {
                this.m_dtStartDateTime = value;
            }
        }
        /// <summary>
        /// Nullable, so leaving the id unset is distinct from id 0. Unlike the visit ids, only one
        /// reminder id can be named.
        /// </summary>
        private long? m_lRemindID;
        /// <summary>
        /// 提醒ID
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long? lRemindID
        {
            get
            {
                return this.m_lRemindID;
            }
            set
            {
                this.m_lRemindID = value;
            }
        }
    }
}
