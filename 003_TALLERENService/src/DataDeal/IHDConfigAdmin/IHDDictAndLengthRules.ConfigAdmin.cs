using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    public partial class IHDDictAndLengthRules
    {
        /// <summary>
        /// 门诊索引诊断用的科室
        /// </summary>
        public int GetClinicIndexDeptInfo(ref IHDDictAndLength clsDictAndLength)
        {
            m_clsValidate.CheckRequired(clsDictAndLength, "clsDictAndLength");
            return m_clsDAO.GetClinicIndexDeptInfo(ref clsDictAndLength);
        }

        /// <summary>
        /// 药库的药品，药库必填
        /// </summary>
        public int GetDrugStockInfo(string strStorage, ref IHDDictAndLength clsDictAndLength)
        {
            m_clsValidate.CheckRequired(strStorage, "strStorage");
            m_clsValidate.CheckRequired(clsDictAndLength, "clsDictAndLength");
            return m_clsDAO.GetDrugStockInfo(strStorage, ref clsDictAndLength);
        }
    }
}
