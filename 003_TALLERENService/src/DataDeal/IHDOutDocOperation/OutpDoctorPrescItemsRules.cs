/*
 * Business rules for a visit's doctor-prescribed items. Each method runs the list argument through
 * the validator inherited from RulesBase, then hands the call to the DAO and returns the DAO's int
 * result unchanged.
 */
using System;
using TALLEREN.DataModel;

namespace DataDeal.IHDOutDocOperation
{
    /// <summary>
    /// OutpDoctorPrescItemsRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class OutpDoctorPrescItemsRules : RulesBase<OutpDoctorPrescItemsDAO, OutpDoctorPrescItemsValidate>
    {
        public OutpDoctorPrescItemsRules(OutpDoctorPrescItemsDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 插入一组医生开单专用项目
        /// </summary>
        public int InsertOutpDoctorPrescItemsList(IHDTBDOutpDoctorPrescItemsList clsListOutpDoctorPrescItems)
        {
            m_clsValidate.CheckRequired(clsListOutpDoctorPrescItems, "clsListOutpDoctorPrescItems");
            return m_clsDAO.InsertOutpDoctorPrescItemsList(clsListOutpDoctorPrescItems);
        }

        /// <summary>
        /// 一次就诊的医生开单专用项目
        /// </summary>
        public int GetOutpDoctorPrescItemsList(DateTime dtVisitDate, int nVisitNO, ref IHDTBDOutpDoctorPrescItemsList clsListOutpDoctorPrescItems)
        {
            // The list is a ref argument, yet it is checked like an input before the DAO sees it,
            // so callers must pass an existing list object rather than expect one to be created.
            m_clsValidate.CheckRequired(clsListOutpDoctorPrescItems, "clsListOutpDoctorPrescItems");
            return m_clsDAO.GetOutpDoctorPrescItemsList(dtVisitDate, nVisitNO, ref clsListOutpDoctorPrescItems);
        }
    }
}
