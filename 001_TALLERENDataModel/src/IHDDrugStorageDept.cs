/*
 * Groups drug stores under one storage type: strStorageType names the group and clsListDrugStorage
 * holds its IHDDrugStorage entries. Nothing checks that each entry's own type matches the group's.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 　摘   要:实体类--按类型分组的药库药房表
    /// </summary>
    [DataContract]
    public class IHDDrugStorageDept : IHDBaseInfo
    {
        #region 成员变量
        private string m_strStorageType;
        /// <summary>
        /// 药库药房类型
        /// </summary>
        [DataMember]
        public string strStorageType
        {
            get
            {
                return m_strStorageType;
            }
            set
            {
                m_strStorageType = value;
            }
        }

        /// <summary>
        /// A newly constructed instance starts with an empty list. DataContractSerializer skips
        /// field initializers, though, so a deserialized instance holds null if the payload has no
        /// list.
        /// </summary>
        private IHDDrugStorageList m_clsListDrugStorage = new IHDDrugStorageList();
        /// <summary>
        /// 药库药房列表
        /// </summary>
        [DataMember]
        public IHDDrugStorageList clsListDrugStorage
        {
            get { return m_clsListDrugStorage; }
            set { m_clsListDrugStorage = value; }
        }
        #endregion
    }
}
