using TALLEREN.DataModel;

namespace DataDeal.IHDDiagTreatAdmin
{
    public partial class OutpTreatRecRules
    {
        /// <summary>
        /// 插入门诊处置记录：列表必填，每条的就诊日期、就诊号、流水号必填；返回插入的行数
        /// </summary>
        public int InsertOutpTreatList(IHDOutpTreatList clsListOutpTreat)
        {
            m_clsValidate.CheckRequired(clsListOutpTreat, "clsListOutpTreat");
            int nCount = 0;
            foreach (TALLEREN.DataModel.IHDOutpTreat clsOutpTreat in clsListOutpTreat)
            {
                m_clsValidate.CheckRequired(clsOutpTreat, "clsOutpTreat");
                m_clsValidate.CheckRequired(clsOutpTreat.dtVisitDate, "clsOutpTreat.dtVisitDate");
                m_clsValidate.CheckRequired(clsOutpTreat.nVisitNO, "clsOutpTreat.nVisitNO");
                m_clsValidate.CheckRequired(clsOutpTreat.strSerialNO, "clsOutpTreat.strSerialNO");
                nCount += m_clsDAO.InsertOutpTreat(clsOutpTreat);
            }
            return nCount;
        }
    }
}
