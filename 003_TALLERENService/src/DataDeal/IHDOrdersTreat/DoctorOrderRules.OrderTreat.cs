using TALLEREN.DataModel;

namespace DataDeal.IHDOrdersTreat
{
    public partial class DoctorOrderRules : IDoctorOrderRules
    {
        private void CheckKey(IHDDocOrder c)
        {
            m_clsValidate.CheckRequired(c, "clsDocOrder");
            m_clsValidate.CheckRequired(c.strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(c.nVisitID, "nVisitID");
            m_clsValidate.CheckRequired(c.nOrderNo, "nOrderNo");
        }

        /// <summary>
        /// 删除医师医嘱（病人ID、就诊次、医嘱号必填）
        /// </summary>
        public int DeleteDoctorOrder(IHDDocOrder c)
        {
            CheckKey(c);
            return m_clsDAO.DeleteDoctorOrder(c);
        }

        /// <summary>
        /// 保存（插入）医师医嘱（子医嘱号必填）
        /// </summary>
        public int Save(IHDDocOrder c)
        {
            m_clsValidate.CheckRequired(c, "clsDocOrder");
            m_clsValidate.CheckRequired(c.nOrderSubNo, "nOrderSubNo");
            return InsertDoctorOrder(c);
        }

        /// <summary>
        /// 按主键改写医师医嘱
        /// </summary>
        public int UpdateDoctorOrder(IHDDocOrder c)
        {
            CheckKey(c);
            m_clsValidate.CheckRequired(c.nOrderSubNo, "nOrderSubNo");
            return m_clsDAO.UpdateDoctorOrder(c);
        }

        /// <summary>
        /// 按主键改写医师医嘱
        /// </summary>
        public int Update(IHDDocOrder c)
        {
            return UpdateDoctorOrder(c);
        }

        /// <summary>
        /// 逐条删除医师医嘱，返回删除的总行数
        /// </summary>
        public int DeleteDoctorOrder1(IHDDocOrderList list)
        {
            m_clsValidate.CheckRequired(list, "clsListDocOrder");
            int n = 0;
            foreach (IHDDocOrder c in list) n += DeleteDoctorOrder(c);
            return n;
        }

        /// <summary>
        /// 逐条插入医师医嘱，返回插入的总行数
        /// </summary>
        public int InsertDoctorOrder1(IHDDocOrderList list)
        {
            m_clsValidate.CheckRequired(list, "clsListDocOrder");
            int n = 0;
            foreach (IHDDocOrder c in list) n += InsertDoctorOrder(c);
            return n;
        }

        /// <summary>
        /// 逐条改写医师医嘱，返回改动的总行数
        /// </summary>
        public int UpdateDoctorOrder1(IHDDocOrderList list)
        {
            m_clsValidate.CheckRequired(list, "clsListDocOrder");
            int n = 0;
            foreach (IHDDocOrder c in list) n += UpdateDoctorOrder(c);
            return n;
        }

        /// <summary>
        /// 医师医嘱是否存在（病人ID、就诊次、医嘱号必填）
        /// </summary>
        public int ExistDocOrder(IHDExistOrderQry q, ref bool bExists)
        {
            m_clsValidate.CheckRequired(q, "clsExistOrderQry");
            m_clsValidate.CheckRequired(q.strPatientID, "strPatientID");
            m_clsValidate.CheckRequired(q.nVisitID, "nVisitID");
            m_clsValidate.CheckRequired(q.nOrderNo, "nOrderNo");
            return m_clsDAO.ExistDocOrder(q, ref bExists);
        }

        /// <summary>
        /// 新的医师医嘱序号
        /// </summary>
        public int FetchNewDocOrderSerialNo(ref long lSerialNo)
        {
            return m_clsDAO.FetchNewDocOrderSerialNo(ref lSerialNo);
        }

        /// <summary>
        /// 病人某药品的医嘱条数（病人ID、医嘱代码必填）
        /// </summary>
        public int GetHuanyaoCount(string strPatientId, int? nVisitId, int? nRepeatIndicator, string strOrderCode, ref int nOrderCount)
        {
            m_clsValidate.CheckRequired(strPatientId, "strPatientId");
            m_clsValidate.CheckRequired(strOrderCode, "strOrderCode");
            return m_clsDAO.GetHuanyaoCount(strPatientId, nVisitId, nRepeatIndicator, strOrderCode, ref nOrderCount);
        }

        /// <summary>
        /// 病人最大医师医嘱号（病人ID必填）
        /// </summary>
        public int GetPatMaxDocOrderNo(string strPatID, int nVisitID, ref int nOrderNo)
        {
            m_clsValidate.CheckRequired(strPatID, "strPatID");
            return m_clsDAO.GetPatMaxDocOrderNo(strPatID, nVisitID, ref nOrderNo);
        }

        /// <summary>
        /// 记入临时医嘱表
        /// </summary>
        public int InsertDocOrderTemp(IHDDocOrder c)
        {
            CheckKey(c);
            return m_clsDAO.InsertDocOrderTemp(c);
        }

        /// <summary>
        /// 巡视卡
        /// </summary>
        public int SearchPatrolCardList(IHDOrderLabelQry q, ref IHDOrderLabelInfoList list)
        {
            m_clsValidate.CheckRequired(q, "clsOrderLabelQry");
            m_clsValidate.CheckRequired(list, "listOrderLabelInfo");
            return m_clsDAO.SearchPatrolCardList(q, ref list);
        }

        /// <summary>
        /// 医保对照信息（项目类别、项目代码必填）
        /// </summary>
        public int SearchInsuranceInfo(IHDInsuranceQuery q, ref IHDInsuranceResult c)
        {
            m_clsValidate.CheckRequired(q, "ihdparamIn");
            m_clsValidate.CheckRequired(q.strItemClass, "strItemClass");
            m_clsValidate.CheckRequired(q.strItemCode, "strItemCode");
            if (c == null) c = new IHDInsuranceResult();
            return m_clsDAO.SearchInsuranceInfo(q, ref c);
        }
    }
}
