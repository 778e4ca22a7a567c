using TALLEREN.DataModel;

namespace DataDeal.IHDOrdersTreat
{
    public partial class HuanyaoRecRules
    {
        private void CheckQry(IHDHuanyaoRecQry q)
        {
            m_clsValidate.CheckRequired(q, "clsHuanyaoRecQry");
            m_clsValidate.CheckRequired(q.strPatientId, "strPatientId");
        }

        /// <summary>
        /// 删除换药记录（病人ID必填）
        /// </summary>
        public int DeleteHuanyaoRec(IHDHuanyaoRecQry q)
        {
            CheckQry(q);
            return m_clsDAO.DeleteHuanyaoRec(q);
        }

        /// <summary>
        /// 查换药记录（病人ID必填），返回查到的条数
        /// </summary>
        public int GetHuanyaoRecCount(IHDHuanyaoRecQry q, ref IHDHuanyaoRecList list)
        {
            CheckQry(q);
            m_clsValidate.CheckRequired(list, "list");
            return m_clsDAO.GetHuanyaoRec(q, ref list);
        }

        /// <summary>
        /// 换药记录条数（病人ID必填）
        /// </summary>
        public int GetHuanyaoRecCount(IHDHuanyaoRecQry q, ref int nCount)
        {
            CheckQry(q);
            return m_clsDAO.GetHuanyaoRecCount(q, ref nCount);
        }

        /// <summary>
        /// 保存（插入）换药记录（病人ID、就诊次必填）
        /// </summary>
        public int Save(IHDHuanyaoRec c)
        {
            m_clsValidate.CheckRequired(c, "clsHuanyaoRec");
            m_clsValidate.CheckRequired(c.strPatientId, "strPatientId");
            m_clsValidate.CheckRequired(c.nVisitId, "nVisitId");
            return m_clsDAO.InsertHuanyaoRec(c);
        }
    }
}
