using TALLEREN.DataModel;

namespace DataDeal.IHDOperationTreat
{
    public partial class OperationRules
    {
        /// <summary>
        /// 删除病人就诊的手术（给了手术序号时只删那一条），病人ID、就诊ID必填
        /// </summary>
        public int DeletePatOperInfo(IHDPatOperationInfo clsPatOperInfo)
        {
            m_clsValidate.CheckRequired(clsPatOperInfo, "clsPatOperInfo");
            m_clsValidate.CheckRequired(clsPatOperInfo.strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(clsPatOperInfo.nVisitID, "nVisitID");
            return m_clsDAO.DeletePatOperInfo(clsPatOperInfo);
        }

        /// <summary>
        /// 插入病人手术，病人ID、就诊ID必填
        /// </summary>
        public int InsertPatOperInfo(IHDPatOperationInfo clsPatOperInfo)
        {
            m_clsValidate.CheckRequired(clsPatOperInfo, "clsPatOperInfo");
            m_clsValidate.CheckRequired(clsPatOperInfo.strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(clsPatOperInfo.nVisitID, "nVisitID");
            return m_clsDAO.InsertPatOperInfo(clsPatOperInfo);
        }
    }
}
