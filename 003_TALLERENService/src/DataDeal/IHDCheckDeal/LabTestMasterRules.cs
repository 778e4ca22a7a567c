/*
 * Business-rule layer over LabTestMasterDAO. Each method runs CheckRequired on its arguments, then
 * calls the DAO method of the same name and returns its count. FetchNewLabTestNo checks nothing.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// LabTestMasterRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class LabTestMasterRules : RulesBase<LabTestMasterDAO, LabTestMasterValidate>
    {
        public LabTestMasterRules(LabTestMasterDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 插入检验申请主记录：申请、检验号、病人ID必填
        /// </summary>
        public int InsertPatLabTestMaster(IHDLabTestApply clsLabTestApply)
        {
            // Checks run from the outside in (apply, test number, patient info, patient ID), so
            // each object is checked before its member is read.
            m_clsValidate.CheckRequired(clsLabTestApply, "clsLabTestApply");
            m_clsValidate.CheckRequired(clsLabTestApply.strTestNo, "clsLabTestApply.strTestNo");
            m_clsValidate.CheckRequired(clsLabTestApply.clsPatBasicInfo, "clsLabTestApply.clsPatBasicInfo");
            m_clsValidate.CheckRequired(clsLabTestApply.clsPatBasicInfo.strPatientID, "clsLabTestApply.clsPatBasicInfo.strPatientID");
            return m_clsDAO.InsertPatLabTestMaster(clsLabTestApply);
        }

        /// <summary>
        /// 删除检验申请主记录
        /// </summary>
        public int DeletePatLabTestMaster(string strApplyNum)
        {
            // strApplyNum is the test number of the row to delete.
            m_clsValidate.CheckRequired(strApplyNum, "strApplyNum");
            return m_clsDAO.DeletePatLabTestMaster(strApplyNum);
        }

        /// <summary>
        /// 检验号是否存在
        /// </summary>
        public int ExistsLabTestNo(string strTestNo, ref bool bExists)
        {
            m_clsValidate.CheckRequired(strTestNo, "strTestNo");
            return m_clsDAO.ExistsLabTestNo(strTestNo, ref bExists);
        }

        /// <summary>
        /// 新检验号的序号部分
        /// </summary>
        public int FetchNewLabTestNo(ref string strTestNo)
        {
            // There is nothing to check here, since the number comes from the database sequence.
            return m_clsDAO.FetchNewLabTestNo(ref strTestNo);
        }

        /// <summary>
        /// 各检验号的结果状态
        /// </summary>
        public int GetLabResultStatusList(IHDTestNoList clsListLabTestNo, ref IHDLabResultStatusInfoList clsListLabResultStatusInfo)
        {
            // Both lists are required. An empty test-number list still passes to the DAO, which
            // returns 0 without querying.
            m_clsValidate.CheckRequired(clsListLabTestNo, "clsListLabTestNo");
            m_clsValidate.CheckRequired(clsListLabResultStatusInfo, "clsListLabResultStatusInfo");
            return m_clsDAO.GetLabResultStatusList(clsListLabTestNo, ref clsListLabResultStatusInfo);
        }
    }
}
