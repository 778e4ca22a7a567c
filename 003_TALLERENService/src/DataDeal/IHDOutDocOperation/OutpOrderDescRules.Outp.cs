using System;
using TALLEREN.DataModel;

namespace DataDeal.IHDOutDocOperation
{
    public partial class OutpOrderDescRules
    {
        /// <summary>
        /// 插入门诊医嘱主记录，病人ID必填
        /// </summary>
        public int InsertOutpOrderDesc(IHDTBDOutpOrderDesc clsOutpOrderDesc)
        {
            m_clsValidate.CheckRequired(clsOutpOrderDesc, "clsOutpOrderDesc");
            m_clsValidate.CheckRequired(clsOutpOrderDesc.strPatientID, "clsOutpOrderDesc.strPatientID");
            return m_clsDAO.InsertOutpOrderDesc(clsOutpOrderDesc);
        }
    
        /// <summary>
        /// 一次就诊的门诊医嘱主记录
        /// </summary>
        public int GetOutpOrderDesc(DateTime dtVisitDate, int nVisitNO, ref IHDTBDOutpOrderDesc clsOutpOrderDesc)
        {
            return m_clsDAO.GetOutpOrderDesc(dtVisitDate, nVisitNO, ref clsOutpOrderDesc);
        }
    }
}
