/*
 * Reads and updates patient data spread over the master index (alias m), visits (v), in-hospital
 * rows (h), and department and bed dictionaries. For discharged patients it also reads diagnoses
 * and operations through other DAOs on the same session. Most searches are built in two passes: an
 * AND clause is appended for each non-null filter, then the same tests bind the matching
 * parameters. PatBasicQuery, OutPatQuery and SearchSynthetic share this work between the list,
 * paged and count methods. Static Read methods turn one row dictionary into one model object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using DataDeal.IHDDiagInfo;
using DataDeal.IHDOperationTreat;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDPatInfo
{
    /// <summary>
    /// PatMasterIndexDAO：数据访问
    /// </summary>
    public class PatMasterIndexDAO : DAOBase
    {
        public PatMasterIndexDAO(ISession session) : base(session) { }

        /// <summary>
        /// Returns visit rows with the patient's name, sex, birth date and inpatient number from
        /// the master index, plus both department names. dept_dict is joined twice under different
        /// aliases so the admission and discharge departments each get a name. All joins are LEFT,
        /// so a visit with no master index row or an unknown department code is kept with NULL in
        /// those columns. Callers add their own WHERE.
        /// </summary>
        private const string PAT_VISIT_SELECT = "SELECT v.*, m.name, m.sex, m.date_of_birth, m.inp_no, a.dept_name AS dept_admission_to_name,"
            + " f.dept_name AS dept_discharge_from_name FROM pat_visit v LEFT JOIN pat_master_index m ON m.patient_id = v.patient_id"
            + " LEFT JOIN dept_dict a ON a.dept_code = v.dept_admission_to LEFT JOIN dept_dict f ON f.dept_code = v.dept_discharge_from";
        /// <summary>
        /// Returns in-hospital rows inner joined to the master index, so an in-hospital row with no
        /// master index entry is left out. Department name and bed label come from LEFT joins, the
        /// bed by ward and bed number. The database computes age as whole years from date_of_birth
        /// to today, so someone one day short of their fortieth birthday gets 39.
        /// </summary>
        private const string IN_PAT_SELECT = "SELECT h.*, m.name, m.sex, m.inp_no, m.charge_type, m.name_phonetic, m.birth_place, m.date_of_birth,"
            + " m.next_of_kin, m.next_of_kin_phone, m.identity, m.mailing_address, m.zip_code, m.phone_number_home,"
            + " CAST(date_part('year', age(m.date_of_birth)) AS integer) AS age, d.dept_name, b.bed_label"
            + " FROM pats_in_hospital h JOIN pat_master_index m ON m.patient_id = h.patient_id"
            + " LEFT JOIN dept_dict d ON d.dept_code = h.dept_code LEFT JOIN bed_rec b ON b.ward_code = h.ward_code AND b.bed_no = h.bed_no";
        /// <summary>
        /// This column list is shared by both synthetic searches. It names the aliases m, h, b and
        /// d, so any SELECT using it must supply them, which SearchSynthetic does by adding the d
        /// and b joins. The visit, date and department columns that differ per caller come before
        /// this list.
        /// </summary>
        private const string SYNTHETIC_COLUMNS = "m.name, m.sex, m.date_of_birth, m.charge_type, m.mailing_address, m.next_of_kin, m.inp_no,"
            + " m.unit_in_contract, m.identity, m.phone_number_home, h.prepayments, h.patient_condition, h.nursing_class, h.adm_ward_date_time,"
            + " h.total_charges, h.diagnosis, h.bed_no, b.bed_class, b.bed_label, d.dept_name";
        /// <summary>
        /// Restricts results to discharged visits: the WHERE already holds discharge_date_time IS
        /// NOT NULL, so every condition added after this text starts with AND. The master index is
        /// inner joined, which excludes visits with no master index row. GetCommunicableDiseaseInfo
        /// splices joins in front of this WHERE by text replacement, so the text must contain "
        /// WHERE" exactly once.
        /// </summary>
        private const string OUT_PAT_FROM = " FROM pat_visit v JOIN pat_master_index m ON m.patient_id = v.patient_id"
            + " LEFT JOIN dept_dict f ON f.dept_code = v.dept_discharge_from WHERE v.discharge_date_time IS NOT NULL";

        /// <summary>
        /// 住院记录行（含主索引的姓名、性别、出生日期、住院号与科室名）
        /// </summary>
        internal static IHDPatVisitInfo ReadPatVisitInfo(IDictionary clsRow)
        {
            // Reads rows shaped by PAT_VISIT_SELECT. The last six keys are the joined master index
            // columns and the two department name aliases, so any query feeding this reader has to
            // supply them under those names.
            IHDPatVisitInfo clsPatVisitInfo = new IHDPatVisitInfo();
            clsPatVisitInfo.strPatientID = ReadString(clsRow, "patient_id");
            clsPatVisitInfo.nVisitID = ReadInt(clsRow, "visit_id");
            clsPatVisitInfo.strHospitalID = ReadString(clsRow, "hospital_id");
            clsPatVisitInfo.strHospitalName = ReadString(clsRow, "hospital_name");
            clsPatVisitInfo.ePatientClass = ReadEnum<IHDEnumPatientClass>(clsRow, "patient_class");
            clsPatVisitInfo.ePatAdmCondition = ReadEnum<IHDEnumPatAdmCondition>(clsRow, "pat_adm_condition");
            clsPatVisitInfo.dtAdmissionDateTime = ReadDateTime(clsRow, "admission_date_time");
            clsPatVisitInfo.strDeptAdmissionTo = ReadString(clsRow, "dept_admission_to");
            clsPatVisitInfo.dtDischargeDateTime = ReadDateTime(clsRow, "discharge_date_time");
            clsPatVisitInfo.strDeptDischargeFrom = ReadString(clsRow, "dept_discharge_from");
            clsPatVisitInfo.chDischargeDisposition = ReadChar(clsRow, "discharge_disposition");
            clsPatVisitInfo.strDoctorInCharge = ReadString(clsRow, "doctor_in_charge");
            clsPatVisitInfo.strChargeType = ReadString(clsRow, "charge_type");
            clsPatVisitInfo.dtCatalogDate = ReadDateTime(clsRow, "catalog_date");
            clsPatVisitInfo.strAlergyDrugs = ReadString(clsRow, "alergy_drugs");
            clsPatVisitInfo.strDirector = ReadString(clsRow, "director");
            clsPatVisitInfo.strAttendingDoctor = ReadString(clsRow, "attending_doctor");
            clsPatVisitInfo.strConsultingDoctor = ReadString(clsRow, "consulting_doctor");
            clsPatVisitInfo.strCataloger = ReadString(clsRow, "cataloger");
            clsPatVisitInfo.strMaritalStatus = ReadString(clsRow, "marital_status");
            clsPatVisitInfo.strIdentity = ReadString(clsRow, "identity");
            clsPatVisitInfo.strOccupation = ReadString(clsRow, "occupation");
            clsPatVisitInfo.strServiceAgency = ReadString(clsRow, "service_agency");
            clsPatVisitInfo.dTotalCosts = ReadDouble(clsRow, "total_costs");
            clsPatVisitInfo.dTotalPayments = ReadDouble(clsRow, "total_payments");
            clsPatVisitInfo.dBodyHeight = ReadDouble(clsRow, "body_height");
            clsPatVisitInfo.dBodyWeight = ReadDouble(clsRow, "body_weight");
            clsPatVisitInfo.strInsuranceNo = ReadString(clsRow, "insurance_no");
            clsPatVisitInfo.strMedicalPayWay = ReadString(clsRow, "medical_pay_way");
            clsPatVisitInfo.strBloodType = ReadString(clsRow, "blood_type");
            // blood_type_rh is unboxed straight to bool?. That works only when the value is null
            // or a boxed bool; any other runtime type throws InvalidCastException.
            clsPatVisitInfo.bBloodTypeRH = (bool?)ReadValue(clsRow, "blood_type_rh");
            clsPatVisitInfo.strAdmittedBy = ReadString(clsRow, "admitted_by");
            clsPatVisitInfo.eFollowIndicator = ReadEnum<IHDEnumPatVisitFollowIndicator>(clsRow, "follow_indicator");
            clsPatVisitInfo.nICUDays = ReadInt(clsRow, "icu_days");
            clsPatVisitInfo.nCCUDays = ReadInt(clsRow, "ccu_days");
            clsPatVisitInfo.strName = ReadString(clsRow, "name");
            clsPatVisitInfo.strSex = ReadString(clsRow, "sex");
            clsPatVisitInfo.dtDateOfBirth = ReadDateTime(clsRow, "date_of_birth");
            clsPatVisitInfo.strInpNo = ReadString(clsRow, "inp_no");
            clsPatVisitInfo.strDeptAdmissionToName = ReadString(clsRow, "dept_admission_to_name");
            clsPatVisitInfo.strDeptDischargeFromName = ReadString(clsRow, "dept_discharge_from_name");
            return clsPatVisitInfo;
        }

        /// <summary>
        /// 在院病人行
        /// </summary>
        internal static IHDInPatBasicInfo ReadInPatBasicInfo(IDictionary clsRow)
        {
            // Reads rows shaped by IN_PAT_SELECT. h.* supplies the in-hospital columns and the
            // rest come from the joined tables. age is taken from the computed SQL column, not
            // worked out here.
            IHDInPatBasicInfo clsInPatBasicInfo = new IHDInPatBasicInfo();
            clsInPatBasicInfo.strPatientID = ReadString(clsRow, "patient_id");
            clsInPatBasicInfo.nVisitID = ReadInt(clsRow, "visit_id");
            clsInPatBasicInfo.strWardCode = ReadString(clsRow, "ward_code");
            clsInPatBasicInfo.strDeptCode = ReadString(clsRow, "dept_code");
            clsInPatBasicInfo.nBedNo = ReadInt(clsRow, "bed_no");
            clsInPatBasicInfo.dtAdmWardDateTime = ReadDateTime(clsRow, "adm_ward_date_time");
            clsInPatBasicInfo.strDiagnosis = ReadString(clsRow, "diagnosis");
            clsInPatBasicInfo.ePatCondition = ReadEnum<IHDEnumPatientStatus>(clsRow, "patient_condition");
            clsInPatBasicInfo.eNursingClass = ReadEnum<IHDEnumNursingClass>(clsRow, "nursing_class");
            clsInPatBasicInfo.dtOperatingDate = ReadDateTime(clsRow, "operating_date");
            clsInPatBasicInfo.strDoctorInCharge = ReadString(clsRow, "doctor_in_charge");
            clsInPatBasicInfo.dPrepayments = ReadDouble(clsRow, "prepayments");
            clsInPatBasicInfo.dTotalCosts = ReadDouble(clsRow, "total_costs");
            clsInPatBasicInfo.dTotalCharges = ReadDouble(clsRow, "total_charges");
            clsInPatBasicInfo.dtAdmissionDateTime = ReadDateTime(clsRow, "admission_date_time");
            clsInPatBasicInfo.dtBillingDateTime = ReadDateTime(clsRow, "billing_date_time");
            clsInPatBasicInfo.strName = ReadString(clsRow, "name");
            clsInPatBasicInfo.strSex = ReadString(clsRow, "sex");
            clsInPatBasicInfo.strInpNo = ReadString(clsRow, "inp_no");
            clsInPatBasicInfo.strChargeType = ReadString(clsRow, "charge_type");
            clsInPatBasicInfo.strNamePhonetic = ReadString(clsRow, "name_phonetic");
            clsInPatBasicInfo.strBirthPlace = ReadString(clsRow, "birth_place");
            // The birth date goes into dtBirthDate on this model, not into a dtDateOfBirth field
            // as in the other readers.
            clsInPatBasicInfo.dtBirthDate = ReadDateTime(clsRow, "date_of_birth");
            clsInPatBasicInfo.strNextOfKin = ReadString(clsRow, "next_of_kin");
            clsInPatBasicInfo.strNextOfKinPhone = ReadString(clsRow, "next_of_kin_phone");
            clsInPatBasicInfo.strIdentity = ReadString(clsRow, "identity");
            clsInPatBasicInfo.strMailingAddress = ReadString(clsRow, "mailing_address");
            clsInPatBasicInfo.strZipCode = ReadString(clsRow, "zip_code");
            clsInPatBasicInfo.strHomePhone = ReadString(clsRow, "phone_number_home");
            clsInPatBasicInfo.strDeptName = ReadString(clsRow, "dept_name");
            clsInPatBasicInfo.nAge = ReadInt(clsRow, "age");
            clsInPatBasicInfo.strBedLabel = ReadString(clsRow, "bed_label");
            return clsInPatBasicInfo;
        }

        /// <summary>
        /// 病人综合信息行
        /// </summary>
        internal static IHDPatInHospitalSyntheticInfo ReadSyntheticInfo(IDictionary clsRow)
        {
            // Reads rows built from SearchSynthetic's SELECT. dept_code is the alias each caller
            // gives to its own department column, so one reader serves both the visit-based and
            // the in-hospital search. In SearchPatInHosInfo the h and b columns are NULL for
            // visits with no in-hospital row.
            IHDPatInHospitalSyntheticInfo clsPatInHospitalSyntheticInfo = new IHDPatInHospitalSyntheticInfo();
            clsPatInHospitalSyntheticInfo.strPatientID = ReadString(clsRow, "patient_id");
            clsPatInHospitalSyntheticInfo.nVisitId = ReadInt(clsRow, "visit_id");
            clsPatInHospitalSyntheticInfo.nBedNo = ReadInt(clsRow, "bed_no");
            clsPatInHospitalSyntheticInfo.strName = ReadString(clsRow, "name");
            clsPatInHospitalSyntheticInfo.strSex = ReadString(clsRow, "sex");
            clsPatInHospitalSyntheticInfo.dtDateOfBirth = ReadDateTime(clsRow, "date_of_birth");
            clsPatInHospitalSyntheticInfo.strChargeType = ReadString(clsRow, "charge_type");
            clsPatInHospitalSyntheticInfo.strMailingAddress = ReadString(clsRow, "mailing_address");
            clsPatInHospitalSyntheticInfo.strNextOfKin = ReadString(clsRow, "next_of_kin");
            clsPatInHospitalSyntheticInfo.strInpNo = ReadString(clsRow, "inp_no");
            clsPatInHospitalSyntheticInfo.dtAdmissionDateTime = ReadDateTime(clsRow, "admission_date_time");
            clsPatInHospitalSyntheticInfo.strDoctorInCharge = ReadString(clsRow, "doctor_in_charge");
            clsPatInHospitalSyntheticInfo.dPrepayments = ReadDouble(clsRow, "prepayments");
            clsPatInHospitalSyntheticInfo.ePatCondition = ReadEnum<IHDEnumPatientStatus>(clsRow, "patient_condition");
            clsPatInHospitalSyntheticInfo.eNursingClass = ReadEnum<IHDEnumNursingClass>(clsRow, "nursing_class");
            clsPatInHospitalSyntheticInfo.strDeptCode = ReadString(clsRow, "dept_code");
            clsPatInHospitalSyntheticInfo.strDeptName = ReadString(clsRow, "dept_name");
            clsPatInHospitalSyntheticInfo.dtAdmWardDateTime = ReadDateTime(clsRow, "adm_ward_date_time");
            clsPatInHospitalSyntheticInfo.strUnitInContract = ReadString(clsRow, "unit_in_contract");
            clsPatInHospitalSyntheticInfo.strBedClass = ReadString(clsRow, "bed_class");
            clsPatInHospitalSyntheticInfo.strIdentity = ReadString(clsRow, "identity");
            clsPatInHospitalSyntheticInfo.dTotalCharges = ReadDouble(clsRow, "total_charges");
            clsPatInHospitalSyntheticInfo.dTotalCosts = ReadDouble(clsRow, "total_costs");
            clsPatInHospitalSyntheticInfo.strHomePhone = ReadString(clsRow, "phone_number_home");
            clsPatInHospitalSyntheticInfo.strBedLabel = ReadString(clsRow, "bed_label");
            clsPatInHospitalSyntheticInfo.strDiagnosis = ReadString(clsRow, "diagnosis");
            return clsPatInHospitalSyntheticInfo;
        }

        /// <summary>
        /// 出院病人行
        /// </summary>
        internal static IHDOutPatInfo ReadOutPatInfo(IDictionary clsRow)
        {
            // Reads rows shaped by OUT_PAT_SELECT. The diagnosis and operation lists are not read
            // here; AddDiagnosis or AddOperation fills them after the search.
            IHDOutPatInfo clsOutPatInfo = new IHDOutPatInfo();
            clsOutPatInfo.strInpNo = ReadString(clsRow, "inp_no");
            clsOutPatInfo.strName = ReadString(clsRow, "name");
            clsOutPatInfo.strSex = ReadString(clsRow, "sex");
            clsOutPatInfo.dtDateOfBirth = ReadDateTime(clsRow, "date_of_birth");
            clsOutPatInfo.dtAdmissionDateTime = ReadDateTime(clsRow, "admission_date_time");
            clsOutPatInfo.dtDischargeDateTime = ReadDateTime(clsRow, "discharge_date_time");
            clsOutPatInfo.strDeptDischargeFrom = ReadString(clsRow, "dept_discharge_from");
            clsOutPatInfo.strDeptDischargeFromName = ReadString(clsRow, "dept_discharge_from_name");
            clsOutPatInfo.strAdmissionDept = ReadString(clsRow, "dept_admission_to");
            clsOutPatInfo.strPatientId = ReadString(clsRow, "patient_id");
            clsOutPatInfo.nVisitId = ReadInt(clsRow, "visit_id");
            clsOutPatInfo.strIdentity = ReadString(clsRow, "identity");
            char? chDisposition = ReadChar(clsRow, "discharge_disposition");
            // A non-null character converts to the enum by its character code, so 'A' becomes the
            // value 65. The cast does not check that such a member is defined, and a NULL column
            // stays null.
            clsOutPatInfo.eDischargeDisposition = chDisposition == null ? (IHDEnumDischargeDisposition?)null : (IHDEnumDischargeDisposition)chDisposition.Value;
            clsOutPatInfo.strDoctorInCharge = ReadString(clsRow, "doctor_in_charge");
            return clsOutPatInfo;
        }

        /// <summary>
        /// 按病人基本信息条件建查询（主索引别名 m）
        /// </summary>
        private ISQLQuery PatBasicQuery(string strSelect, IHDPatBasicQry clsPatBasicQry, string strTail)
        {
            // strSelect must name pat_master_index as m and stop before any WHERE, because this
            // adds " WHERE 1 = 1". strTail goes after the filters, so it carries ORDER BY and
            // paging, or is empty for the count. Name and inpatient number are exact matches, and
            // the birth date range includes both ends.
            StringBuilder sb = new StringBuilder(strSelect + " WHERE 1 = 1");
            if (clsPatBasicQry.strInpNo != null)
            {
                sb.Append(" AND m.inp_no = :inp_no");
            }
            if (clsPatBasicQry.strPatientId != null)
            {
                sb.Append(" AND m.patient_id = :patient_id");
            }
            if (clsPatBasicQry.strName != null)
            {
                sb.Append(" AND m.name = :name");
            }
            // An empty sex list means no sex filter rather than matching nobody, so the IN clause
            // is added only when the list has at least one value.
            if (clsPatBasicQry.strListSex != null && clsPatBasicQry.strListSex.Count > 0)
            {
                sb.Append(" AND m.sex IN (:sexes)");
            }
            if (clsPatBasicQry.dtDateofBirthFrom != null)
            {
                sb.Append(" AND m.date_of_birth >= :birth_from");
            }
            if (clsPatBasicQry.dtDateofBirthTo != null)
            {
                sb.Append(" AND m.date_of_birth <= :birth_to");
            }
            // Each binding below is guarded by the same test as its clause. Placeholders inside
            // strTail, such as page_size, are left for the caller to bind.
            ISQLQuery clsQuery = Sql(sb.Append(strTail).ToString());
            if (clsPatBasicQry.strInpNo != null)
            {
                clsQuery.SetParam("inp_no", clsPatBasicQry.strInpNo);
            }
            if (clsPatBasicQry.strPatientId != null)
            {
                clsQuery.SetParam("patient_id", clsPatBasicQry.strPatientId);
            }
            if (clsPatBasicQry.strName != null)
            {
                clsQuery.SetParam("name", clsPatBasicQry.strName);
            }
            if (clsPatBasicQry.strListSex != null && clsPatBasicQry.strListSex.Count > 0)
            {
                // SetParameterList expands :sexes into one bound value per list item.
                clsQuery.SetParameterList("sexes", clsPatBasicQry.strListSex);
            }
            if (clsPatBasicQry.dtDateofBirthFrom != null)
            {
                clsQuery.SetParam("birth_from", clsPatBasicQry.dtDateofBirthFrom);
            }
            if (clsPatBasicQry.dtDateofBirthTo != null)
            {
                clsQuery.SetParam("birth_to", clsPatBasicQry.dtDateofBirthTo);
            }
            return clsQuery;
        }

        /// <summary>
        /// 按出院病人条件建查询
        /// </summary>
        private ISQLQuery OutPatQuery(string strSelect, IHDOutPatInfoQry clsOutPatInfoQry, string strTail)
        {
            // Starts from OUT_PAT_FROM, so only discharged visits are searched and strSelect must
            // use the v, m and f aliases. An empty department list means any discharge department.
            // Discharge times are inclusive at both ends. The name is matched exactly on the
            // master index, while the patient ID is matched on the visit.
            StringBuilder sb = new StringBuilder(strSelect + OUT_PAT_FROM);
            if (clsOutPatInfoQry.strListDeptCode != null && clsOutPatInfoQry.strListDeptCode.Count > 0)
            {
                sb.Append(" AND v.dept_discharge_from IN (:depts)");
            }
            if (clsOutPatInfoQry.dtDischargeDateTimeFrom != null)
            {
                sb.Append(" AND v.discharge_date_time >= :discharge_from");
            }
            if (clsOutPatInfoQry.dtDischargeDateTimeTo != null)
            {
                sb.Append(" AND v.discharge_date_time <= :discharge_to");
            }
            if (clsOutPatInfoQry.strName != null)
            {
                sb.Append(" AND m.name = :name");
            }
            if (clsOutPatInfoQry.strPatientId != null)
            {
                sb.Append(" AND v.patient_id = :patient_id");
            }
            // This follows the same two-pass pattern as PatBasicQuery: each binding below is
            // guarded by the test that added its clause.
            ISQLQuery clsQuery = Sql(sb.Append(strTail).ToString());
            if (clsOutPatInfoQry.strListDeptCode != null && clsOutPatInfoQry.strListDeptCode.Count > 0)
            {
                clsQuery.SetParameterList("depts", clsOutPatInfoQry.strListDeptCode);
            }
            if (clsOutPatInfoQry.dtDischargeDateTimeFrom != null)
            {
                clsQuery.SetParam("discharge_from", clsOutPatInfoQry.dtDischargeDateTimeFrom);
            }
            if (clsOutPatInfoQry.dtDischargeDateTimeTo != null)
            {
                clsQuery.SetParam("discharge_to", clsOutPatInfoQry.dtDischargeDateTimeTo);
            }
            if (clsOutPatInfoQry.strName != null)
            {
                clsQuery.SetParam("name", clsOutPatInfoQry.strName);
            }
            if (clsOutPatInfoQry.strPatientId != null)
            {
                clsQuery.SetParam("patient_id", clsOutPatInfoQry.strPatientId);
            }
            return clsQuery;
        }

        /// <summary>
        /// 按病人ID、住院次数排序的一页（页号从 1 起），页数按调用者给的记录数算
        /// </summary>
        private static ISQLQuery Page(ISQLQuery clsQuery, int nPageIndex, int nPageSize, int nRecordCount, ref int nPageCount)
        {
            // The page count is a ceiling division of the caller's record count. For example, 45
            // records at 20 per page give (45 + 19) / 20 = 3 pages, and page 3 starts at offset (3
            // - 1) * 20 = 40. The count is not rechecked against this query. A page size of 0
            // throws DivideByZeroException, and page index 0 gives a negative offset.
            nPageCount = (nRecordCount + nPageSize - 1) / nPageSize;
            // The query must already contain :page_size and :page_offset, as the paged tail
            // strings in this class do.
            return clsQuery.SetParam("page_size", nPageSize).SetParam("page_offset", (nPageIndex - 1) * nPageSize);
        }

        /// <summary>
        /// 病人基本信息的一页
        /// </summary>
        public int GetPatBasicInfo(int nPageIndex, int nPageSize, int nRecordCount, ref int nPageCount, IHDPatBasicQry clsPatBasicQry, ref IHDPatBasicInfoList clsListPatBasicInfo)
        {
            // ORDER BY comes before LIMIT and OFFSET so that successive pages split one fixed
            // ordering and do not overlap or skip rows.
            ISQLQuery clsQuery = PatBasicQuery("SELECT m.* FROM pat_master_index m", clsPatBasicQry, " ORDER BY m.patient_id LIMIT :page_size OFFSET :page_offset");
            return Fill(clsListPatBasicInfo, Page(clsQuery, nPageIndex, nPageSize, nRecordCount, ref nPageCount), clsRow => ReadPatBasicInfo(clsRow));
        }

        /// <summary>
        /// 病人基本信息（合理用药）：在院病人带床标号
        /// </summary>
        public int GetPatBasicInfoForMedViewer(IHDPatBasicQry clsPatBasicQry, ref IHDPatBasicInfoForMdeViewerList clsList)
        {
            // Because of the LEFT JOINs in MED_VIEWER_SELECT, there is one result row per matching
            // in-hospital row, and patients who are not in hospital get a NULL bed label.
            return Fill(clsList, PatBasicQuery(MED_VIEWER_SELECT, clsPatBasicQry, " ORDER BY m.patient_id"), clsRow => ReadMedViewer(clsRow));
        }

        /// <summary>
        /// 病人基本信息（合理用药）的一页
        /// </summary>
        public int GetPatBasicInfoForMedViewer(int nPageIndex, int nPageSize, int nRecordCount, ref int nPageCount, IHDPatBasicQry clsPatBasicQry, ref IHDPatBasicInfoForMdeViewerList clsList)
        {
            // Paged the same way as GetPatBasicInfo, ordered by patient ID before LIMIT.
            ISQLQuery clsQuery = PatBasicQuery(MED_VIEWER_SELECT, clsPatBasicQry, " ORDER BY m.patient_id LIMIT :page_size OFFSET :page_offset");
            return Fill(clsList, Page(clsQuery, nPageIndex, nPageSize, nRecordCount, ref nPageCount), clsRow => ReadMedViewer(clsRow));
        }

        /// <summary>
        /// Returns master index rows with the bed label found through the patient's in-hospital
        /// row. Both joins are LEFT, so patients who are not in hospital stay in the result with a
        /// NULL label. The joins supply the h and b aliases used here.
        /// </summary>
        private const string MED_VIEWER_SELECT = "SELECT m.patient_id, m.name, m.sex, m.date_of_birth, m.identity, m.mailing_address, m.phone_number_home,"
            + " b.bed_label FROM pat_master_index m LEFT JOIN pats_in_hospital h ON h.patient_id = m.patient_id"
            + " LEFT JOIN bed_rec b ON b.ward_code = h.ward_code AND b.bed_no = h.bed_no";

        /// <summary>
        /// Reads only the eight columns that MED_VIEWER_SELECT selects.
        /// </summary>
        private static IHDPatBasicInfoForMdeViewer ReadMedViewer(IDictionary clsRow)
        {
            IHDPatBasicInfoForMdeViewer clsPatBasicInfoForMdeViewer = new IHDPatBasicInfoForMdeViewer();
            clsPatBasicInfoForMdeViewer.strPatientID = ReadString(clsRow, "patient_id");
            clsPatBasicInfoForMdeViewer.strName = ReadString(clsRow, "name");
            clsPatBasicInfoForMdeViewer.strSex = ReadString(clsRow, "sex");
            clsPatBasicInfoForMdeViewer.dtDateOfBirth = ReadDateTime(clsRow, "date_of_birth");
            clsPatBasicInfoForMdeViewer.strIdentity = ReadString(clsRow, "identity");
            clsPatBasicInfoForMdeViewer.strMailingAddress = ReadString(clsRow, "mailing_address");
            clsPatBasicInfoForMdeViewer.strPhoneNumberHome = ReadString(clsRow, "phone_number_home");
            clsPatBasicInfoForMdeViewer.strBedLable = ReadString(clsRow, "bed_label");
            return clsPatBasicInfoForMdeViewer;
        }

        /// <summary>
        /// 符合条件的病人数，返回该数
        /// </summary>
        public int GetPatBasicInfoCount(IHDPatBasicQry clsPatBasicQry, ref int nCount)
        {
            // Uses the same filters as the list methods with an empty tail, since ordering and
            // paging do not change a count. count(*) goes through Convert.ToInt32, and the count
            // itself is returned, which is the nRecordCount the paged variants expect.
            nCount = Convert.ToInt32(Scalar(PatBasicQuery("SELECT count(*) FROM pat_master_index m", clsPatBasicQry, "")));
            return nCount;
        }

        /// <summary>
        /// 在院病人基本信息列表（按病区、床号排序）
        /// </summary>
        public int GetInPatBasicInfoList(IHDInPatQry clsInPatQry, ref IHDInPatBasicInfoList clsList)
        {
            // Filters on patient, ward and bed are all optional; with none set, every in-hospital
            // patient is listed.
            StringBuilder sb = new StringBuilder(IN_PAT_SELECT + " WHERE 1 = 1");
            if (clsInPatQry.strPatientID != null)
            {
                sb.Append(" AND h.patient_id = :patient_id");
            }
            if (clsInPatQry.strWardCode != null)
            {
                sb.Append(" AND h.ward_code = :ward_code");
            }
            if (clsInPatQry.nBedNo != null)
            {
                sb.Append(" AND h.bed_no = :bed_no");
            }
            // Rows are sorted by ward, then bed, then patient ID, so rows that share a ward and
            // bed still come out in a fixed order.
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY h.ward_code, h.bed_no, h.patient_id").ToString());
            if (clsInPatQry.strPatientID != null)
            {
                clsQuery.SetParam("patient_id", clsInPatQry.strPatientID);
            }
            if (clsInPatQry.strWardCode != null)
            {
                clsQuery.SetParam("ward_code", clsInPatQry.strWardCode);
            }
            if (clsInPatQry.nBedNo != null)
            {
                clsQuery.SetParam("bed_no", clsInPatQry.nBedNo);
            }
            return Fill(clsList, clsQuery, clsRow => ReadInPatBasicInfo(clsRow));
        }

        /// <summary>
        /// 科室在院病人的医保结算信息
        /// </summary>
        public int GetInPatInsuranceInfoByDept(string strDeptCode, ref IHDInPatInsuranceInfoList clsList)
        {
            // Settlement columns come from a LEFT JOIN on patient and visit, so a patient with no
            // settlement row still appears with NULL pay amounts, and one with several settlement
            // rows appears once per row. Only the inner join to the master index can drop
            // in-hospital rows.
            ISQLQuery clsQuery = Sql("SELECT h.patient_id, h.visit_id, m.name, d.dept_name, h.prepayments, h.total_charges, i.pay_from_account, i.pay_from_fund,"
                + " i.pay_from_insured, i.pay_way FROM pats_in_hospital h JOIN pat_master_index m ON m.patient_id = h.patient_id"
                + " LEFT JOIN dept_dict d ON d.dept_code = h.dept_code"
                + " LEFT JOIN inp_insurance_settle i ON i.patient_id = h.patient_id AND i.visit_id = h.visit_id"
                + " WHERE h.dept_code = :dept_code ORDER BY h.bed_no, h.patient_id").SetParam("dept_code", strDeptCode);
            return Fill(clsList, clsQuery, clsRow =>
            {
                IHDInPatInsuranceInfo clsInPatInsuranceInfo = new IHDInPatInsuranceInfo();
                clsInPatInsuranceInfo.strPatientID = ReadString(clsRow, "patient_id");
                clsInPatInsuranceInfo.nVisitID = ReadInt(clsRow, "visit_id");
                clsInPatInsuranceInfo.strName = ReadString(clsRow, "name");
                clsInPatInsuranceInfo.strDeptName = ReadString(clsRow, "dept_name");
                clsInPatInsuranceInfo.dPrepayments = ReadDouble(clsRow, "prepayments");
                clsInPatInsuranceInfo.dPayFromAccount = ReadDouble(clsRow, "pay_from_account");
                clsInPatInsuranceInfo.dPayFromFund = ReadDouble(clsRow, "pay_from_fund");
                clsInPatInsuranceInfo.dPayFromInsured = ReadDouble(clsRow, "pay_from_insured");
                clsInPatInsuranceInfo.dPayWay = ReadDouble(clsRow, "pay_way");
                clsInPatInsuranceInfo.dTotalCharges = ReadDouble(clsRow, "total_charges");
                return clsInPatInsuranceInfo;
            });
        }

        /// <summary>
        /// 病人就诊索引：住院（"1"，本院或给定的远程医院）与门诊（"0"，本院）就诊；strInOrOut 为空时两者都查
        /// </summary>
        public int GetPatVisitRecords(string strPatientID, string strInOrOut, string strLocalHospital, string strRemoteHospital, ref IHDPatVisitRecordList clsList)
        {
            // A null or empty strInOrOut selects both kinds, "1" selects inpatient visits only,
            // and "0" outpatient visits only. Any other value returns 0 before a query runs and
            // leaves clsList as it was passed.
            bool bIn = string.IsNullOrEmpty(strInOrOut) || strInOrOut == "1";
            bool bOut = string.IsNullOrEmpty(strInOrOut) || strInOrOut == "0";
            if (!bIn && !bOut)
            {
                return 0;
            }
            // Each selected kind adds one SELECT with the same eight output columns in the same
            // order, so the parts can be joined with UNION ALL, which keeps every row.
            List<string> listPart = new List<string>();
            if (bIn)
            {
                // A visit with no hospital_id counts as local through COALESCE, and only visits of
                // the local or the given remote hospital are kept. The diagnosis join takes the
                // main diagnosis with diag_no = 1 and is LEFT, so a visit without one still
                // appears with NULL diag_desc.
                listPart.Add("SELECT '1' AS kind, v.visit_id AS visit_no, v.admission_date_time AS visit_time, v.discharge_date_time, d.dept_name,"
                    + " g.diag_desc, COALESCE(v.hospital_id, :local_hospital) AS hospital_code, v.hospital_name"
                    + " FROM pat_visit v LEFT JOIN dept_dict d ON d.dept_code = v.dept_admission_to"
                    + " LEFT JOIN diagnosis g ON g.patient_id = v.patient_id AND g.visit_id = v.visit_id AND g.diagnosis_type = :main_type AND g.diag_no = 1"
                    + " WHERE v.patient_id = :patient_id AND (v.hospital_id IS NULL OR v.hospital_id IN (:local_hospital, :remote_hospital))");
            }
            if (bOut)
            {
                // Outpatient visits come from clinic_master and are always reported under the
                // local hospital code, with no discharge time, diagnosis or hospital name.
                listPart.Add("SELECT '0' AS kind, c.visit_no, c.visit_date AS visit_time, NULL AS discharge_date_time, c.dept_name, NULL AS diag_desc,"
                    + " :local_hospital AS hospital_code, NULL AS hospital_name"
                    + " FROM clinic_master c WHERE c.patient_id = :patient_id");
            }
            // ORDER BY 3, 2 sorts by column position, visit_time and then visit_no, because the
            // two parts take those values from differently named source columns. patient_id and
            // local_hospital appear in both parts and are always bound.
            ISQLQuery clsQuery = Sql(string.Join(" UNION ALL ", listPart) + " ORDER BY 3, 2").SetParam("patient_id", strPatientID).SetParam("local_hospital", strLocalHospital);
            if (bIn)
            {
                // remote_hospital and main_type appear only in the inpatient SELECT, so they are
                // bound only when that part is in the SQL.
                clsQuery.SetParam("remote_hospital", strRemoteHospital).SetParam("main_type", IHDEnumDiagnosisType.PatDiagnosisMainDiagnosis);
            }
            return Fill(clsList, clsQuery, clsRow =>
            {
                IHDPatVisitRecord clsPatVisitRecord = new IHDPatVisitRecord();
                // The patient ID is copied from the argument because neither SELECT returns it.
                clsPatVisitRecord.strPatientID = strPatientID;
                clsPatVisitRecord.stringClinicOrHospitalized = ReadString(clsRow, "kind");
                clsPatVisitRecord.nVisitIDNO = ReadInt(clsRow, "visit_no");
                clsPatVisitRecord.dtAdmissionDateTime = ReadDateTime(clsRow, "visit_time");
                clsPatVisitRecord.dtDischargeDateTime = ReadDateTime(clsRow, "discharge_date_time");
                clsPatVisitRecord.strDeptName = ReadString(clsRow, "dept_name");
                clsPatVisitRecord.strDiagnosisDesc = ReadString(clsRow, "diag_desc");
                clsPatVisitRecord.strHospitalCode = ReadString(clsRow, "hospital_code");
                clsPatVisitRecord.strHospitalName = ReadString(clsRow, "hospital_name");
                return clsPatVisitRecord;
            });
        }

        /// <summary>
        /// 住院记录（病人ID、住院次数、出院时间范围）
        /// </summary>
        public int GetPatVisitInfo(IHDPatVisitQry clsPatVisitQry, ref IHDPatVisitInfoList clsList)
        {
            // Filters on patient, visit number and an inclusive discharge time range are optional.
            // Once either end of the range is given, visits with no discharge time drop out,
            // because a comparison with NULL is not true.
            StringBuilder sb = new StringBuilder(PAT_VISIT_SELECT + " WHERE 1 = 1");
            if (clsPatVisitQry.strPatientID != null)
            {
                sb.Append(" AND v.patient_id = :patient_id");
            }
            if (clsPatVisitQry.nVisitID != null)
            {
                sb.Append(" AND v.visit_id = :visit_id");
            }
            if (clsPatVisitQry.dtDischargeDateTimeFrom != null)
            {
                sb.Append(" AND v.discharge_date_time >= :discharge_from");
            }
            if (clsPatVisitQry.dtDischargeDateTimeTo != null)
            {
                sb.Append(" AND v.discharge_date_time <= :discharge_to");
            }
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY v.patient_id, v.visit_id").ToString());
            if (clsPatVisitQry.strPatientID != null)
            {
                clsQuery.SetParam("patient_id", clsPatVisitQry.strPatientID);
            }
            if (clsPatVisitQry.nVisitID != null)
            {
                clsQuery.SetParam("visit_id", clsPatVisitQry.nVisitID);
            }
            if (clsPatVisitQry.dtDischargeDateTimeFrom != null)
            {
                clsQuery.SetParam("discharge_from", clsPatVisitQry.dtDischargeDateTimeFrom);
            }
            if (clsPatVisitQry.dtDischargeDateTimeTo != null)
            {
                clsQuery.SetParam("discharge_to", clsPatVisitQry.dtDischargeDateTimeTo);
            }
            return Fill(clsList, clsQuery, clsRow => ReadPatVisitInfo(clsRow));
        }

        /// <summary>
        /// 病人最后一次住院记录
        /// </summary>
        public int GetPatVisitLastInfo(string strPatientID, ref IHDPatVisitInfo clsPatVisitInfo)
        {
            // The highest visit_id counts as the last visit, and LIMIT 1 keeps at most one row, so
            // the result is 0 or 1.
            IList<IDictionary> list = Select(Sql(PAT_VISIT_SELECT + " WHERE v.patient_id = :patient_id ORDER BY v.visit_id DESC LIMIT 1")
                .SetParam("patient_id", strPatientID));
            if (list.Count > 0)
            {
                // When nothing matches, clsPatVisitInfo keeps the object the caller passed.
                clsPatVisitInfo = ReadPatVisitInfo(list[0]);
            }
            return list.Count;
        }

        /// <summary>
        /// 改住院记录（按病人ID与住院次数）
        /// </summary>
        public int UpdatePatVisitInfo(IHDPatVisitInfo clsPatVisitInfo)
        {
            // Every listed column of the visit with this patient_id and visit_id is replaced from
            // the object, so the object should hold all current values, such as a record read by
            // GetPatVisitInfo and then edited. The joined name, sex, inpatient number and
            // department name fields are not written. The result is 0 when no such visit exists.
            return Execute(Sql("UPDATE pat_visit SET hospital_id = :hospital_id, hospital_name = :hospital_name, patient_class ="
                + " :patient_class, pat_adm_condition = :pat_adm_condition, admission_date_time = :admission_date_time,"
                + " dept_admission_to = :dept_admission_to, discharge_date_time = :discharge_date_time, dept_discharge_from ="
                + " :dept_discharge_from, discharge_disposition = :discharge_disposition, doctor_in_charge = :doctor_in_charge,"
                + " charge_type = :charge_type, catalog_date = :catalog_date, alergy_drugs = :alergy_drugs, director = :director,"
                + " attending_doctor = :attending_doctor, consulting_doctor = :consulting_doctor, cataloger = :cataloger,"
                + " marital_status = :marital_status, identity = :identity, occupation = :occupation, service_agency ="
                + " :service_agency, total_costs = :total_costs, total_payments = :total_payments, body_height = :body_height,"
                + " body_weight = :body_weight, insurance_no = :insurance_no, medical_pay_way = :medical_pay_way, blood_type ="
                + " :blood_type, blood_type_rh = :blood_type_rh, admitted_by = :admitted_by, follow_indicator ="
                + " :follow_indicator, icu_days = :icu_days, ccu_days = :ccu_days"
                + " WHERE patient_id = :patient_id AND visit_id = :visit_id")
                .SetParam("hospital_id", clsPatVisitInfo.strHospitalID).SetParam("hospital_name", clsPatVisitInfo.strHospitalName).SetParam("patient_class", clsPatVisitInfo.ePatientClass)
                .SetParam("pat_adm_condition", clsPatVisitInfo.ePatAdmCondition).SetParam("admission_date_time", clsPatVisitInfo.dtAdmissionDateTime).SetParam("dept_admission_to", clsPatVisitInfo.strDeptAdmissionTo)
                .SetParam("discharge_date_time", clsPatVisitInfo.dtDischargeDateTime).SetParam("dept_discharge_from", clsPatVisitInfo.strDeptDischargeFrom).SetParam("discharge_disposition", clsPatVisitInfo.chDischargeDisposition)
                .SetParam("doctor_in_charge", clsPatVisitInfo.strDoctorInCharge).SetParam("charge_type", clsPatVisitInfo.strChargeType).SetParam("catalog_date", clsPatVisitInfo.dtCatalogDate)
                .SetParam("alergy_drugs", clsPatVisitInfo.strAlergyDrugs).SetParam("director", clsPatVisitInfo.strDirector).SetParam("attending_doctor", clsPatVisitInfo.strAttendingDoctor)
                .SetParam("consulting_doctor", clsPatVisitInfo.strConsultingDoctor).SetParam("cataloger", clsPatVisitInfo.strCataloger).SetParam("marital_status", clsPatVisitInfo.strMaritalStatus)
                .SetParam("identity", clsPatVisitInfo.strIdentity).SetParam("occupation", clsPatVisitInfo.strOccupation).SetParam("service_agency", clsPatVisitInfo.strServiceAgency)
                .SetParam("total_costs", clsPatVisitInfo.dTotalCosts).SetParam("total_payments", clsPatVisitInfo.dTotalPayments).SetParam("body_height", clsPatVisitInfo.dBodyHeight)
                .SetParam("body_weight", clsPatVisitInfo.dBodyWeight).SetParam("insurance_no", clsPatVisitInfo.strInsuranceNo).SetParam("medical_pay_way", clsPatVisitInfo.strMedicalPayWay)
                .SetParam("blood_type", clsPatVisitInfo.strBloodType).SetParam("blood_type_rh", clsPatVisitInfo.bBloodTypeRH).SetParam("admitted_by", clsPatVisitInfo.strAdmittedBy)
                .SetParam("follow_indicator", clsPatVisitInfo.eFollowIndicator).SetParam("icu_days", clsPatVisitInfo.nICUDays).SetParam("ccu_days", clsPatVisitInfo.nCCUDays)
                .SetParam("patient_id", clsPatVisitInfo.strPatientID).SetParam("visit_id", clsPatVisitInfo.nVisitID));
        }

        /// <summary>
        /// 一次住院的医疗付款方式
        /// </summary>
        public int GetMedicalPayWayByPatID(string strPatientID, int nVisitID, ref string strPayWay)
        {
            // Looks up one visit by patient and visit number. strPayWay is set only when the row
            // exists, and a NULL pay way sets it to null.
            IList list = Sql("SELECT medical_pay_way FROM pat_visit WHERE patient_id = :patient_id AND visit_id = :visit_id")
                .SetParam("patient_id", strPatientID).SetParam("visit_id", nVisitID).List();
            if (list.Count > 0)
            {
                strPayWay = (string)list[0];
            }
            return list.Count;
        }

        /// <summary>
        /// 按住院号取病人ID
        /// </summary>
        public int GetPatIDByInpNo(string strInpNo, ref string strPatID)
        {
            // The inpatient number is not limited to one row. If several master index rows share
            // it, the count is above 1, and with no ORDER BY, which patient ID comes first is not
            // fixed.
            IList list = Sql("SELECT patient_id FROM pat_master_index WHERE inp_no = :inp_no").SetParam("inp_no", strInpNo).List();
            if (list.Count > 0)
            {
                strPatID = (string)list[0];
            }
            return list.Count;
        }

        /// <summary>
        /// 科室在院病人（计价用）
        /// </summary>
        public int GetPatInHospitalInfoByDeptCode(string strDeptCode, ref IHDPatInfoForCalculateList clsList)
        {
            // The inner join to the master index drops in-hospital rows with no master index
            // entry, and rows are ordered by bed and then by patient ID.
            ISQLQuery clsQuery = Sql("SELECT h.patient_id, h.visit_id, h.bed_no, h.diagnosis, h.total_costs, m.name, m.sex, m.date_of_birth, m.charge_type, m.inp_no"
                + " FROM pats_in_hospital h JOIN pat_master_index m ON m.patient_id = h.patient_id WHERE h.dept_code = :dept_code"
                + " ORDER BY h.bed_no, h.patient_id").SetParam("dept_code", strDeptCode);
            return Fill(clsList, clsQuery, clsRow =>
            {
                IHDPatInfoForCalculate clsPatInfoForCalculate = new IHDPatInfoForCalculate();
                clsPatInfoForCalculate.strPatientId = ReadString(clsRow, "patient_id");
                clsPatInfoForCalculate.nVisitId = ReadInt(clsRow, "visit_id");
                clsPatInfoForCalculate.nBedNo = ReadInt(clsRow, "bed_no");
                clsPatInfoForCalculate.strDiagnosis = ReadString(clsRow, "diagnosis");
                clsPatInfoForCalculate.strName = ReadString(clsRow, "name");
                clsPatInfoForCalculate.strSex = ReadString(clsRow, "sex");
                clsPatInfoForCalculate.dtDateOfBirth = ReadDateTime(clsRow, "date_of_birth");
                clsPatInfoForCalculate.strChargeType = ReadString(clsRow, "charge_type");
                clsPatInfoForCalculate.dTotalCosts = ReadDouble(clsRow, "total_costs");
                clsPatInfoForCalculate.strInpNo = ReadString(clsRow, "inp_no");
                return clsPatInfoForCalculate;
            });
        }

        /// <summary>
        /// This select list feeds ReadOutPatInfo and relies on the v, m and f aliases that
        /// OUT_PAT_FROM defines after it.
        /// </summary>
        private const string OUT_PAT_SELECT = "SELECT m.inp_no, m.name, m.sex, m.date_of_birth, v.admission_date_time, v.discharge_date_time,"
            + " v.dept_discharge_from, f.dept_name AS dept_discharge_from_name, v.dept_admission_to, v.patient_id, v.visit_id, v.identity,"
            + " v.discharge_disposition, v.doctor_in_charge";
        private const string OUT_PAT_ORDER = " ORDER BY v.patient_id, v.visit_id";
        /// <summary>
        /// The paged tail keeps the plain tail's ordering, so pages split the same sequence the
        /// full list returns, and adds the placeholders that Page binds.
        /// </summary>
        private const string OUT_PAT_PAGE = " ORDER BY v.patient_id, v.visit_id LIMIT :page_size OFFSET :page_offset";

        /// <summary>
        /// 给每个出院病人配上其诊断（按查询的诊断类别）
        /// </summary>
        private void AddDiagnosis(IHDOutPatInfoList clsList, IHDOutPatInfoQry clsOutPatInfoQry)
        {
            // One diagnosis query runs per discharged visit, through a diagnosis DAO sharing this
            // DAO's session.
            IHDPatDiagnosisListDAO clsDiagDAO = new IHDPatDiagnosisListDAO(m_clsSession);
            foreach (IHDOutPatInfo clsOutPatInfo in clsList)
            {
                IHDPatDiagnosisQry clsQry = new IHDPatDiagnosisQry();
                clsQry.strPatientID = clsOutPatInfo.strPatientId;
                clsQry.nVisitID = clsOutPatInfo.nVisitId;
                // The diagnosis type comes from the caller's search query and is passed on
                // unchanged, so it decides which diagnoses each visit gets.
                clsQry.eDiagnosisType = clsOutPatInfoQry.eDiagnosisType;
                IHDPatDiagnosisList listDiag = new IHDPatDiagnosisList();
                clsDiagDAO.GetPatDiagnosis(clsQry, ref listDiag);
                // The newly built list replaces any list the entry already held.
                clsOutPatInfo.clsListPatDiagnosis = listDiag;
            }
        }

        /// <summary>
        /// 给每个出院病人配上其手术
        /// </summary>
        private void AddOperation(IHDOutPatInfoList clsList)
        {
            // One operation query runs per entry, through an operation DAO sharing this DAO's
            // session.
            OperationDAO clsOperDAO = new OperationDAO(m_clsSession);
            foreach (IHDOutPatInfo clsOutPatInfo in clsList)
            {
                IHDPatOperationInfoList listOper = new IHDPatOperationInfoList();
                // nVisitId is nullable, so .Value throws InvalidOperationException for an entry
                // read without a visit_id.
                clsOperDAO.GetPatOperInfo(clsOutPatInfo.strPatientId, clsOutPatInfo.nVisitId.Value, ref listOper);
                clsOutPatInfo.clsListPatOperationInfo = listOper;
            }
        }

        /// <summary>
        /// 出院病人及其诊断
        /// </summary>
        public int SearchPatDiagnosis(IHDOutPatInfoQry clsOutPatInfoQry, ref IHDOutPatInfoList clsList)
        {
            // Diagnoses are attached after Fill returns, so they load only for the visits this
            // query found. The return value counts visits, not diagnoses.
            int nRows = Fill(clsList, OutPatQuery(OUT_PAT_SELECT, clsOutPatInfoQry, OUT_PAT_ORDER), clsRow => ReadOutPatInfo(clsRow));
            AddDiagnosis(clsList, clsOutPatInfoQry);
            return nRows;
        }

        /// <summary>
        /// 出院病人及其诊断的一页
        /// </summary>
        public int SearchPatDiagnosis(int nPageIndex, int nPageSize, int nRecordCount, ref int nPageCount, IHDOutPatInfoQry clsOutPatInfoQry, ref IHDOutPatInfoList clsList)
        {
            // Only one page of visits is read and then given diagnoses, so the per-visit diagnosis
            // queries are limited to that page as well.
            int nRows = Fill(clsList, Page(OutPatQuery(OUT_PAT_SELECT, clsOutPatInfoQry, OUT_PAT_PAGE), nPageIndex, nPageSize, nRecordCount, ref nPageCount), clsRow => ReadOutPatInfo(clsRow));
            AddDiagnosis(clsList, clsOutPatInfoQry);
            return nRows;
        }

        /// <summary>
        /// 出院病人及其手术
        /// </summary>
        public int SearchPatOutHospitalOperation(IHDOutPatInfoQry clsOutPatInfoQry, ref IHDOutPatInfoList clsList)
        {
            // Operations are attached after the visits are read, and the return value is the
            // number of visits.
            int nRows = Fill(clsList, OutPatQuery(OUT_PAT_SELECT, clsOutPatInfoQry, OUT_PAT_ORDER), clsRow => ReadOutPatInfo(clsRow));
            AddOperation(clsList);
            return nRows;
        }

        /// <summary>
        /// 出院病人及其手术的一页
        /// </summary>
        public int SearchPatOutHospitalOperation(int nPageIndex, int nPageSize, int nRecordCount, ref int nPageCount, IHDOutPatInfoQry clsOutPatInfoQry, ref IHDOutPatInfoList clsList)
        {
            // Only one page of visits is read, so operation queries run only for that page.
            int nRows = Fill(clsList, Page(OutPatQuery(OUT_PAT_SELECT, clsOutPatInfoQry, OUT_PAT_PAGE), nPageIndex, nPageSize, nRecordCount, ref nPageCount), clsRow => ReadOutPatInfo(clsRow));
            AddOperation(clsList);
            return nRows;
        }

        /// <summary>
        /// 出院病人数，返回该数
        /// </summary>
        public int GetPatOutHospitalCount(IHDOutPatInfoQry clsOutPatInfoQry, ref int nCount)
        {
            // Builds on OutPatQuery with a bare count and an empty tail, so it counts the same
            // discharged visits the search methods list. That count serves as nRecordCount for
            // their paged variants.
            nCount = Convert.ToInt32(Scalar(OutPatQuery("SELECT count(*)", clsOutPatInfoQry, "")));
            return nCount;
        }

        /// <summary>
        /// 住院病人（含已出院）：入院科室、入院时间范围、所在病区
        /// </summary>
        public int SearchPatInHosInfo(IHDInPatInfoQry clsInPatInfoQry, ref IHDPatInHospitalSyntheticInfoList clsList)
        {
            // Reads from pat_visit, so discharged visits are included. The in-hospital row is LEFT
            // joined on patient and visit, which leaves columns such as bed, prepayments, nursing
            // class and diagnosis NULL for discharged visits. The department filter and department
            // name use the admission department.
            return SearchSynthetic("SELECT v.patient_id, v.visit_id, v.admission_date_time, v.doctor_in_charge, v.dept_admission_to AS dept_code, v.total_costs, "
                + SYNTHETIC_COLUMNS + " FROM pat_visit v JOIN pat_master_index m ON m.patient_id = v.patient_id"
                + " LEFT JOIN pats_in_hospital h ON h.patient_id = v.patient_id AND h.visit_id = v.visit_id", "v.dept_admission_to", "v", clsInPatInfoQry, clsList);
        }

        /// <summary>
        /// 在院病人综合信息：所在科室、入院时间范围、病区
        /// </summary>
        public int SearchPatInHospitalInfo(IHDInPatInfoQry clsInPatInfoQry, ref IHDPatInHospitalSyntheticInfoList clsList)
        {
            // Reads only current in-hospital rows, taking the department, admission time, doctor
            // and totals from h.
            return SearchSynthetic("SELECT h.patient_id, h.visit_id, h.admission_date_time, h.doctor_in_charge, h.dept_code, h.total_costs, "
                + SYNTHETIC_COLUMNS + " FROM pats_in_hospital h JOIN pat_master_index m ON m.patient_id = h.patient_id", "h.dept_code", "h", clsInPatInfoQry, clsList);
        }

        /// <summary>
        /// Holds the shared body of the two synthetic searches. strSelect supplies the FROM with m
        /// and h, strDeptColumn names the column used for the d join and the department filter, and
        /// strAlias names the table whose admission time drives the date filter and whose patient
        /// and visit columns drive the sort.
        /// </summary>
        private int SearchSynthetic(string strSelect, string strDeptColumn, string strAlias, IHDInPatInfoQry clsInPatInfoQry, IHDPatInHospitalSyntheticInfoList clsList)
        {
            // strDeptColumn and strAlias are pasted into the SQL text rather than bound; both come
            // from the two callers above. The bed join always goes through h, which both callers
            // provide.
            StringBuilder sb = new StringBuilder(strSelect + " LEFT JOIN dept_dict d ON d.dept_code = " + strDeptColumn
                + " LEFT JOIN bed_rec b ON b.ward_code = h.ward_code AND b.bed_no = h.bed_no WHERE 1 = 1");
            if (clsInPatInfoQry.strListDeptCode != null && clsInPatInfoQry.strListDeptCode.Count > 0)
            {
                sb.Append(" AND " + strDeptColumn + " IN (:depts)");
            }
            if (clsInPatInfoQry.dtAdmissionDateTimeFrom != null)
            {
                sb.Append(" AND " + strAlias + ".admission_date_time >= :adm_from");
            }
            if (clsInPatInfoQry.dtAdmissionDateTimeTo != null)
            {
                sb.Append(" AND " + strAlias + ".admission_date_time <= :adm_to");
            }
            // The ward filter is on h in both callers, so in SearchPatInHosInfo it keeps only
            // visits that still have an in-hospital row.
            if (clsInPatInfoQry.strWardCode != null)
            {
                sb.Append(" AND h.ward_code = :ward_code");
            }
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY " + strAlias + ".patient_id, " + strAlias + ".visit_id").ToString());
            if (clsInPatInfoQry.strListDeptCode != null && clsInPatInfoQry.strListDeptCode.Count > 0)
            {
                clsQuery.SetParameterList("depts", clsInPatInfoQry.strListDeptCode);
            }
            if (clsInPatInfoQry.dtAdmissionDateTimeFrom != null)
            {
                clsQuery.SetParam("adm_from", clsInPatInfoQry.dtAdmissionDateTimeFrom);
            }
            if (clsInPatInfoQry.dtAdmissionDateTimeTo != null)
            {
                clsQuery.SetParam("adm_to", clsInPatInfoQry.dtAdmissionDateTimeTo);
            }
            if (clsInPatInfoQry.strWardCode != null)
            {
                clsQuery.SetParam("ward_code", clsInPatInfoQry.strWardCode);
            }
            return Fill(clsList, clsQuery, clsRow => ReadSyntheticInfo(clsRow));
        }

        /// <summary>
        /// 出院病人的入出院诊断；按传染病查时只取有传染病（感染）诊断的
        /// </summary>
        public int GetCommunicableDiseaseInfo(IHDCommunicableDiseaseQry clsCommunicableDiseaseQry, ref IHDCommunicableDiseaseInfoList clsList)
        {
            // The Replace call puts two LEFT joins to diagnosis just before OUT_PAT_FROM's WHERE:
            // alias a for the first admission diagnosis and o for the first discharge diagnosis,
            // each limited to diag_no = 1. Because they are LEFT joins, a visit missing either
            // diagnosis is still listed with NULL text.
            StringBuilder sb = new StringBuilder("SELECT v.patient_id, m.name, m.sex, m.date_of_birth, m.mailing_address, v.occupation, v.admission_date_time,"
                + " a.diag_desc AS admission_diag, v.discharge_date_time, o.diag_desc AS discharge_diag, o.diag_result, v.dept_discharge_from, f.dept_name"
                + OUT_PAT_FROM.Replace(" WHERE", " LEFT JOIN diagnosis a ON a.patient_id = v.patient_id AND a.visit_id = v.visit_id"
                + " AND a.diagnosis_type = :adm_type AND a.diag_no = 1 LEFT JOIN diagnosis o ON o.patient_id = v.patient_id AND o.visit_id = v.visit_id"
                + " AND o.diagnosis_type = :dis_type AND o.diag_no = 1 WHERE"));
            if (clsCommunicableDiseaseQry.strDeptDischargeFrom != null)
            {
                sb.Append(" AND v.dept_discharge_from = :dept");
            }
            if (clsCommunicableDiseaseQry.dtDischargeDateTimeFrom != null)
            {
                sb.Append(" AND v.discharge_date_time >= :discharge_from");
            }
            if (clsCommunicableDiseaseQry.dtDischargeDateTimeTo != null)
            {
                sb.Append(" AND v.discharge_date_time <= :discharge_to");
            }
            // Only the communicable-disease query type adds the EXISTS test, which keeps visits
            // with at least one diagnosis of the infection type. Any other type lists every
            // discharged visit that matches the remaining filters.
            if (clsCommunicableDiseaseQry.eCommunicableDiseaseQryType == IHDEnumCommunicableDiseaseQryType.CommunicableDisease)
            {
                sb.Append(" AND EXISTS (SELECT 1 FROM diagnosis i WHERE i.patient_id = v.patient_id AND i.visit_id = v.visit_id AND i.diagnosis_type = :infect_type)");
            }
            // adm_type and dis_type are bound every time because the joins that use them are
            // always in the SQL. Results are ordered by discharge time and then patient ID.
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY v.discharge_date_time, v.patient_id").ToString())
                .SetParam("adm_type", IHDEnumDiagnosisType.ADMISSION_DIAGNOSIS).SetParam("dis_type", IHDEnumDiagnosisType.DISCHARGE_DIAGNOSIS);
            if (clsCommunicableDiseaseQry.strDeptDischargeFrom != null)
            {
                clsQuery.SetParam("dept", clsCommunicableDiseaseQry.strDeptDischargeFrom);
            }
            if (clsCommunicableDiseaseQry.dtDischargeDateTimeFrom != null)
            {
                clsQuery.SetParam("discharge_from", clsCommunicableDiseaseQry.dtDischargeDateTimeFrom);
            }
            if (clsCommunicableDiseaseQry.dtDischargeDateTimeTo != null)
            {
                clsQuery.SetParam("discharge_to", clsCommunicableDiseaseQry.dtDischargeDateTimeTo);
            }
            if (clsCommunicableDiseaseQry.eCommunicableDiseaseQryType == IHDEnumCommunicableDiseaseQryType.CommunicableDisease)
            {
                clsQuery.SetParam("infect_type", IHDEnumDiagnosisType.INFECTION_DIAGNOSIS);
            }
            return Fill(clsList, clsQuery, clsRow =>
            {
                IHDCommunicableDiseaseInfo clsCommunicableDiseaseInfo = new IHDCommunicableDiseaseInfo();
                clsCommunicableDiseaseInfo.strPatientID = ReadString(clsRow, "patient_id");
                clsCommunicableDiseaseInfo.strName = ReadString(clsRow, "name");
                clsCommunicableDiseaseInfo.strSex = ReadString(clsRow, "sex");
                clsCommunicableDiseaseInfo.dtDateOfBirth = ReadDateTime(clsRow, "date_of_birth");
                clsCommunicableDiseaseInfo.strOccupationName = ReadString(clsRow, "occupation");
                clsCommunicableDiseaseInfo.strMailingAddress = ReadString(clsRow, "mailing_address");
                clsCommunicableDiseaseInfo.dtAdmissionDateTime = ReadDateTime(clsRow, "admission_date_time");
                clsCommunicableDiseaseInfo.strAdmissionDiagnosisDesc = ReadString(clsRow, "admission_diag");
                clsCommunicableDiseaseInfo.dtDischargeDateTime = ReadDateTime(clsRow, "discharge_date_time");
                clsCommunicableDiseaseInfo.strDischargeDiagnosisDesc = ReadString(clsRow, "discharge_diag");
                clsCommunicableDiseaseInfo.strTreatResult = ReadString(clsRow, "diag_result");
                clsCommunicableDiseaseInfo.strDeptDischargeFrom = ReadString(clsRow, "dept_discharge_from");
                clsCommunicableDiseaseInfo.strDeptName = ReadString(clsRow, "dept_name");
                return clsCommunicableDiseaseInfo;
            });
        }

        /// <summary>
        /// 病人主索引行
        /// </summary>
        internal static IHDPatBasicInfo ReadPatBasicInfo(IDictionary clsRow)
        {
            // Reads full pat_master_index rows as selected by m.*. secret_level becomes an enum
            // through ReadEnum, and unit_in_contract goes to strUnitInContr.
            IHDPatBasicInfo clsPatBasicInfo = new IHDPatBasicInfo();
            clsPatBasicInfo.strPatientID = ReadString(clsRow, "patient_id");
            clsPatBasicInfo.strName = ReadString(clsRow, "name");
            clsPatBasicInfo.strSex = ReadString(clsRow, "sex");
            clsPatBasicInfo.dtDateOfBirth = ReadDateTime(clsRow, "date_of_birth");
            clsPatBasicInfo.strIdentity = ReadString(clsRow, "identity");
            clsPatBasicInfo.strMailingAddress = ReadString(clsRow, "mailing_address");
            clsPatBasicInfo.strZipCode = ReadString(clsRow, "zip_code");
            clsPatBasicInfo.strInpNo = ReadString(clsRow, "inp_no");
            clsPatBasicInfo.strNamePhonetic = ReadString(clsRow, "name_phonetic");
            clsPatBasicInfo.strBirthPlace = ReadString(clsRow, "birth_place");
            clsPatBasicInfo.strChargeType = ReadString(clsRow, "charge_type");
            clsPatBasicInfo.strNextOfKin = ReadString(clsRow, "next_of_kin");
            clsPatBasicInfo.strNextOfKinPhone = ReadString(clsRow, "next_of_kin_phone");
            clsPatBasicInfo.strNation = ReadString(clsRow, "nation");
            clsPatBasicInfo.strNextOfKinZipCode = ReadString(clsRow, "next_of_kin_zip_code");
            clsPatBasicInfo.strIDNO = ReadString(clsRow, "id_no");
            clsPatBasicInfo.strPhoneNumberBusiness = ReadString(clsRow, "phone_number_business");
            clsPatBasicInfo.strPhoneNumberHome = ReadString(clsRow, "phone_number_home");
            clsPatBasicInfo.strNextOfKinAddr = ReadString(clsRow, "next_of_kin_addr");
            clsPatBasicInfo.strRelationship = ReadString(clsRow, "relationship");
            clsPatBasicInfo.strCityzenShip = ReadString(clsRow, "citizenship");
            clsPatBasicInfo.strUnitInContr = ReadString(clsRow, "unit_in_contract");
            clsPatBasicInfo.eSecretLevel = ReadEnum<IHDEnumSecretLevel>(clsRow, "secret_level");
            return clsPatBasicInfo;
        }

        /// <summary>
        /// 按住院号、病人ID、姓名、性别、出生日期范围查病人基本信息
        /// </summary>
        public int GetPatBasicInfo(IHDPatBasicQry clsPatBasicQry, ref IHDPatBasicInfoList clsListPatBasicInfo)
        {
            // This is the unpaged form of the master index search, with the same filters and the
            // same patient ID ordering.
            return Fill(clsListPatBasicInfo, PatBasicQuery("SELECT m.* FROM pat_master_index m", clsPatBasicQry, " ORDER BY m.patient_id"), clsRow => ReadPatBasicInfo(clsRow));
        }

        /// <summary>
        /// 病人的合同单位
        /// </summary>
        public int GetPatUnitInContractInfo(string strPatientID, ref string strUnitInContract)
        {
            // When the patient is not in the master index, the method returns 0 and leaves
            // strUnitInContract unchanged.
            IList list = Sql("SELECT unit_in_contract FROM pat_master_index WHERE patient_id = :patient_id").SetParam("patient_id", strPatientID).List();
            if (list.Count > 0)
            {
                strUnitInContract = (string)list[0];
            }
            return list.Count;
        }

        /// <summary>
        /// 在院病人基本信息（在院记录与主索引），年龄按出生日期算到今天
        /// </summary>
        public int GetInPatBasicInfo(IHDInPatQry clsInPatQry, ref IHDInPatBasicInfo clsInPatBasicInfo)
        {
            // Uses the same columns and age calculation as IN_PAT_SELECT but does not join
            // bed_rec. The filters are optional, so with none set the query matches every
            // in-hospital row.
            StringBuilder sb = new StringBuilder("SELECT h.*, m.name, m.sex, m.inp_no, m.charge_type, m.name_phonetic, m.birth_place, m.date_of_birth,"
                + " m.next_of_kin, m.next_of_kin_phone, m.identity, m.mailing_address, m.zip_code, m.phone_number_home,"
                + " CAST(date_part('year', age(m.date_of_birth)) AS integer) AS age, d.dept_name"
                + " FROM pats_in_hospital h JOIN pat_master_index m ON m.patient_id = h.patient_id"
                + " LEFT JOIN dept_dict d ON d.dept_code = h.dept_code WHERE 1 = 1");
            if (clsInPatQry.strPatientID != null)
            {
                sb.Append(" AND h.patient_id = :patient_id");
            }
            if (clsInPatQry.strWardCode != null)
            {
                sb.Append(" AND h.ward_code = :ward_code");
            }
            if (clsInPatQry.nBedNo != null)
            {
                sb.Append(" AND h.bed_no = :bed_no");
            }
            // There is no ORDER BY, so when the filters match several rows, which one becomes
            // list[0] is not fixed.
            ISQLQuery clsQuery = Sql(sb.ToString());
            if (clsInPatQry.strPatientID != null)
            {
                clsQuery.SetParam("patient_id", clsInPatQry.strPatientID);
            }
            if (clsInPatQry.strWardCode != null)
            {
                clsQuery.SetParam("ward_code", clsInPatQry.strWardCode);
            }
            if (clsInPatQry.nBedNo != null)
            {
                clsQuery.SetParam("bed_no", clsInPatQry.nBedNo);
            }
            IList<IDictionary> list = Select(clsQuery);
            // When nothing matches, the method returns 0 and leaves clsInPatBasicInfo as it was
            // passed. Otherwise only the first row is read, but the full match count is returned.
            if (list.Count == 0)
            {
                return 0;
            }
            clsInPatBasicInfo = ReadInPatBasicInfo(list[0]);
            return list.Count;
        }
    }
}
