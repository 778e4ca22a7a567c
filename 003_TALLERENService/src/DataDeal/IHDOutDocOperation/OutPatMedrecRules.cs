/*
 * Validates arguments for outpatient medical records and for department record templates, then
 * hands each call to OutPatMedrecDAO and returns what the DAO returns. Record writes share
 * CheckMedrec and template writes share CheckTemplet, so save, update and delete demand the same
 * required fields. SavePatMedrec builds an upsert from two DAO calls: it tries an update first and
 * inserts only when the update reports no rows. Reads check the patient id or dept code and, for
 * list reads, the list that receives the rows.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDOutDocOperation
{
    /// <summary>
    /// OutPatMedrecRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class OutPatMedrecRules : RulesBase<OutPatMedrecDAO, OutPatMedrecValidate>
    {
        /// <summary>
        /// The DAO goes to RulesBase; m_clsDAO and m_clsValidate, which every method here uses, are
        /// not declared in this class and come from that base.
        /// </summary>
        public OutPatMedrecRules(OutPatMedrecDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 门诊病历：病人编号必填
        /// </summary>
        public int GetPatMedrec(string strPatientId, int nOutpId, ref IHDOutpMedrec clsOutpMedrec)
        {
            // Only the patient id is checked; nOutpId and the ref record go to the DAO as given.
            m_clsValidate.CheckRequired(strPatientId, "strPatientId");
            return m_clsDAO.GetPatMedrec(strPatientId, nOutpId, ref clsOutpMedrec);
        }

        /// <summary>
        /// 保存门诊病历：已有则改，没有则插入
        /// </summary>
        public int SavePatMedrec(IHDOutpMedrec clsOutpMedrec)
        {
            CheckMedrec(clsOutpMedrec);
            int nRut = m_clsDAO.UpdatePatMedrec(clsOutpMedrec);
            // Example: for a record with no stored row the update yields 0, so the insert runs and
            // its count is returned; when the update touches 1 row, that 1 is returned and no
            // insert happens.
            return nRut > 0 ? nRut : m_clsDAO.InsertPatMedrec(clsOutpMedrec);
        }

        /// <summary>
        /// 改门诊病历
        /// </summary>
        public int UpdatePatMedrec(IHDOutpMedrec clsOutpMedrec)
        {
            CheckMedrec(clsOutpMedrec);
            return m_clsDAO.UpdatePatMedrec(clsOutpMedrec);
        }

        private void CheckMedrec(IHDOutpMedrec clsOutpMedrec)
        {
            // The record is checked before its fields are read, because the next two lines
            // dereference it.
            m_clsValidate.CheckRequired(clsOutpMedrec, "clsOutpMedrec");
            m_clsValidate.CheckRequired(clsOutpMedrec.strPatientId, "clsOutpMedrec.strPatientId");
            m_clsValidate.CheckRequired(clsOutpMedrec.nOutpId, "clsOutpMedrec.nOutpId");
        }

        /// <summary>
        /// 病人的门诊病历列表
        /// </summary>
        public int GetPatMedrecList(string strPatientId, ref IHDOutpMedrecList clsOutpMedrecList)
        {
            m_clsValidate.CheckRequired(strPatientId, "strPatientId");
            m_clsValidate.CheckRequired(clsOutpMedrecList, "clsOutpMedrecList");
            return m_clsDAO.GetPatMedrecList(strPatientId, ref clsOutpMedrecList);
        }

        /// <summary>
        /// 保存病历模板
        /// </summary>
        public int SaveMedrecTemplet(IHDDiseaseDict clsDiseaseDict)
        {
            CheckTemplet(clsDiseaseDict);
            return m_clsDAO.SaveMedrecTemplet(clsDiseaseDict);
        }

        /// <summary>
        /// 科室的病历模板
        /// </summary>
        public int GetMedrecTemplets(string strDeptCode, ref IHDDiseaseDictList clsDiseaseDictList)
        {
            m_clsValidate.CheckRequired(strDeptCode, "strDeptCode");
            m_clsValidate.CheckRequired(clsDiseaseDictList, "clsDiseaseDictList");
            return m_clsDAO.GetMedrecTemplets(strDeptCode, ref clsDiseaseDictList);
        }

        /// <summary>
        /// 删病历模板
        /// </summary>
        public int DeleteMedrecTemplet(IHDDiseaseDict clsDiseaseDict)
        {
            // Delete runs the same check as save, so it needs the dept code and disease filled in
            // just as a save does.
            CheckTemplet(clsDiseaseDict);
            return m_clsDAO.DeleteMedrecTemplet(clsDiseaseDict);
        }

        /// <summary>
        /// 改病历模板内容
        /// </summary>
        public int UpdateMedrecTemplet(IHDDiseaseDict clsDiseaseDict, string strSymptom)
        {
            // strSymptom is passed on unchecked; only the template's dept code and disease are
            // required.
            CheckTemplet(clsDiseaseDict);
            return m_clsDAO.UpdateMedrecTemplet(clsDiseaseDict, strSymptom);
        }

        private void CheckTemplet(IHDDiseaseDict clsDiseaseDict)
        {
            m_clsValidate.CheckRequired(clsDiseaseDict, "clsDiseaseDict");
            m_clsValidate.CheckRequired(clsDiseaseDict.strDeptCode, "clsDiseaseDict.strDeptCode");
            m_clsValidate.CheckRequired(clsDiseaseDict.strDisease, "clsDiseaseDict.strDisease");
        }
    }
}
