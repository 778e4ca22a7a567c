using TALLEREN.DataModel;

namespace DataDeal.IHDUserAdmin
{
    public partial class ComputerRules
    {
        /// <summary>
        /// 当前计算机的信息，计算机ID必填
        /// </summary>
        public int GetCurrentComputerInfo(string strComputerID, ref IHDComputerInfo clsComputerInfo)
        {
            m_clsValidate.CheckRequired(strComputerID, "strComputerID");
            return m_clsDAO.GetCurrentComputerInfo(strComputerID, ref clsComputerInfo);
        }
    }
}
