using System;
using TALLEREN.DataModel;

namespace DataDeal.IHDOutDocOperation
{
    public partial class OutpDoctorPrescItemsRules
    {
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
            m_clsValidate.CheckRequired(clsListOutpDoctorPrescItems, "clsListOutpDoctorPrescItems");
            return m_clsDAO.GetOutpDoctorPrescItemsList(dtVisitDate, nVisitNO, ref clsListOutpDoctorPrescItems);
        }
    }
}
