/*
 * Checks treatment records and their arguments before passing them to OutpTreatRecDAO. Every
 * record written must carry the order serial number and item number that the DAO uses as its key,
 * and the lookup needs a list to fill. Results are the DAO's row counts.
 */
using System;
using TALLEREN.DataModel;

namespace DataDeal.IHDDiagTreatAdmin
{
    /// <summary>
    /// OutpTreatRecRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class OutpTreatRecRules : RulesBase<OutpTreatRecDAO, OutpTreatRecValidate>
    {
        public OutpTreatRecRules(OutpTreatRecDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// Shared by the list insert and the update, so both require the same key fields; the
        /// object itself is checked before them.
        /// </summary>
        private void CheckTreat(TALLEREN.DataModel.IHDOutpTreat clsOutpTreat)
        {
            m_clsValidate.CheckRequired(clsOutpTreat, "clsOutpTreat");
            m_clsValidate.CheckRequired(clsOutpTreat.strSerialNO, "clsOutpTreat.strSerialNO");
            m_clsValidate.CheckRequired(clsOutpTreat.nItemNO, "clsOutpTreat.nItemNO");
        }

        /// <summary>
        /// 一次就诊的门诊处置
        /// </summary>
        public int GetOutpTreats(DateTime dtVisitDate, int nVisitNO, ref IHDOutpTreatList clsListOutpTreat)
        {
            // Only the list to fill is checked; the visit date and visit number go to the query as
            // given.
            m_clsValidate.CheckRequired(clsListOutpTreat, "clsListOutpTreat");
            return m_clsDAO.GetOutpTreats(dtVisitDate, nVisitNO, ref clsListOutpTreat);
        }

        /// <summary>
        /// 插入一组门诊处置：每条的医嘱单号、项目序号必填；返回插入的行数
        /// </summary>
        public int InsertOutpTreatList(IHDOutpTreatList clsListOutpTreat)
        {
            m_clsValidate.CheckRequired(clsListOutpTreat, "clsListOutpTreat");
            int nRut = 0;
            // Records are checked and inserted in turn, so earlier ones have already been inserted
            // when a later one is checked. An empty list returns 0.
            foreach (TALLEREN.DataModel.IHDOutpTreat clsOutpTreat in clsListOutpTreat)
            {
                CheckTreat(clsOutpTreat);
                nRut += m_clsDAO.InsertOutpTreat(clsOutpTreat);
            }
            return nRut;
        }

        /// <summary>
        /// 删除门诊处置，医嘱单号和项目序号必填
        /// </summary>
        public int DeleteOutpTreat(string strSerialNO, int? nItemNO)
        {
            m_clsValidate.CheckRequired(strSerialNO, "strSerialNO");
            m_clsValidate.CheckRequired(nItemNO, "nItemNO");
            return m_clsDAO.DeleteOutpTreat(strSerialNO, nItemNO);
        }

        /// <summary>
        /// 改门诊处置，医嘱单号和项目序号必填
        /// </summary>
        public int UpdateOutpTreats(TALLEREN.DataModel.IHDOutpTreat clsOutpTreat)
        {
            CheckTreat(clsOutpTreat);
            return m_clsDAO.UpdateOutpTreat(clsOutpTreat);
        }
    }
}
