/*
 * Business layer for in-hospital records. Each method runs CheckRequired through m_clsValidate on
 * its mandatory arguments, then passes the call unchanged to the matching PatsInHospitalDAO method
 * and returns that method's result and ref values. Optional arguments, such as the doctor code or
 * the visit number in some lookups, are not checked and reach the DAO as given.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDPatInfo
{
    /// <summary>
    /// PatsInHospitalRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class PatsInHospitalRules : RulesBase<PatsInHospitalDAO, PatsInHospitalValidate>
    {
        public PatsInHospitalRules(PatsInHospitalDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 由 DAOBase 形式的 DAO 建立
        /// </summary>
        public PatsInHospitalRules(DAOBase clsDAO) : base((PatsInHospitalDAO)clsDAO) { }


        /// <summary>
        /// 记一条在院记录，病人ID与住院次必填
        /// </summary>
        public int InsertInPatBasicInfo(IHDInPatBasicInfo clsInPatBasicInfo)
        {
            m_clsValidate.CheckRequired(clsInPatBasicInfo, "clsInPatBasicInfo");
            m_clsValidate.CheckRequired(clsInPatBasicInfo.strPatientID, "strPatientID");
            // Only the key fields are required; all other fields go into the INSERT as they stand.
            m_clsValidate.CheckRequired(clsInPatBasicInfo.nVisitID, "nVisitID");
            return m_clsDAO.InsertInPatBasicInfo(clsInPatBasicInfo);
        }

        /// <summary>
        /// 删病人的在院记录，病人ID必填
        /// </summary>
        public int DeletePatsInHospital(string strPatientID)
        {
            // The DAO deletes the record of every visit for this ID; no visit number plays any
            // part.
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            return m_clsDAO.DeletePatsInHospital(strPatientID);
        }

        /// <summary>
        /// 在院病人的预交金与费用总额：病人ID必填
        /// </summary>
        public int GetPrepayments(string strPatientId, int nVisitId, ref double? dPrepayments, ref double? dTotalCharge)
        {
            // nVisitId is not checked; it goes into the WHERE clause as given.
            m_clsValidate.CheckRequired(strPatientId, "strPatientId");
            return m_clsDAO.GetPrepayments(strPatientId, nVisitId, ref dPrepayments, ref dTotalCharge);
        }

        /// <summary>
        /// 在院病人基本信息
        /// </summary>
        public int GetInPatBasicInfo(IHDInPatQry clsInPatQry, ref IHDInPatBasicInfo clsInPatBasicInfo)
        {
            m_clsValidate.CheckRequired(clsInPatQry, "clsInPatQry");
            // The target object must be supplied as well as the query.
            m_clsValidate.CheckRequired(clsInPatBasicInfo, "clsInPatBasicInfo");
            return m_clsDAO.GetInPatBasicInfo(clsInPatQry, ref clsInPatBasicInfo);
        }

        /// <summary>
        /// 改在院记录：病人ID与住院次数必填
        /// </summary>
        public int UpdateInPatBasicInfo(IHDInPatBasicInfo clsInPatBasicInfo)
        {
            m_clsValidate.CheckRequired(clsInPatBasicInfo, "clsInPatBasicInfo");
            m_clsValidate.CheckRequired(clsInPatBasicInfo.strPatientID, "clsInPatBasicInfo.strPatientID");
            m_clsValidate.CheckRequired(clsInPatBasicInfo.nVisitID, "clsInPatBasicInfo.nVisitID");
            return m_clsDAO.UpdateInPatBasicInfo(clsInPatBasicInfo);
        }

        /// <summary>
        /// 科室（经治医生）的在院病人，科室必填
        /// </summary>
        public int GetPatientInfoList(string strDoctor, string strDeptCode, ref IHDINPatientInfoList clsList)
        {
            // strDoctor is optional: null lists the whole department, and a value narrows the list
            // to that doctor's patients.
            m_clsValidate.CheckRequired(strDeptCode, "strDeptCode");
            m_clsValidate.CheckRequired(clsList, "clsListINPatientInfo");
            return m_clsDAO.GetPatientInfoList(strDoctor, strDeptCode, ref clsList);
        }

        /// <summary>
        /// 科室在院病人数汇总，科室必填
        /// </summary>
        public int GetConCount(string strDoctor, string strDeptCode, ref IHDCountInfoList clsList)
        {
            // strDoctor is optional here too, but with null the per-doctor count comes back as 0.
            m_clsValidate.CheckRequired(strDeptCode, "strDeptCode");
            m_clsValidate.CheckRequired(clsList, "clsListCountInfo");
            return m_clsDAO.GetConCount(strDoctor, strDeptCode, ref clsList);
        }

        /// <summary>
        /// 按床号与病区取在院病人ID，病区必填
        /// </summary>
        public int GetInHospitalPatientID(int nBedNo, string strWardCode, ref string strPatientID)
        {
            // nBedNo is an int and is passed on unchecked.
            m_clsValidate.CheckRequired(strWardCode, "strWardCode");
            return m_clsDAO.GetInHospitalPatientID(nBedNo, strWardCode, ref strPatientID);
        }

        /// <summary>
        /// 病人该次住院是否在院（在院记录数写入 nPatCount），病人ID必填
        /// </summary>
        public int GetPatCount(string strPatientID, int nVisitID, ref int nPatCount)
        {
            // nVisitID is not checked; the DAO counts rows for this exact patient and visit pair.
            m_clsValidate.CheckRequired(strPatientID, "strPatientID");
            return m_clsDAO.GetPatCount(strPatientID, nVisitID, ref nPatCount);
        }
    }
}
