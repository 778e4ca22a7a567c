using TALLEREN.DataModel;

namespace DataDeal.IHDOrdersTreat
{
    public partial class DoctorOrderRules
    {
        /// <summary>
        /// 逐条插入医师医嘱，返回插入的总行数
        /// </summary>
        public int InsertDoctorOrder1(IHDDocOrderList list)
        {
            m_clsValidate.CheckRequired(list, "clsListDocOrder");
            int n = 0;
            foreach (IHDDocOrder c in list)
            {
                n += InsertDoctorOrder(c);
            }
            return n;
        }
    }
}
