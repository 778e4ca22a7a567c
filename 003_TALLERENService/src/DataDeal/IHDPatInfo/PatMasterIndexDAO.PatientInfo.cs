using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;
using DataDeal.IHDDiagInfo;
using DataDeal.IHDOperationTreat;

namespace DataDeal.IHDPatInfo
{
    public partial class PatMasterIndexDAO
    {
        private const string PAT_VISIT_SELECT = "SELECT v.*, m.name, m.sex, m.date_of_birth, m.inp_no, a.dept_name AS dept_admission_to_name,"
            + " f.dept_name AS dept_discharge_from_name FROM pat_visit v LEFT JOIN pat_master_index m ON m.patient_id = v.patient_id"
            + " LEFT JOIN dept_dict a ON a.dept_code = v.dept_admission_to LEFT JOIN dept_dict f ON f.dept_code = v.dept_discharge_from";
        private const string IN_PAT_SELECT = "SELECT h.*, m.name, m.sex, m.inp_no, m.charge_type, m.name_phonetic, m.birth_place, m.date_of_birth,"
            + " m.next_of_kin, m.next_of_kin_phone, m.identity, m.mailing_address, m.zip_code, m.phone_number_home,"
            + " CAST(date_part('year', age(m.date_of_birth)) AS integer) AS age, d.dept_name, b.bed_label"
            + " FROM pats_in_hospital h JOIN pat_master_index m ON m.patient_id = h.patient_id"
            + " LEFT JOIN dept_dict d ON d.dept_code = h.dept_code LEFT JOIN bed_rec b ON b.ward_code = h.ward_code AND b.bed_no = h.bed_no";
        private const string SYNTHETIC_COLUMNS = "m.name, m.sex, m.date_of_birth, m.charge_type, m.mailing_address, m.next_of_kin, m.inp_no,"
            + " m.unit_in_contract, m.identity, m.phone_number_home, h.prepayments, h.patient_condition, h.nursing_class, h.adm_ward_date_time,"
            + " h.total_charges, h.diagnosis, h.bed_no, b.bed_class, b.bed_label, d.dept_name";
        private const string OUT_PAT_FROM = " FROM pat_visit v JOIN pat_master_index m ON m.patient_id = v.patient_id"
            + " LEFT JOIN dept_dict f ON f.dept_code = v.dept_discharge_from WHERE v.discharge_date_time IS NOT NULL";

        /// <summary>
        /// 住院记录行（含主索引的姓名、性别、出生日期、住院号与科室名）
        /// </summary>
        internal static IHDPatVisitInfo ReadPatVisitInfo(IDictionary r)
        {
            IHDPatVisitInfo c = new IHDPatVisitInfo();
            c.strPatientID = S(r, "patient_id");
            c.nVisitID = N(r, "visit_id");
            c.strHospitalID = S(r, "hospital_id");
            c.strHospitalName = S(r, "hospital_name");
            c.ePatientClass = E<IHDEnumPatientClass>(r, "patient_class");
            c.ePatAdmCondition = E<IHDEnumPatAdmCondition>(r, "pat_adm_condition");
            c.dtAdmissionDateTime = DT(r, "admission_date_time");
            c.strDeptAdmissionTo = S(r, "dept_admission_to");
            c.dtDischargeDateTime = DT(r, "discharge_date_time");
            c.strDeptDischargeFrom = S(r, "dept_discharge_from");
            c.chDischargeDisposition = C(r, "discharge_disposition");
            c.strDoctorInCharge = S(r, "doctor_in_charge");
            c.strChargeType = S(r, "charge_type");
            c.dtCatalogDate = DT(r, "catalog_date");
            c.strAlergyDrugs = S(r, "alergy_drugs");
            c.strDirector = S(r, "director");
            c.strAttendingDoctor = S(r, "attending_doctor");
            c.strConsultingDoctor = S(r, "consulting_doctor");
            c.strCataloger = S(r, "cataloger");
            c.strMaritalStatus = S(r, "marital_status");
            c.strIdentity = S(r, "identity");
            c.strOccupation = S(r, "occupation");
            c.strServiceAgency = S(r, "service_agency");
            c.dTotalCosts = D(r, "total_costs");
            c.dTotalPayments = D(r, "total_payments");
            c.dBodyHeight = D(r, "body_height");
            c.dBodyWeight = D(r, "body_weight");
            c.strInsuranceNo = S(r, "insurance_no");
            c.strMedicalPayWay = S(r, "medical_pay_way");
            c.strBloodType = S(r, "blood_type");
            c.bBloodTypeRH = (bool?)V(r, "blood_type_rh");
            c.strAdmittedBy = S(r, "admitted_by");
            c.eFollowIndicator = E<IHDEnumPatVisitFollowIndicator>(r, "follow_indicator");
            c.nICUDays = N(r, "icu_days");
            c.nCCUDays = N(r, "ccu_days");
            c.strName = S(r, "name");
            c.strSex = S(r, "sex");
            c.dtDateOfBirth = DT(r, "date_of_birth");
            c.strInpNo = S(r, "inp_no");
            c.strDeptAdmissionToName = S(r, "dept_admission_to_name");
            c.strDeptDischargeFromName = S(r, "dept_discharge_from_name");
            return c;
        }

        /// <summary>
        /// 在院病人行
        /// </summary>
        internal static IHDInPatBasicInfo ReadInPatBasicInfo(IDictionary r)
        {
            IHDInPatBasicInfo c = new IHDInPatBasicInfo();
            c.strPatientID = S(r, "patient_id");
            c.nVisitID = N(r, "visit_id");
            c.strWardCode = S(r, "ward_code");
            c.strDeptCode = S(r, "dept_code");
            c.nBedNo = N(r, "bed_no");
            c.dtAdmWardDateTime = DT(r, "adm_ward_date_time");
            c.strDiagnosis = S(r, "diagnosis");
            c.ePatCondition = E<IHDEnumPatientStatus>(r, "patient_condition");
            c.eNursingClass = E<IHDEnumNursingClass>(r, "nursing_class");
            c.dtOperatingDate = DT(r, "operating_date");
            c.strDoctorInCharge = S(r, "doctor_in_charge");
            c.dPrepayments = D(r, "prepayments");
            c.dTotalCosts = D(r, "total_costs");
            c.dTotalCharges = D(r, "total_charges");
            c.dtAdmissionDateTime = DT(r, "admission_date_time");
            c.dtBillingDateTime = DT(r, "billing_date_time");
            c.strName = S(r, "name");
            c.strSex = S(r, "sex");
            c.strInpNo = S(r, "inp_no");
            c.strChargeType = S(r, "charge_type");
            c.strNamePhonetic = S(r, "name_phonetic");
            c.strBirthPlace = S(r, "birth_place");
            c.dtBirthDate = DT(r, "date_of_birth");
            c.strNextOfKin = S(r, "next_of_kin");
            c.strNextOfKinPhone = S(r, "next_of_kin_phone");
            c.strIdentity = S(r, "identity");
            c.strMailingAddress = S(r, "mailing_address");
            c.strZipCode = S(r, "zip_code");
            c.strHomePhone = S(r, "phone_number_home");
            c.strDeptName = S(r, "dept_name");
            c.nAge = N(r, "age");
            c.strBedLabel = S(r, "bed_label");
            return c;
        }

        /// <summary>
        /// 病人综合信息行
        /// </summary>
        internal static IHDPatInHospitalSyntheticInfo ReadSyntheticInfo(IDictionary r)
        {
            IHDPatInHospitalSyntheticInfo c = new IHDPatInHospitalSyntheticInfo();
            c.strPatientID = S(r, "patient_id");
            c.nVisitId = N(r, "visit_id");
            c.nBedNo = N(r, "bed_no");
            c.strName = S(r, "name");
            c.strSex = S(r, "sex");
            c.dtDateOfBirth = DT(r, "date_of_birth");
            c.strChargeType = S(r, "charge_type");
            c.strMailingAddress = S(r, "mailing_address");
            c.strNextOfKin = S(r, "next_of_kin");
            c.strInpNo = S(r, "inp_no");
            c.dtAdmissionDateTime = DT(r, "admission_date_time");
            c.strDoctorInCharge = S(r, "doctor_in_charge");
            c.dPrepayments = D(r, "prepayments");
            c.ePatCondition = E<IHDEnumPatientStatus>(r, "patient_condition");
            c.eNursingClass = E<IHDEnumNursingClass>(r, "nursing_class");
            c.strDeptCode = S(r, "dept_code");
            c.strDeptName = S(r, "dept_name");
            c.dtAdmWardDateTime = DT(r, "adm_ward_date_time");
            c.strUnitInContract = S(r, "unit_in_contract");
            c.strBedClass = S(r, "bed_class");
            c.strIdentity = S(r, "identity");
            c.dTotalCharges = D(r, "total_charges");
            c.dTotalCosts = D(r, "total_costs");
            c.strHomePhone = S(r, "phone_number_home");
            c.strBedLabel = S(r, "bed_label");
            c.strDiagnosis = S(r, "diagnosis");
            return c;
        }

        /// <summary>
        /// 出院病人行
        /// </summary>
        internal static IHDOutPatInfo ReadOutPatInfo(IDictionary r)
        {
            IHDOutPatInfo c = new IHDOutPatInfo();
            c.strInpNo = S(r, "inp_no");
            c.strName = S(r, "name");
            c.strSex = S(r, "sex");
            c.dtDateOfBirth = DT(r, "date_of_birth");
            c.dtAdmissionDateTime = DT(r, "admission_date_time");
            c.dtDischargeDateTime = DT(r, "discharge_date_time");
            c.strDeptDischargeFrom = S(r, "dept_discharge_from");
            c.strDeptDischargeFromName = S(r, "dept_discharge_from_name");
            c.strAdmissionDept = S(r, "dept_admission_to");
            c.strPatientId = S(r, "patient_id");
            c.nVisitId = N(r, "visit_id");
            c.strIdentity = S(r, "identity");
            char? chDisposition = C(r, "discharge_disposition");
            c.eDischargeDisposition = chDisposition == null ? (IHDEnumDischargeDisposition?)null : (IHDEnumDischargeDisposition)chDisposition.Value;
            c.strDoctorInCharge = S(r, "doctor_in_charge");
            return c;
        }

        /// <summary>
        /// 按病人基本信息条件建查询（主索引别名 m）
        /// </summary>
        private ISQLQuery PatBasicQuery(string strSelect, IHDPatBasicQry q, string strTail)
        {
            StringBuilder sb = new StringBuilder(strSelect + " WHERE 1 = 1");
            if (q.strInpNo != null) sb.Append(" AND m.inp_no = :inp_no");
            if (q.strPatientId != null) sb.Append(" AND m.patient_id = :patient_id");
            if (q.strName != null) sb.Append(" AND m.name = :name");
            if (q.strListSex != null && q.strListSex.Count > 0) sb.Append(" AND m.sex IN (:sexes)");
            if (q.dtDateofBirthFrom != null) sb.Append(" AND m.date_of_birth >= :birth_from");
            if (q.dtDateofBirthTo != null) sb.Append(" AND m.date_of_birth <= :birth_to");
            ISQLQuery s = Sql(sb.Append(strTail).ToString());
            if (q.strInpNo != null) s.P("inp_no", q.strInpNo);
            if (q.strPatientId != null) s.P("patient_id", q.strPatientId);
            if (q.strName != null) s.P("name", q.strName);
            if (q.strListSex != null && q.strListSex.Count > 0) s.SetParameterList("sexes", q.strListSex);
            if (q.dtDateofBirthFrom != null) s.P("birth_from", q.dtDateofBirthFrom);
            if (q.dtDateofBirthTo != null) s.P("birth_to", q.dtDateofBirthTo);
            return s;
        }

        /// <summary>
        /// 按出院病人条件建查询
        /// </summary>
        private ISQLQuery OutPatQuery(string strSelect, IHDOutPatInfoQry q, string strTail)
        {
            StringBuilder sb = new StringBuilder(strSelect + OUT_PAT_FROM);
            if (q.strListDeptCode != null && q.strListDeptCode.Count > 0) sb.Append(" AND v.dept_discharge_from IN (:depts)");
            if (q.dtDischargeDateTimeFrom != null) sb.Append(" AND v.discharge_date_time >= :discharge_from");
            if (q.dtDischargeDateTimeTo != null) sb.Append(" AND v.discharge_date_time <= :discharge_to");
            if (q.strName != null) sb.Append(" AND m.name = :name");
            if (q.strPatientId != null) sb.Append(" AND v.patient_id = :patient_id");
            ISQLQuery s = Sql(sb.Append(strTail).ToString());
            if (q.strListDeptCode != null && q.strListDeptCode.Count > 0) s.SetParameterList("depts", q.strListDeptCode);
            if (q.dtDischargeDateTimeFrom != null) s.P("discharge_from", q.dtDischargeDateTimeFrom);
            if (q.dtDischargeDateTimeTo != null) s.P("discharge_to", q.dtDischargeDateTimeTo);
            if (q.strName != null) s.P("name", q.strName);
            if (q.strPatientId != null) s.P("patient_id", q.strPatientId);
            return s;
        }

        /// <summary>
        /// 按病人ID、住院次数排序的一页（页号从 1 起），页数按调用者给的记录数算
        /// </summary>
        private static ISQLQuery Page(ISQLQuery s, int nPageIndex, int nPageSize, int nRecordCount, ref int nPageCount)
        {
            nPageCount = (nRecordCount + nPageSize - 1) / nPageSize;
            return s.P("page_size", nPageSize).P("page_offset", (nPageIndex - 1) * nPageSize);
        }

        /// <summary>
        /// 病人基本信息的一页
        /// </summary>
        public int GetPatBasicInfo(int nPageIndex, int nPageSize, int nRecordCount, ref int nPageCount, IHDPatBasicQry q, ref IHDPatBasicInfoList clsListPatBasicInfo)
        {
            ISQLQuery s = PatBasicQuery("SELECT m.* FROM pat_master_index m", q, " ORDER BY m.patient_id LIMIT :page_size OFFSET :page_offset");
            return Fill(clsListPatBasicInfo, Page(s, nPageIndex, nPageSize, nRecordCount, ref nPageCount), r => ReadPatBasicInfo(r));
        }

        /// <summary>
        /// 病人基本信息（合理用药）：在院病人带床标号
        /// </summary>
        public int GetPatBasicInfoForMedViewer(IHDPatBasicQry q, ref IHDPatBasicInfoForMdeViewerList clsList)
        {
            return Fill(clsList, PatBasicQuery(MED_VIEWER_SELECT, q, " ORDER BY m.patient_id"), r => ReadMedViewer(r));
        }

        /// <summary>
        /// 病人基本信息（合理用药）的一页
        /// </summary>
        public int GetPatBasicInfoForMedViewer(int nPageIndex, int nPageSize, int nRecordCount, ref int nPageCount, IHDPatBasicQry q, ref IHDPatBasicInfoForMdeViewerList clsList)
        {
            ISQLQuery s = PatBasicQuery(MED_VIEWER_SELECT, q, " ORDER BY m.patient_id LIMIT :page_size OFFSET :page_offset");
            return Fill(clsList, Page(s, nPageIndex, nPageSize, nRecordCount, ref nPageCount), r => ReadMedViewer(r));
        }

        private const string MED_VIEWER_SELECT = "SELECT m.patient_id, m.name, m.sex, m.date_of_birth, m.identity, m.mailing_address, m.phone_number_home,"
            + " b.bed_label FROM pat_master_index m LEFT JOIN pats_in_hospital h ON h.patient_id = m.patient_id"
            + " LEFT JOIN bed_rec b ON b.ward_code = h.ward_code AND b.bed_no = h.bed_no";

        private static IHDPatBasicInfoForMdeViewer ReadMedViewer(IDictionary r)
        {
            IHDPatBasicInfoForMdeViewer c = new IHDPatBasicInfoForMdeViewer();
            c.strPatientID = S(r, "patient_id");
            c.strName = S(r, "name");
            c.strSex = S(r, "sex");
            c.dtDateOfBirth = DT(r, "date_of_birth");
            c.strIdentity = S(r, "identity");
            c.strMailingAddress = S(r, "mailing_address");
            c.strPhoneNumberHome = S(r, "phone_number_home");
            c.strBedLable = S(r, "bed_label");
            return c;
        }

        /// <summary>
        /// 符合条件的病人数，返回该数
        /// </summary>
        public int GetPatBasicInfoCount(IHDPatBasicQry q, ref int nCount)
        {
            nCount = Convert.ToInt32(Scalar(PatBasicQuery("SELECT count(*) FROM pat_master_index m", q, "")));
            return nCount;
        }

        /// <summary>
        /// 在院病人基本信息列表（按病区、床号排序）
        /// </summary>
        public int GetInPatBasicInfoList(IHDInPatQry q, ref IHDInPatBasicInfoList clsList)
        {
            StringBuilder sb = new StringBuilder(IN_PAT_SELECT + " WHERE 1 = 1");
            if (q.strPatientID != null) sb.Append(" AND h.patient_id = :patient_id");
            if (q.strWardCode != null) sb.Append(" AND h.ward_code = :ward_code");
            if (q.nBedNo != null) sb.Append(" AND h.bed_no = :bed_no");
            ISQLQuery s = Sql(sb.Append(" ORDER BY h.ward_code, h.bed_no, h.patient_id").ToString());
            if (q.strPatientID != null) s.P("patient_id", q.strPatientID);
            if (q.strWardCode != null) s.P("ward_code", q.strWardCode);
            if (q.nBedNo != null) s.P("bed_no", q.nBedNo);
            return Fill(clsList, s, r => ReadInPatBasicInfo(r));
        }

        /// <summary>
        /// 科室在院病人的医保结算信息
        /// </summary>
        public int GetInPatInsuranceInfoByDept(string strDeptCode, ref IHDInPatInsuranceInfoList clsList)
        {
            ISQLQuery s = Sql("SELECT h.patient_id, h.visit_id, m.name, d.dept_name, h.prepayments, h.total_charges, i.pay_from_account, i.pay_from_fund,"
                + " i.pay_from_insured, i.pay_way FROM pats_in_hospital h JOIN pat_master_index m ON m.patient_id = h.patient_id"
                + " LEFT JOIN dept_dict d ON d.dept_code = h.dept_code"
                + " LEFT JOIN inp_insurance_settle i ON i.patient_id = h.patient_id AND i.visit_id = h.visit_id"
                + " WHERE h.dept_code = :dept_code ORDER BY h.bed_no, h.patient_id").P("dept_code", strDeptCode);
            return Fill(clsList, s, r =>
            {
                IHDInPatInsuranceInfo c = new IHDInPatInsuranceInfo();
                c.strPatientID = S(r, "patient_id");
                c.nVisitID = N(r, "visit_id");
                c.strName = S(r, "name");
                c.strDeptName = S(r, "dept_name");
                c.dPrepayments = D(r, "prepayments");
                c.dPayFromAccount = D(r, "pay_from_account");
                c.dPayFromFund = D(r, "pay_from_fund");
                c.dPayFromInsured = D(r, "pay_from_insured");
                c.dPayWay = D(r, "pay_way");
                c.dTotalCharges = D(r, "total_charges");
                return c;
            });
        }

        /// <summary>
        /// 病人就诊索引：住院（"1"，本院或给定的远程医院）与门诊（"0"，本院）就诊；strInOrOut 为空时两者都查
        /// </summary>
        public int GetPatVisitRecords(string strPatientID, string strInOrOut, string strLocalHospital, string strRemoteHospital, ref IHDPatVisitRecordList clsList)
        {
            bool bIn = string.IsNullOrEmpty(strInOrOut) || strInOrOut == "1";
            bool bOut = string.IsNullOrEmpty(strInOrOut) || strInOrOut == "0";
            if (!bIn && !bOut)
            {
                return 0;
            }
            List<string> listPart = new List<string>();
            if (bIn)
            {
                listPart.Add("SELECT '1' AS kind, v.visit_id AS visit_no, v.admission_date_time AS visit_time, v.discharge_date_time, d.dept_name,"
                    + " g.diag_desc, COALESCE(v.hospital_id, :local_hospital) AS hospital_code, v.hospital_name"
                    + " FROM pat_visit v LEFT JOIN dept_dict d ON d.dept_code = v.dept_admission_to"
                    + " LEFT JOIN diagnosis g ON g.patient_id = v.patient_id AND g.visit_id = v.visit_id AND g.diagnosis_type = :main_type AND g.diag_no = 1"
                    + " WHERE v.patient_id = :patient_id AND (v.hospital_id IS NULL OR v.hospital_id IN (:local_hospital, :remote_hospital))");
            }
            if (bOut)
            {
                listPart.Add("SELECT '0' AS kind, c.visit_no, c.visit_date AS visit_time, NULL AS discharge_date_time, c.dept_name, NULL AS diag_desc,"
                    + " :local_hospital AS hospital_code, NULL AS hospital_name"
                    + " FROM clinic_master c WHERE c.patient_id = :patient_id");
            }
            ISQLQuery s = Sql(string.Join(" UNION ALL ", listPart) + " ORDER BY 3, 2").P("patient_id", strPatientID).P("local_hospital", strLocalHospital);
            if (bIn)
            {
                s.P("remote_hospital", strRemoteHospital).P("main_type", IHDEnumDiagnosisType.PatDiagnosisMainDiagnosis);
            }
            return Fill(clsList, s, r =>
            {
                IHDPatVisitRecord c = new IHDPatVisitRecord();
                c.strPatientID = strPatientID;
                c.stringClinicOrHospitalized = S(r, "kind");
                c.nVisitIDNO = N(r, "visit_no");
                c.dtAdmissionDateTime = DT(r, "visit_time");
                c.dtDischargeDateTime = DT(r, "discharge_date_time");
                c.strDeptName = S(r, "dept_name");
                c.strDiagnosisDesc = S(r, "diag_desc");
                c.strHospitalCode = S(r, "hospital_code");
                c.strHospitalName = S(r, "hospital_name");
                return c;
            });
        }

        /// <summary>
        /// 住院记录（病人ID、住院次数、出院时间范围）
        /// </summary>
        public int GetPatVisitInfo(IHDPatVisitQry q, ref IHDPatVisitInfoList clsList)
        {
            StringBuilder sb = new StringBuilder(PAT_VISIT_SELECT + " WHERE 1 = 1");
            if (q.strPatientID != null) sb.Append(" AND v.patient_id = :patient_id");
            if (q.nVisitID != null) sb.Append(" AND v.visit_id = :visit_id");
            if (q.dtDischargeDateTimeFrom != null) sb.Append(" AND v.discharge_date_time >= :discharge_from");
            if (q.dtDischargeDateTimeTo != null) sb.Append(" AND v.discharge_date_time <= :discharge_to");
            ISQLQuery s = Sql(sb.Append(" ORDER BY v.patient_id, v.visit_id").ToString());
            if (q.strPatientID != null) s.P("patient_id", q.strPatientID);
            if (q.nVisitID != null) s.P("visit_id", q.nVisitID);
            if (q.dtDischargeDateTimeFrom != null) s.P("discharge_from", q.dtDischargeDateTimeFrom);
            if (q.dtDischargeDateTimeTo != null) s.P("discharge_to", q.dtDischargeDateTimeTo);
            return Fill(clsList, s, r => ReadPatVisitInfo(r));
        }

        /// <summary>
        /// 病人最后一次住院记录
        /// </summary>
        public int GetPatVisitLastInfo(string strPatientID, ref IHDPatVisitInfo clsPatVisitInfo)
        {
            IList<IDictionary> list = Select(Sql(PAT_VISIT_SELECT + " WHERE v.patient_id = :patient_id ORDER BY v.visit_id DESC LIMIT 1")
                .P("patient_id", strPatientID));
            if (list.Count > 0)
            {
                clsPatVisitInfo = ReadPatVisitInfo(list[0]);
            }
            return list.Count;
        }

        /// <summary>
        /// 改住院记录（按病人ID与住院次数）
        /// </summary>
        public int UpdatePatVisitInfo(IHDPatVisitInfo c)
        {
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
                .P("hospital_id", c.strHospitalID).P("hospital_name", c.strHospitalName).P("patient_class", c.ePatientClass)
                .P("pat_adm_condition", c.ePatAdmCondition).P("admission_date_time", c.dtAdmissionDateTime).P("dept_admission_to", c.strDeptAdmissionTo)
                .P("discharge_date_time", c.dtDischargeDateTime).P("dept_discharge_from", c.strDeptDischargeFrom).P("discharge_disposition", c.chDischargeDisposition)
                .P("doctor_in_charge", c.strDoctorInCharge).P("charge_type", c.strChargeType).P("catalog_date", c.dtCatalogDate)
                .P("alergy_drugs", c.strAlergyDrugs).P("director", c.strDirector).P("attending_doctor", c.strAttendingDoctor)
                .P("consulting_doctor", c.strConsultingDoctor).P("cataloger", c.strCataloger).P("marital_status", c.strMaritalStatus)
                .P("identity", c.strIdentity).P("occupation", c.strOccupation).P("service_agency", c.strServiceAgency)
                .P("total_costs", c.dTotalCosts).P("total_payments", c.dTotalPayments).P("body_height", c.dBodyHeight)
                .P("body_weight", c.dBodyWeight).P("insurance_no", c.strInsuranceNo).P("medical_pay_way", c.strMedicalPayWay)
                .P("blood_type", c.strBloodType).P("blood_type_rh", c.bBloodTypeRH).P("admitted_by", c.strAdmittedBy)
                .P("follow_indicator", c.eFollowIndicator).P("icu_days", c.nICUDays).P("ccu_days", c.nCCUDays)
                .P("patient_id", c.strPatientID).P("visit_id", c.nVisitID));
        }

        /// <summary>
        /// 一次住院的医疗付款方式
        /// </summary>
        public int GetMedicalPayWayByPatID(string strPatientID, int nVisitID, ref string strPayWay)
        {
            IList list = Sql("SELECT medical_pay_way FROM pat_visit WHERE patient_id = :patient_id AND visit_id = :visit_id")
                .P("patient_id", strPatientID).P("visit_id", nVisitID).List();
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
            IList list = Sql("SELECT patient_id FROM pat_master_index WHERE inp_no = :inp_no").P("inp_no", strInpNo).List();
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
            ISQLQuery s = Sql("SELECT h.patient_id, h.visit_id, h.bed_no, h.diagnosis, h.total_costs, m.name, m.sex, m.date_of_birth, m.charge_type, m.inp_no"
                + " FROM pats_in_hospital h JOIN pat_master_index m ON m.patient_id = h.patient_id WHERE h.dept_code = :dept_code"
                + " ORDER BY h.bed_no, h.patient_id").P("dept_code", strDeptCode);
            return Fill(clsList, s, r =>
            {
                IHDPatInfoForCalculate c = new IHDPatInfoForCalculate();
                c.strPatientId = S(r, "patient_id");
                c.nVisitId = N(r, "visit_id");
                c.nBedNo = N(r, "bed_no");
                c.strDiagnosis = S(r, "diagnosis");
                c.strName = S(r, "name");
                c.strSex = S(r, "sex");
                c.dtDateOfBirth = DT(r, "date_of_birth");
                c.strChargeType = S(r, "charge_type");
                c.dTotalCosts = D(r, "total_costs");
                c.strInpNo = S(r, "inp_no");
                return c;
            });
        }

        private const string OUT_PAT_SELECT = "SELECT m.inp_no, m.name, m.sex, m.date_of_birth, v.admission_date_time, v.discharge_date_time,"
            + " v.dept_discharge_from, f.dept_name AS dept_discharge_from_name, v.dept_admission_to, v.patient_id, v.visit_id, v.identity,"
            + " v.discharge_disposition, v.doctor_in_charge";
        private const string OUT_PAT_ORDER = " ORDER BY v.patient_id, v.visit_id";
        private const string OUT_PAT_PAGE = " ORDER BY v.patient_id, v.visit_id LIMIT :page_size OFFSET :page_offset";

        /// <summary>
        /// 给每个出院病人配上其诊断（按查询的诊断类别）
        /// </summary>
        private void AddDiagnosis(IHDOutPatInfoList clsList, IHDOutPatInfoQry q)
        {
            IHDPatDiagnosisListDAO clsDiagDAO = new IHDPatDiagnosisListDAO(m_clsSession);
            foreach (IHDOutPatInfo c in clsList)
            {
                IHDPatDiagnosisQry clsQry = new IHDPatDiagnosisQry();
                clsQry.strPatientID = c.strPatientId;
                clsQry.nVisitID = c.nVisitId;
                clsQry.eDiagnosisType = q.eDiagnosisType;
                IHDPatDiagnosisList listDiag = new IHDPatDiagnosisList();
                clsDiagDAO.GetPatDiagnosis(clsQry, ref listDiag);
                c.clsListPatDiagnosis = listDiag;
            }
        }

        /// <summary>
        /// 给每个出院病人配上其手术
        /// </summary>
        private void AddOperation(IHDOutPatInfoList clsList)
        {
            OperationDAO clsOperDAO = new OperationDAO(m_clsSession);
            foreach (IHDOutPatInfo c in clsList)
            {
                IHDPatOperationInfoList listOper = new IHDPatOperationInfoList();
                clsOperDAO.GetPatOperInfo(c.strPatientId, c.nVisitId.Value, ref listOper);
                c.clsListPatOperationInfo = listOper;
            }
        }

        /// <summary>
        /// 出院病人及其诊断
        /// </summary>
        public int SearchPatDiagnosis(IHDOutPatInfoQry q, ref IHDOutPatInfoList clsList)
        {
            IHDOutPatInfoList listRead = new IHDOutPatInfoList();
            int nRows = Fill(listRead, OutPatQuery(OUT_PAT_SELECT, q, OUT_PAT_ORDER), r => ReadOutPatInfo(r));
            AddDiagnosis(listRead, q);
            clsList.Clear();
            clsList.AddRange(listRead);
            return nRows;
        }

        /// <summary>
        /// 出院病人及其诊断的一页
        /// </summary>
        public int SearchPatDiagnosis(int nPageIndex, int nPageSize, int nRecordCount, ref int nPageCount, IHDOutPatInfoQry q, ref IHDOutPatInfoList clsList)
        {
            IHDOutPatInfoList listRead = new IHDOutPatInfoList();
            int nRows = Fill(listRead, Page(OutPatQuery(OUT_PAT_SELECT, q, OUT_PAT_PAGE), nPageIndex, nPageSize, nRecordCount, ref nPageCount), r => ReadOutPatInfo(r));
            AddDiagnosis(listRead, q);
            clsList.Clear();
            clsList.AddRange(listRead);
            return nRows;
        }

        /// <summary>
        /// 出院病人及其手术
        /// </summary>
        public int SearchPatOutHospitalOperation(IHDOutPatInfoQry q, ref IHDOutPatInfoList clsList)
        {
            IHDOutPatInfoList listRead = new IHDOutPatInfoList();
            int nRows = Fill(listRead, OutPatQuery(OUT_PAT_SELECT, q, OUT_PAT_ORDER), r => ReadOutPatInfo(r));
            AddOperation(listRead);
            clsList.Clear();
            clsList.AddRange(listRead);
            return nRows;
        }

        /// <summary>
        /// 出院病人及其手术的一页
        /// </summary>
        public int SearchPatOutHospitalOperation(int nPageIndex, int nPageSize, int nRecordCount, ref int nPageCount, IHDOutPatInfoQry q, ref IHDOutPatInfoList clsList)
        {
            IHDOutPatInfoList listRead = new IHDOutPatInfoList();
            int nRows = Fill(listRead, Page(OutPatQuery(OUT_PAT_SELECT, q, OUT_PAT_PAGE), nPageIndex, nPageSize, nRecordCount, ref nPageCount), r => ReadOutPatInfo(r));
            AddOperation(listRead);
            clsList.Clear();
            clsList.AddRange(listRead);
            return nRows;
        }

        /// <summary>
        /// 出院病人数，返回该数
        /// </summary>
        public int GetPatOutHospitalCount(IHDOutPatInfoQry q, ref int nCount)
        {
            nCount = Convert.ToInt32(Scalar(OutPatQuery("SELECT count(*)", q, "")));
            return nCount;
        }

        /// <summary>
        /// 住院病人（含已出院）：入院科室、入院时间范围、所在病区
        /// </summary>
        public int SearchPatInHosInfo(IHDInPatInfoQry q, ref IHDPatInHospitalSyntheticInfoList clsList)
        {
            return SearchSynthetic("SELECT v.patient_id, v.visit_id, v.admission_date_time, v.doctor_in_charge, v.dept_admission_to AS dept_code, v.total_costs, "
                + SYNTHETIC_COLUMNS + " FROM pat_visit v JOIN pat_master_index m ON m.patient_id = v.patient_id"
                + " LEFT JOIN pats_in_hospital h ON h.patient_id = v.patient_id AND h.visit_id = v.visit_id", "v.dept_admission_to", "v", q, clsList);
        }

        /// <summary>
        /// 在院病人综合信息：所在科室、入院时间范围、病区
        /// </summary>
        public int SearchPatInHospitalInfo(IHDInPatInfoQry q, ref IHDPatInHospitalSyntheticInfoList clsList)
        {
            return SearchSynthetic("SELECT h.patient_id, h.visit_id, h.admission_date_time, h.doctor_in_charge, h.dept_code, h.total_costs, "
                + SYNTHETIC_COLUMNS + " FROM pats_in_hospital h JOIN pat_master_index m ON m.patient_id = h.patient_id", "h.dept_code", "h", q, clsList);
        }

        private int SearchSynthetic(string strSelect, string strDeptColumn, string strAlias, IHDInPatInfoQry q, IHDPatInHospitalSyntheticInfoList clsList)
        {
            StringBuilder sb = new StringBuilder(strSelect + " LEFT JOIN dept_dict d ON d.dept_code = " + strDeptColumn
                + " LEFT JOIN bed_rec b ON b.ward_code = h.ward_code AND b.bed_no = h.bed_no WHERE 1 = 1");
            if (q.strListDeptCode != null && q.strListDeptCode.Count > 0) sb.Append(" AND " + strDeptColumn + " IN (:depts)");
            if (q.dtAdmissionDateTimeFrom != null) sb.Append(" AND " + strAlias + ".admission_date_time >= :adm_from");
            if (q.dtAdmissionDateTimeTo != null) sb.Append(" AND " + strAlias + ".admission_date_time <= :adm_to");
            if (q.strWardCode != null) sb.Append(" AND h.ward_code = :ward_code");
            ISQLQuery s = Sql(sb.Append(" ORDER BY " + strAlias + ".patient_id, " + strAlias + ".visit_id").ToString());
            if (q.strListDeptCode != null && q.strListDeptCode.Count > 0) s.SetParameterList("depts", q.strListDeptCode);
            if (q.dtAdmissionDateTimeFrom != null) s.P("adm_from", q.dtAdmissionDateTimeFrom);
            if (q.dtAdmissionDateTimeTo != null) s.P("adm_to", q.dtAdmissionDateTimeTo);
            if (q.strWardCode != null) s.P("ward_code", q.strWardCode);
            return Fill(clsList, s, r => ReadSyntheticInfo(r));
        }

        /// <summary>
        /// 出院病人的入出院诊断；按传染病查时只取有传染病（感染）诊断的
        /// </summary>
        public int GetCommunicableDiseaseInfo(IHDCommunicableDiseaseQry q, ref IHDCommunicableDiseaseInfoList clsList)
        {
            StringBuilder sb = new StringBuilder("SELECT v.patient_id, m.name, m.sex, m.date_of_birth, m.mailing_address, v.occupation, v.admission_date_time,"
                + " a.diag_desc AS admission_diag, v.discharge_date_time, o.diag_desc AS discharge_diag, o.diag_result, v.dept_discharge_from, f.dept_name"
                + OUT_PAT_FROM.Replace(" WHERE", " LEFT JOIN diagnosis a ON a.patient_id = v.patient_id AND a.visit_id = v.visit_id"
                + " AND a.diagnosis_type = :adm_type AND a.diag_no = 1 LEFT JOIN diagnosis o ON o.patient_id = v.patient_id AND o.visit_id = v.visit_id"
                + " AND o.diagnosis_type = :dis_type AND o.diag_no = 1 WHERE"));
            if (q.strDeptDischargeFrom != null) sb.Append(" AND v.dept_discharge_from = :dept");
            if (q.dtDischargeDateTimeFrom != null) sb.Append(" AND v.discharge_date_time >= :discharge_from");
            if (q.dtDischargeDateTimeTo != null) sb.Append(" AND v.discharge_date_time <= :discharge_to");
            if (q.eCommunicableDiseaseQryType == IHDEnumCommunicableDiseaseQryType.CommunicableDisease)
            {
                sb.Append(" AND EXISTS (SELECT 1 FROM diagnosis i WHERE i.patient_id = v.patient_id AND i.visit_id = v.visit_id AND i.diagnosis_type = :infect_type)");
            }
            ISQLQuery s = Sql(sb.Append(" ORDER BY v.discharge_date_time, v.patient_id").ToString())
                .P("adm_type", IHDEnumDiagnosisType.ADMISSION_DIAGNOSIS).P("dis_type", IHDEnumDiagnosisType.DISCHARGE_DIAGNOSIS);
            if (q.strDeptDischargeFrom != null) s.P("dept", q.strDeptDischargeFrom);
            if (q.dtDischargeDateTimeFrom != null) s.P("discharge_from", q.dtDischargeDateTimeFrom);
            if (q.dtDischargeDateTimeTo != null) s.P("discharge_to", q.dtDischargeDateTimeTo);
            if (q.eCommunicableDiseaseQryType == IHDEnumCommunicableDiseaseQryType.CommunicableDisease) s.P("infect_type", IHDEnumDiagnosisType.INFECTION_DIAGNOSIS);
            return Fill(clsList, s, r =>
            {
                IHDCommunicableDiseaseInfo c = new IHDCommunicableDiseaseInfo();
                c.strPatientID = S(r, "patient_id");
                c.strName = S(r, "name");
                c.strSex = S(r, "sex");
                c.dtDateOfBirth = DT(r, "date_of_birth");
                c.strOccupationName = S(r, "occupation");
                c.strMailingAddress = S(r, "mailing_address");
                c.dtAdmissionDateTime = DT(r, "admission_date_time");
                c.strAdmissionDiagnosisDesc = S(r, "admission_diag");
                c.dtDischargeDateTime = DT(r, "discharge_date_time");
                c.strDischargeDiagnosisDesc = S(r, "discharge_diag");
                c.strTreatResult = S(r, "diag_result");
                c.strDeptDischargeFrom = S(r, "dept_discharge_from");
                c.strDeptName = S(r, "dept_name");
                return c;
            });
        }
    }
}
