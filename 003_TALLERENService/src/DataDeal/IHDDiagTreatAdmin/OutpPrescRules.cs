/*
 * Checks prescription lines before handing them to OutpPrescDAO. Every line written needs its
 * order serial number and item number, the two values that the DAO's update and delete use to find
 * a row.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDDiagTreatAdmin
{
    /// <summary>
    /// OutpPrescRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class OutpPrescRules : RulesBase<OutpPrescDAO, OutpPrescValidate>
    {
        public OutpPrescRules(OutpPrescDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// Shared by insert and update, so both demand the same key fields; the object is checked
        /// before the fields read from it.
        /// </summary>
        private void CheckPresc(IHDOutpPresc clsOutpPresc)
        {
            m_clsValidate.CheckRequired(clsOutpPresc, "clsOutpPresc");
            m_clsValidate.CheckRequired(clsOutpPresc.strSerialNO, "clsOutpPresc.strSerialNO");
            m_clsValidate.CheckRequired(clsOutpPresc.nItemNO, "clsOutpPresc.nItemNO");
        }

        /// <summary>
        /// 插入一组门诊处方：每条的医嘱单号、项目序号必填；返回插入的行数
        /// </summary>
        public int InsertOutpPrescs(IHDOutpPrescList clsListOutpPresc)
        {
            m_clsValidate.CheckRequired(clsListOutpPresc, "clsListOutpPresc");
            int nRut = 0;
            // Lines are checked and inserted one at a time, so earlier lines have already been
            // inserted when a later one is checked. An empty list returns 0.
            foreach (IHDOutpPresc clsOutpPresc in clsListOutpPresc)
            {
                CheckPresc(clsOutpPresc);
                nRut += m_clsDAO.InsertOutpPresc(clsOutpPresc);
            }
            return nRut;
        }

        /// <summary>
        /// 删除门诊处方，医嘱单号和项目序号必填
        /// </summary>
        public int DeleteOutpPresc(string strSerialNO, int? nItemNO)
        {
            m_clsValidate.CheckRequired(strSerialNO, "strSerialNO");
            m_clsValidate.CheckRequired(nItemNO, "nItemNO");
            return m_clsDAO.DeleteOutpPresc(strSerialNO, nItemNO);
        }

        /// <summary>
        /// 改门诊处方，医嘱单号和项目序号必填
        /// </summary>
        public int UpdateOutpPresc(IHDOutpPresc clsOutpPresc)
        {
            CheckPresc(clsOutpPresc);
            return m_clsDAO.UpdateOutpPresc(clsOutpPresc);
        }
    }
}
