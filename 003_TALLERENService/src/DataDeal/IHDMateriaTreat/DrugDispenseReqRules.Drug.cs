using System;
using NHibernate;

namespace DataDeal.IHDMateriaTreat
{
    public partial class DrugDispenseReqRules
    {
        public DrugDispenseReqRules(ISession session) : this(new DrugDispenseReqDAO(session)) { }

        /// <summary>
        /// 删除病区摆药申请，病区必填
        /// </summary>
        public int DeleteDrugDispense(string strWardCode)
        {
            m_clsValidate.CheckRequired(strWardCode, "strWardCode");
            return m_clsDAO.DeleteDrugDispense(strWardCode);
        }

        /// <summary>
        /// 生成病区摆药申请，病区、药局必填
        /// </summary>
        public int InsertDrugDispense(string strWardCode, DateTime dtReqDateTime, string strDispensary)
        {
            m_clsValidate.CheckRequired(strWardCode, "strWardCode");
            m_clsValidate.CheckRequired(strDispensary, "strDispensary");
            return m_clsDAO.InsertDrugDispense(strWardCode, dtReqDateTime, strDispensary);
        }
    }
}
