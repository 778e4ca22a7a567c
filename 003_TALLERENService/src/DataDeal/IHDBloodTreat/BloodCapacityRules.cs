/*
 * Validates blood-capacity requests before passing them to BloodCapacityDAO, and returns the DAO's
 * count as is. Reads and deletes need the apply number, and the read also needs the list. Insert
 * and merge share CheckBloodCapacity.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDBloodTreat
{
    /// <summary>
    /// BloodCapacityRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class BloodCapacityRules : RulesBase<BloodCapacityDAO, BloodCapacityValidate>
    {
        public BloodCapacityRules(BloodCapacityDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 申请单的血型情况（编号必填），返回查到的行数
        /// </summary>
        public int GetPatBloodCapacity(string strApplyNum, ref IHDPatBloodCapacityList clsList)
        {
            // The list is checked too, because the DAO fills the caller's list that is passed on
            // by ref.
            m_clsValidate.CheckRequired(strApplyNum, "strApplyNum");
            m_clsValidate.CheckRequired(clsList, "clsListPatBloodCapacity");
            return m_clsDAO.GetPatBloodCapacity(strApplyNum, ref clsList);
        }

        /// <summary>
        /// 插入一条血型情况（申请单编号、配血子号必填）
        /// </summary>
        public int InsertPatBloodCapacity(IHDPatBloodCapacity clsPatBloodCapacity)
        {
            CheckBloodCapacity(clsPatBloodCapacity);
            return m_clsDAO.InsertPatBloodCapacity(clsPatBloodCapacity);
        }

        /// <summary>
        /// 合并一条血型情况（申请单编号、配血子号必填）
        /// </summary>
        public int MergePatBloodCapacity(IHDPatBloodCapacity clsPatBloodCapacity)
        {
            CheckBloodCapacity(clsPatBloodCapacity);
            return m_clsDAO.MergePatBloodCapacity(clsPatBloodCapacity);
        }

        /// <summary>
        /// 删除申请单的血型情况（编号必填），返回删除的行数
        /// </summary>
        public int DeletePatBloodCapacity(string strApplyNum)
        {
            m_clsValidate.CheckRequired(strApplyNum, "strApplyNum");
            return m_clsDAO.DeletePatBloodCapacity(strApplyNum);
        }

        /// <summary>
        /// Both key fields are required because the merge's UPDATE matches on apply_num and
        /// match_sub_num together, and its fallback insert stores them. The object is checked
        /// before its fields are read.
        /// </summary>
        private void CheckBloodCapacity(IHDPatBloodCapacity clsPatBloodCapacity)
        {
            m_clsValidate.CheckRequired(clsPatBloodCapacity, "clsPatBloodCapacity");
            m_clsValidate.CheckRequired(clsPatBloodCapacity.strApplyNum, "strApplyNum");
            m_clsValidate.CheckRequired(clsPatBloodCapacity.strMatchSubNum, "strMatchSubNum");
        }
    }
}
