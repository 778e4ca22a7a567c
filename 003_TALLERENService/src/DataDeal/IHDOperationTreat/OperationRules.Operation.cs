using TALLEREN.DataModel;

namespace DataDeal.IHDOperationTreat
{
    public partial class OperationRules
    {
        /// <summary>
        /// 插入病人的手术（病人ID、就诊次、手术序号必填）
        /// </summary>
        public int InsertPatOperInfo(IHDPatOperationInfo clsPatOperationInfo)
        {
            m_clsValidate.CheckRequired(clsPatOperationInfo, "clsPatOperationInfo");
            m_clsValidate.CheckRequired(clsPatOperationInfo.strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(clsPatOperationInfo.nVisitID, "nVisitID");
            m_clsValidate.CheckRequired(clsPatOperationInfo.nOperationNo, "nOperationNo");
            return m_clsDAO.InsertPatOperInfo(clsPatOperationInfo);
        }

        /// <summary>
        /// 删除病人的手术（病人ID必填），返回删除的行数
        /// </summary>
        public int DeletePatOperInfo(IHDPatOperationInfo clsPatOperationInfo)
        {
            m_clsValidate.CheckRequired(clsPatOperationInfo, "clsPatOperationInfo");
            m_clsValidate.CheckRequired(clsPatOperationInfo.strPatientID, "strPatientID");
            return m_clsDAO.DeletePatOperInfo(clsPatOperationInfo);
        }

        /// <summary>
        /// 新的手术号
        /// </summary>
        public int FetchNewOperationNo(ref string strSerialNo)
        {
            return m_clsDAO.FetchNewOperationNo(ref strSerialNo);
        }
    }
}
