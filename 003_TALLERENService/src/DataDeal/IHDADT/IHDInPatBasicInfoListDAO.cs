/*
 * Lists the in-hospital patients of one ward who have had no order entered and no bill item
 * charged since they entered the ward, with name, sex, inpatient number and department name,
 * ordered by bed number.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDADT
{
    /// <summary>
    /// IHDInPatBasicInfoListDAO：数据访问
    /// </summary>
    public class IHDInPatBasicInfoListDAO : DAOBase
    {
        public IHDInPatBasicInfoListDAO(ISession session) : base(session) { }

        /// <summary>
        /// 病区里入科后还没有医嘱和计费的在院病人（可撤销入科）
        /// </summary>
        public int GetCanCancelTransInPats(string strWardCode, ref IHDInPatBasicInfoList clsListCanCancelTransInPats)
        {
            // Both NOT EXISTS tests compare against adm_ward_date_time. With ward entry at 10:00,
            // an order entered at 09:00 still leaves the patient listed, but one entered at 10:30
            // removes them. Rows are mapped by PatMasterIndexDAO.ReadInPatBasicInfo.
            return Fill(clsListCanCancelTransInPats, Sql("SELECT h.*, m.name, m.sex, m.inp_no, d.dept_name FROM pats_in_hospital h"
                + " LEFT JOIN pat_master_index m ON m.patient_id = h.patient_id LEFT JOIN dept_dict d ON d.dept_code = h.dept_code"
                + " WHERE h.ward_code = :ward_code"
                + " AND NOT EXISTS (SELECT 1 FROM orders o WHERE o.patient_id = h.patient_id AND o.visit_id = h.visit_id AND o.enter_date_time >= h.adm_ward_date_time)"
                + " AND NOT EXISTS (SELECT 1 FROM inp_bill_detail b WHERE b.patient_id = h.patient_id AND b.visit_id = h.visit_id AND b.billing_date_time >= h.adm_ward_date_time)"
                + " ORDER BY h.bed_no").SetParam("ward_code", strWardCode), DataDeal.IHDPatInfo.PatMasterIndexDAO.ReadInPatBasicInfo);
        }
    }
}
