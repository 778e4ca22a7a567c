/*
 * Reads and writes the pats_in_hospital table, one row per patient visit keyed by patient_id and
 * visit_id, using NHibernate SQL queries built with the DAOBase helpers Sql, SetParam, Execute,
 * Select, Scalar and Fill. Writes bind each field of an IHDInPatBasicInfo to a named parameter.
 * Reads map result rows back into model objects by column name, so SQL aliases and the reader keys
 * must stay in step. The department list and the department counts query the same table, and
 * DeptQuery adds the optional doctor filter to the list. Basic info for one in-patient is fetched
 * by a PatMasterIndexDAO built on the same session.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDPatInfo
{
    /// <summary>
    /// PatsInHospitalDAO：数据访问
    /// </summary>
    public class PatsInHospitalDAO : DAOBase
    {
        public PatsInHospitalDAO(ISession session) : base(session) { }

        /// <summary>
        /// 记一条在院记录
        /// </summary>
        public int InsertInPatBasicInfo(IHDInPatBasicInfo clsInPatBasicInfo)
        {
            // Parameters are bound by name, so the SetParam order need not follow the column list,
            // but every :name in the SQL needs a matching SetParam. ePatCondition and
            // eNursingClass are bound as the enum values, the same way GetConCount binds its
            // filters, so the counts there compare against what is stored here. The method returns
            // whatever Execute returns.
            return Execute(Sql("INSERT INTO pats_in_hospital (patient_id, visit_id, ward_code, dept_code, bed_no, admission_date_time,"
                + " adm_ward_date_time, diagnosis, patient_condition, nursing_class, doctor_in_charge, operating_date, billing_date_time,"
                + " prepayments, total_costs, total_charges) VALUES (:patient_id, :visit_id, :ward_code, :dept_code, :bed_no,"
                + " :admission_date_time, :adm_ward_date_time, :diagnosis, :patient_condition, :nursing_class, :doctor_in_charge,"
                + " :operating_date, :billing_date_time, :prepayments, :total_costs, :total_charges)")
                .SetParam("patient_id", clsInPatBasicInfo.strPatientID).SetParam("visit_id", clsInPatBasicInfo.nVisitID).SetParam("ward_code", clsInPatBasicInfo.strWardCode).SetParam("dept_code", clsInPatBasicInfo.strDeptCode)
                .SetParam("bed_no", clsInPatBasicInfo.nBedNo).SetParam("admission_date_time", clsInPatBasicInfo.dtAdmissionDateTime).SetParam("adm_ward_date_time", clsInPatBasicInfo.dtAdmWardDateTime)
                .SetParam("diagnosis", clsInPatBasicInfo.strDiagnosis).SetParam("patient_condition", clsInPatBasicInfo.ePatCondition).SetParam("nursing_class", clsInPatBasicInfo.eNursingClass)
                .SetParam("doctor_in_charge", clsInPatBasicInfo.strDoctorInCharge).SetParam("operating_date", clsInPatBasicInfo.dtOperatingDate).SetParam("billing_date_time", clsInPatBasicInfo.dtBillingDateTime)
                .SetParam("prepayments", clsInPatBasicInfo.dPrepayments).SetParam("total_costs", clsInPatBasicInfo.dTotalCosts).SetParam("total_charges", clsInPatBasicInfo.dTotalCharges));
        }

        /// <summary>
        /// 删病人的在院记录
        /// </summary>
        public int DeletePatsInHospital(string strPatientID)
        {
            // The match is on patient_id alone, so rows for every visit of that patient are
            // removed, not just one visit.
            return Execute(Sql("DELETE FROM pats_in_hospital WHERE patient_id = :patient_id").SetParam("patient_id", strPatientID));
        }

        /// <summary>
        /// 在院病人的预交金与费用总额
        /// </summary>
        public int GetPrepayments(string strPatientId, int nVisitId, ref double? dPrepayments, ref double? dTotalCharge)
        {
            // The query filters on both key columns; if more than one row matched, only the first
            // is read below.
            IList<IDictionary> listRow = Select(Sql("SELECT prepayments, total_charges FROM pats_in_hospital WHERE patient_id = :patient_id AND visit_id = :visit_id")
                .SetParam("patient_id", strPatientId).SetParam("visit_id", nVisitId));
            // With no row, dPrepayments and dTotalCharge keep whatever the caller passed in, so
            // callers should test the returned count before using them.
            if (listRow.Count > 0)
            {
                dPrepayments = ReadDouble(listRow[0], "prepayments");
                dTotalCharge = ReadDouble(listRow[0], "total_charges");
            }
            // A result of 0 means that visit has no in-hospital record.
            return listRow.Count;
        }

        /// <summary>
        /// 在院病人基本信息（与 PatMasterIndexDAO 同一查询）
        /// </summary>
        public int GetInPatBasicInfo(IHDInPatQry clsInPatQry, ref IHDInPatBasicInfo clsInPatBasicInfo)
        {
            // The work is handed to a PatMasterIndexDAO built on this DAO's m_clsSession, so both
            // run on the same session; the return value and the ref result are that DAO's.
            return new PatMasterIndexDAO(m_clsSession).GetInPatBasicInfo(clsInPatQry, ref clsInPatBasicInfo);
        }

        /// <summary>
        /// 改在院记录（按病人ID与住院次数）
        /// </summary>
        public int UpdateInPatBasicInfo(IHDInPatBasicInfo clsInPatBasicInfo)
        {
            // patient_id and visit_id appear only in the WHERE clause, so this method can never
            // change the key. Every other listed column is overwritten from the object. A result
            // of 0 means no row had that key.
            return Execute(Sql("UPDATE pats_in_hospital SET ward_code = :ward_code, dept_code = :dept_code, bed_no = :bed_no,"
                + " adm_ward_date_time = :adm_ward_date_time, diagnosis = :diagnosis, patient_condition = :patient_condition,"
                + " nursing_class = :nursing_class, operating_date = :operating_date, doctor_in_charge = :doctor_in_charge,"
                + " prepayments = :prepayments, total_costs = :total_costs, total_charges = :total_charges, admission_date_time ="
                + " :admission_date_time, billing_date_time = :billing_date_time"
                + " WHERE patient_id = :patient_id AND visit_id = :visit_id")
                .SetParam("ward_code", clsInPatBasicInfo.strWardCode).SetParam("dept_code", clsInPatBasicInfo.strDeptCode).SetParam("bed_no", clsInPatBasicInfo.nBedNo)
                .SetParam("adm_ward_date_time", clsInPatBasicInfo.dtAdmWardDateTime).SetParam("diagnosis", clsInPatBasicInfo.strDiagnosis).SetParam("patient_condition", clsInPatBasicInfo.ePatCondition)
                .SetParam("nursing_class", clsInPatBasicInfo.eNursingClass).SetParam("operating_date", clsInPatBasicInfo.dtOperatingDate).SetParam("doctor_in_charge", clsInPatBasicInfo.strDoctorInCharge)
                .SetParam("prepayments", clsInPatBasicInfo.dPrepayments).SetParam("total_costs", clsInPatBasicInfo.dTotalCosts).SetParam("total_charges", clsInPatBasicInfo.dTotalCharges)
                .SetParam("admission_date_time", clsInPatBasicInfo.dtAdmissionDateTime).SetParam("billing_date_time", clsInPatBasicInfo.dtBillingDateTime)
                .SetParam("patient_id", clsInPatBasicInfo.strPatientID).SetParam("visit_id", clsInPatBasicInfo.nVisitID));
        }

        /// <summary>
        /// 按科室（及经治医生）建在院病人查询
        /// </summary>
        private ISQLQuery DeptQuery(string strSelect, string strDoctor, string strDeptCode, string strTail)
        {
            // strSelect must alias pats_in_hospital as h and must not carry a WHERE of its own,
            // because this line appends the first condition.
            StringBuilder sb = new StringBuilder(strSelect + " WHERE h.dept_code = :dept_code");
            // The doctor condition and its parameter are added under the same test, so the SQL
            // text and the bound parameters always match.
            if (strDoctor != null)
            {
                sb.Append(" AND h.doctor_in_charge = :doctor");
            }
            // Example: with strDoctor null and strTail " ORDER BY h.bed_no, h.patient_id", the SQL
            // is "<select> WHERE h.dept_code = :dept_code ORDER BY h.bed_no, h.patient_id", and
            // only dept_code is bound.
            ISQLQuery clsQuery = Sql(sb.Append(strTail).ToString()).SetParam("dept_code", strDeptCode);
            if (strDoctor != null)
            {
                clsQuery.SetParam("doctor", strDoctor);
            }
            return clsQuery;
        }

        /// <summary>
        /// 科室（经治医生）的在院病人
        /// </summary>
        public int GetPatientInfoList(string strDoctor, string strDeptCode, ref IHDINPatientInfoList clsList)
        {
            // Each in-hospital row is inner-joined to its pat_master_index row, so a visit whose
            // patient has no master row is left out. Age is PostgreSQL's whole years from
            // date_of_birth to the current date. For example, a patient whose birthday has not yet
            // come this year gets one year less than the plain difference of years. A null birth
            // date gives a null age.
            ISQLQuery clsQuery = DeptQuery("SELECT h.*, m.name, m.sex, m.mailing_address, m.date_of_birth, m.charge_type,"
                + " CAST(date_part('year', age(m.date_of_birth)) AS integer) AS age FROM pats_in_hospital h JOIN pat_master_index m ON m.patient_id = h.patient_id",
                strDoctor, strDeptCode, " ORDER BY h.bed_no, h.patient_id");
            // The lambda turns each result row into one IHDINPatientInfo, and Fill receives these
            // together with clsList. The column names read here must match the select list, where
            // h.* supplies the pats_in_hospital columns.
            return Fill(clsList, clsQuery, clsRow =>
            {
                IHDINPatientInfo clsINPatientInfo = new IHDINPatientInfo();
                clsINPatientInfo.strPatientID = ReadString(clsRow, "patient_id");
                clsINPatientInfo.nVisitID = ReadInt(clsRow, "visit_id");
                clsINPatientInfo.strWardCode = ReadString(clsRow, "ward_code");
                clsINPatientInfo.strDeptCode = ReadString(clsRow, "dept_code");
                clsINPatientInfo.nBedNo = ReadInt(clsRow, "bed_no");
                clsINPatientInfo.dtAdmWardDateTime = ReadDateTime(clsRow, "adm_ward_date_time");
                clsINPatientInfo.strDiagnosis = ReadString(clsRow, "diagnosis");
                clsINPatientInfo.ePatCondition = ReadEnum<IHDEnumPatientStatus>(clsRow, "patient_condition");
                clsINPatientInfo.eNursingClass = ReadEnum<IHDEnumNursingClass>(clsRow, "nursing_class");
                clsINPatientInfo.dtOperatingDate = ReadDateTime(clsRow, "operating_date");
                clsINPatientInfo.strDoctorInCharge = ReadString(clsRow, "doctor_in_charge");
                clsINPatientInfo.dPrepayments = ReadDouble(clsRow, "prepayments");
                clsINPatientInfo.dTotalCosts = ReadDouble(clsRow, "total_costs");
                clsINPatientInfo.dTotalCharges = ReadDouble(clsRow, "total_charges");
                clsINPatientInfo.dtAdmissionDateTime = ReadDateTime(clsRow, "admission_date_time");
                clsINPatientInfo.dtBillingDateTime = ReadDateTime(clsRow, "billing_date_time");
                clsINPatientInfo.strName = ReadString(clsRow, "name");
                clsINPatientInfo.strSex = ReadString(clsRow, "sex");
                clsINPatientInfo.strMailingAddress = ReadString(clsRow, "mailing_address");
                clsINPatientInfo.dtBirthDate = ReadDateTime(clsRow, "date_of_birth");
                clsINPatientInfo.strChargeType = ReadString(clsRow, "charge_type");
                // "age" is the alias produced by the CAST in the select, not a table column.
                clsINPatientInfo.nAge = ReadInt(clsRow, "age");
                return clsINPatientInfo;
            });
        }

        /// <summary>
        /// 科室在院病人数的汇总：全部、本医生、今日入院、今日手术、各护理等级、各病情
        /// </summary>
        public int GetConCount(string strDoctor, string strDeptCode, ref IHDCountInfoList clsList)
        {
            // All counts come from one aggregate pass over the department's rows. With no GROUP
            // BY, PostgreSQL returns exactly one row even when the department has no patients, and
            // every count is then 0. Each FILTER counts only the rows that meet its own condition.
            // The two date counts compare only the date part with the database's current date, and
            // null dates are never counted. When strDoctor is null, h.doctor_in_charge = NULL is
            // never true, so pat_con is 0.
            ISQLQuery clsQuery = Sql("SELECT count(*) AS inp_all, count(*) FILTER (WHERE h.doctor_in_charge = :doctor) AS pat_con,"
                + " count(*) FILTER (WHERE CAST(h.admission_date_time AS date) = CURRENT_DATE) AS adtr_con,"
                + " count(*) FILTER (WHERE CAST(h.operating_date AS date) = CURRENT_DATE) AS surg_con,"
                + " count(*) FILTER (WHERE h.nursing_class = :hlt) AS hlt_con, count(*) FILTER (WHERE h.nursing_class = :hld) AS hld_con,"
                + " count(*) FILTER (WHERE h.nursing_class = :hlz) AS hlz_con, count(*) FILTER (WHERE h.nursing_class = :hlx) AS hlx_con,"
                + " count(*) FILTER (WHERE h.patient_condition = :con_w) AS con_w, count(*) FILTER (WHERE h.patient_condition = :con_z) AS con_z,"
                + " count(*) FILTER (WHERE h.patient_condition = :con_p) AS con_p FROM pats_in_hospital h WHERE h.dept_code = :dept_code")
                .SetParam("doctor", strDoctor).SetParam("dept_code", strDeptCode)
                .SetParam("hlt", IHDEnumNursingClass.SPECIAL_CLASS).SetParam("hld", IHDEnumNursingClass.FIRST_CLASS)
                .SetParam("hlz", IHDEnumNursingClass.SECOND_CLASS).SetParam("hlx", IHDEnumNursingClass.THIRD_CLASS)
                .SetParam("con_w", IHDEnumPatientStatus.DANGER).SetParam("con_z", IHDEnumPatientStatus.INTENSIVE).SetParam("con_p", IHDEnumPatientStatus.NORMAL);
            // Fill therefore receives a single row. strFlag carries the department code the counts
            // were taken for.
            return Fill(clsList, clsQuery, clsRow =>
            {
                IHDCountInfo clsCountInfo = new IHDCountInfo();
                clsCountInfo.strFlag = strDeptCode;
                clsCountInfo.nInpAll = ReadInt(clsRow, "inp_all");
                clsCountInfo.nPatCon = ReadInt(clsRow, "pat_con");
                clsCountInfo.nADTRCon = ReadInt(clsRow, "adtr_con");
                clsCountInfo.nSURGCon = ReadInt(clsRow, "surg_con");
                clsCountInfo.nHLTCon = ReadInt(clsRow, "hlt_con");
                clsCountInfo.nHLDCon = ReadInt(clsRow, "hld_con");
                clsCountInfo.nHLZCon = ReadInt(clsRow, "hlz_con");
                clsCountInfo.nHLXCon = ReadInt(clsRow, "hlx_con");
                clsCountInfo.nConW = ReadInt(clsRow, "con_w");
                clsCountInfo.nConZ = ReadInt(clsRow, "con_z");
                clsCountInfo.nConP = ReadInt(clsRow, "con_p");
                return clsCountInfo;
            });
        }

        /// <summary>
        /// 按床号与病区取在院病人ID
        /// </summary>
        public int GetInHospitalPatientID(int nBedNo, string strWardCode, ref string strPatientID)
        {
            // List() on this one-column SQL query yields the bare patient_id values. There is no
            // ORDER BY, so if several rows share the bed and ward, which one comes first is not
            // fixed.
            IList list = Sql("SELECT patient_id FROM pats_in_hospital WHERE bed_no = :bed_no AND ward_code = :ward_code")
                .SetParam("bed_no", nBedNo).SetParam("ward_code", strWardCode).List();
            // With no match, strPatientID is left as passed in. The return value is the number of
            // matching rows, not a yes/no.
            if (list.Count > 0)
            {
                strPatientID = (string)list[0];
            }
            return list.Count;
        }

        /// <summary>
        /// 病人该次住院的在院记录数
        /// </summary>
        public int GetPatCount(string strPatientID, int nVisitID, ref int nPatCount)
        {
            // In PostgreSQL count(*) is a 64-bit value, so Convert.ToInt32 is used instead of a
            // direct unboxing cast. The same number is both written to nPatCount and returned.
            nPatCount = Convert.ToInt32(Scalar(Sql("SELECT count(*) FROM pats_in_hospital WHERE patient_id = :patient_id AND visit_id = :visit_id")
                .SetParam("patient_id", strPatientID).SetParam("visit_id", nVisitID)));
            return nPatCount;
        }
    }
}
