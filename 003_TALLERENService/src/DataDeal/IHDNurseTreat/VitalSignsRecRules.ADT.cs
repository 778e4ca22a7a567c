using TALLEREN.DataModel;

namespace DataDeal.IHDNurseTreat
{
    public partial class VitalSignsRecRules
    {
        /// <summary>
        /// 查体征记录
        /// </summary>
        public int GetPatVitalSignsRecList(IHDVitalSignsQry clsVitalSignsQry, ref IHDVitalSignsRecList clsListVitalSignsRec)
        {
            m_clsValidate.CheckRequired(clsVitalSignsQry, "clsVitalSignsQry");
            m_clsValidate.CheckRequired(clsListVitalSignsRec, "clsListVitalSignsRec");
            return m_clsDAO.GetPatVitalSignsRecList(clsVitalSignsQry, ref clsListVitalSignsRec);
        }

        /// <summary>
        /// 记一条体征，病人ID、住院次与项目必填
        /// </summary>
        public int InsertPatVitalSignsRec(IHDVitalSignsRec clsVitalSignsRec)
        {
            m_clsValidate.CheckRequired(clsVitalSignsRec, "clsVitalSignsRec");
            m_clsValidate.CheckRequired(clsVitalSignsRec.strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(clsVitalSignsRec.nVisitID, "nVisitID");
            m_clsValidate.CheckRequired(clsVitalSignsRec.strVitalSigns, "strVitalSigns");
            return m_clsDAO.InsertPatVitalSignsRec(clsVitalSignsRec);
        }
    }
}
