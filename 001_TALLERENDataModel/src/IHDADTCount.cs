/*
 * Pairs one count with the patient status change it belongs to, as a serializable data contract,
 * and declares a collection contract for lists of such pairs. Both members are nullable, so a
 * missing count stays null and does not read as zero.
 */
using System;

namespace TALLEREN.DataModel
{
    [System.Runtime.Serialization.DataContractAttribute]
    public class IHDADTCount
    {
        #region field
        private Nullable<int> m_nCount;
        private Nullable<IHDEnumPatStatusChg> m_ePatStatusChg;
        #endregion

        #region Peoperties
        /// <summary>
        /// 数量
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public Nullable<int> nCount
        {
            get { return m_nCount; }
            set { m_nCount = value; }
        }

        /// <summary>
        /// 病人状态改变
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public Nullable<IHDEnumPatStatusChg> ePatStatusChg
        {
            get { return m_ePatStatusChg; }
            set { m_ePatStatusChg = value; }
        }
        #endregion
    }
    [System.Runtime.Serialization.CollectionDataContractAttribute]
    public class IHDADTCountList : IHDList<IHDADTCount>{}
}
