using System.Collections;
using System.Collections.Generic;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDBedManager
{
    public partial class BedRecDAO
    {
        /// <summary>
        /// 床位行
        /// </summary>
        internal static IHDBedInfo ReadBedInfo(IDictionary r)
        {
            IHDBedInfo c = new IHDBedInfo();
            c.strWardCode = S(r, "ward_code");
            c.nBedNo = N(r, "bed_no");
            c.strRoomNo = S(r, "room_no");
            c.strDeptCode = S(r, "dept_code");
            c.chBedSexType = C(r, "bed_sex_type");
            c.strBedClass = S(r, "bed_class");
            c.chBedStatus = C(r, "bed_status");
            c.chBedApprovedType = C(r, "bed_approved_type");
            c.strBedLabel = S(r, "bed_label");
            return c;
        }

        /// <summary>
        /// 病区某床
        /// </summary>
        public int GetBedInfoByBedNo(string strWardCode, int nBedNo, ref IHDBedInfo clsBedInfo)
        {
            IList<IDictionary> list = Select(Sql("SELECT * FROM bed_rec WHERE ward_code = :ward_code AND bed_no = :bed_no")
                .P("ward_code", strWardCode).P("bed_no", nBedNo));
            if (list.Count > 0)
            {
                clsBedInfo = ReadBedInfo(list[0]);
            }
            return list.Count;
        }

        private static ISQLQuery Values(ISQLQuery s, IHDBedInfo c)
        {
            return s.P("ward_code", c.strWardCode).P("bed_no", c.nBedNo).P("room_no", c.strRoomNo).P("dept_code", c.strDeptCode)
                .P("bed_sex_type", c.chBedSexType).P("bed_class", c.strBedClass).P("bed_status", c.chBedStatus)
                .P("bed_approved_type", c.chBedApprovedType).P("bed_label", c.strBedLabel);
        }

        /// <summary>
        /// 按病区与床号改床位
        /// </summary>
        public int UpdateBedInfo(IHDBedInfo c)
        {
            return Execute(Values(Sql("UPDATE bed_rec SET room_no = :room_no, dept_code = :dept_code, bed_sex_type = :bed_sex_type,"
                + " bed_class = :bed_class, bed_status = :bed_status, bed_approved_type = :bed_approved_type, bed_label = :bed_label"
                + " WHERE ward_code = :ward_code AND bed_no = :bed_no"), c));
        }

        /// <summary>
        /// 加一张床
        /// </summary>
        public int InsertBed(IHDBedInfo c)
        {
            return Execute(Values(Sql("INSERT INTO bed_rec (ward_code, bed_no, room_no, dept_code, bed_sex_type, bed_class, bed_status,"
                + " bed_approved_type, bed_label) VALUES (:ward_code, :bed_no, :room_no, :dept_code, :bed_sex_type, :bed_class, :bed_status,"
                + " :bed_approved_type, :bed_label)"), c));
        }

        /// <summary>
        /// 删病区某床
        /// </summary>
        public int DeleteBed(int nBedNo, string strWardCode)
        {
            return Execute(Sql("DELETE FROM bed_rec WHERE ward_code = :ward_code AND bed_no = :bed_no").P("ward_code", strWardCode).P("bed_no", nBedNo));
        }

        /// <summary>
        /// 病区各床与床上在院病人
        /// </summary>
        public int GetBedPatInfoList(string strWardCode, ref IHDBedPatInfoList clsListBedPatInfo)
        {
            return Fill(clsListBedPatInfo, Sql("SELECT b.ward_code, b.bed_no, b.bed_sex_type, b.dept_code AS bed_dept_code, b.bed_label, b.bed_status,"
                + " h.patient_id, h.visit_id, h.dept_code, h.admission_date_time, h.operating_date, h.doctor_in_charge, h.patient_condition,"
                + " h.nursing_class, h.diagnosis, h.adm_ward_date_time, m.name, m.sex, m.date_of_birth, m.inp_no, m.charge_type"
                + " FROM bed_rec b LEFT JOIN pats_in_hospital h ON h.ward_code = b.ward_code AND h.bed_no = b.bed_no"
                + " LEFT JOIN pat_master_index m ON m.patient_id = h.patient_id"
                + " WHERE b.ward_code = :ward_code ORDER BY b.bed_no").P("ward_code", strWardCode), r => new IHDBedPatInfo
                {
                    strWardCode = S(r, "ward_code"),
                    nBedNo = N(r, "bed_no"),
                    chBedSexType = C(r, "bed_sex_type"),
                    strDeptCode = S(r, "dept_code") ?? S(r, "bed_dept_code"),
                    strBedLable = S(r, "bed_label"),
                    chBedStatus = C(r, "bed_status"),
                    strPatientID = S(r, "patient_id"),
                    nVisitID = N(r, "visit_id"),
                    dtAdmissionDateTime = DT(r, "admission_date_time"),
                    dtOperatingDate = DT(r, "operating_date"),
                    strDoctorInCharge = S(r, "doctor_in_charge"),
                    ePatientCondition = E<IHDEnumPatientStatus>(r, "patient_condition"),
                    eNursingClass = E<IHDEnumNursingClass>(r, "nursing_class"),
                    strDiagnosis = S(r, "diagnosis"),
                    dtAdmWardDateTime = DT(r, "adm_ward_date_time"),
                    strName = S(r, "name"),
                    strSex = S(r, "sex"),
                    dtDateOfBirth = DT(r, "date_of_birth"),
                    strInpNo = S(r, "inp_no"),
                    strChargeType = S(r, "charge_type")
                });
        }

        /// <summary>
        /// 床位查询条件（bPat 时连床上在院病人，按病情过滤）
        /// </summary>
        private ISQLQuery Query(string strSelect, IHDBedInfoQry q, bool bPat)
        {
            StringBuilder sb = new StringBuilder(strSelect + " FROM bed_rec b"
                + (bPat ? " JOIN pats_in_hospital h ON h.ward_code = b.ward_code AND h.bed_no = b.bed_no" : "") + " WHERE 1 = 1");
            if (q.nBedNo != null) sb.Append(" AND b.bed_no = :bed_no");
            if (q.strRoomNo != null) sb.Append(" AND b.room_no = :room_no");
            if (q.strWardCode != null) sb.Append(" AND b.ward_code = :ward_code");
            if (q.strDeptCode != null) sb.Append(" AND b.dept_code = :dept_code");
            if (q.chBedSexType != null) sb.Append(" AND b.bed_sex_type = :bed_sex_type");
            if (q.strBedClass != null) sb.Append(" AND b.bed_class = :bed_class");
            if (q.chBedStatus != null) sb.Append(" AND b.bed_status = :bed_status");
            if (q.chNotBedStatus != null) sb.Append(" AND b.bed_status <> :not_bed_status");
            if (q.chBedApprovedType != null) sb.Append(" AND b.bed_approved_type = :bed_approved_type");
            if (q.chNotBedApprovedType != null) sb.Append(" AND b.bed_approved_type <> :not_bed_approved_type");
            if (q.strBedLabel != null) sb.Append(" AND b.bed_label = :bed_label");
            if (bPat && q.chPatCondition != null) sb.Append(" AND h.patient_condition = :patient_condition");
            ISQLQuery s = Sql(sb.Append(strSelect.Contains("COUNT") ? "" : " ORDER BY b.ward_code, b.bed_no").ToString());
            if (q.nBedNo != null) s.P("bed_no", q.nBedNo);
            if (q.strRoomNo != null) s.P("room_no", q.strRoomNo);
            if (q.strWardCode != null) s.P("ward_code", q.strWardCode);
            if (q.strDeptCode != null) s.P("dept_code", q.strDeptCode);
            if (q.chBedSexType != null) s.P("bed_sex_type", q.chBedSexType);
            if (q.strBedClass != null) s.P("bed_class", q.strBedClass);
            if (q.chBedStatus != null) s.P("bed_status", q.chBedStatus);
            if (q.chNotBedStatus != null) s.P("not_bed_status", q.chNotBedStatus);
            if (q.chBedApprovedType != null) s.P("bed_approved_type", q.chBedApprovedType);
            if (q.chNotBedApprovedType != null) s.P("not_bed_approved_type", q.chNotBedApprovedType);
            if (q.strBedLabel != null) s.P("bed_label", q.strBedLabel);
            if (bPat && q.chPatCondition != null) s.P("patient_condition", (int)q.chPatCondition.Value);
            return s;
        }

        /// <summary>
        /// 按条件查床位
        /// </summary>
        public int SearchBedInfoList(IHDBedInfoQry q, ref IHDBedInfoList clsListBedInfo)
        {
            return Fill(clsListBedInfo, Query("SELECT b.*", q, false), r => ReadBedInfo(r));
        }

        /// <summary>
        /// 按条件数床位
        /// </summary>
        public int GetBedCount(IHDBedInfoQry q)
        {
            return System.Convert.ToInt32(Scalar(Query("SELECT COUNT(*)", q, false)));
        }

        /// <summary>
        /// 按条件数有在院病人的床位
        /// </summary>
        public int GetBedPatCount(IHDBedInfoQry q)
        {
            return System.Convert.ToInt32(Scalar(Query("SELECT COUNT(*)", q, true)));
        }
    }
}
