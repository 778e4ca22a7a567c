using TALLEREN.DataModel;

namespace DataDeal.IHDTemplet
{
    public partial class OutpPrescClassRules
    {
        /// <summary>
        /// 门诊处方类别
        /// </summary>
        public int GetOutpPrescClass(ref IHDOutpPrescClassList clsListOutpPresClass)
        {
            m_clsValidate.CheckRequired(clsListOutpPresClass, "clsListOutpPresClass");
            return m_clsDAO.GetOutpPrescClass(ref clsListOutpPresClass);
        }
    }
}
