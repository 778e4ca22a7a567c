using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDMateriaTreat
{
    public partial class DrugDispenseRecRules
    {
        public DrugDispenseRecRules(ISession session) : this(new DrugDispenseRecDAO(session)) { }

        /// <summary>
        /// 写入发药记录：病人ID、药品代码必填
        /// </summary>
        public int InsertDrugDispenseRec(IHDDrugDispenseRec clsDrugDispenseRec)
        {
            m_clsValidate.CheckRequired(clsDrugDispenseRec, "clsDrugDispenseRec");
            m_clsValidate.CheckRequired(clsDrugDispenseRec.strPatientId, "clsDrugDispenseRec.strPatientId");
            m_clsValidate.CheckRequired(clsDrugDispenseRec.strDrugCode, "clsDrugDispenseRec.strDrugCode");
            return m_clsDAO.InsertDrugDispenseRec(clsDrugDispenseRec);
        }
    }
}
