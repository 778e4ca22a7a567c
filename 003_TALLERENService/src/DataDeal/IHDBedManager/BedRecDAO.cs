/*
 * Reads and writes the bed_rec table, one row per bed located by ward code and bed number, through
 * SQL built on the DAOBase session. ReadBedInfo turns a row into a bed object for the single-bed
 * and search reads, and Values binds every bed column for both insert and update. Query builds the
 * filtered search used for the bed list and for both counts; with bPat it joins in-hospital
 * patients on ward and bed. GetBedPatInfoList instead joins outward, so every bed of a ward
 * appears, empty or not, with patient and master-index fields beside it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDBedManager
{
    /// <summary>
    /// BedRecDAO：数据访问
    /// </summary>
    public class BedRecDAO : DAOBase
    {
        public BedRecDAO(ISession session) : base(session) { }

        /// <summary>
        /// 床位行
        /// </summary>
        internal static IHDBedInfo ReadBedInfo(IDictionary clsRow)
        {
            IHDBedInfo clsBedInfo = new IHDBedInfo();
            clsBedInfo.strWardCode = ReadString(clsRow, "ward_code");
            clsBedInfo.nBedNo = ReadInt(clsRow, "bed_no");
            clsBedInfo.strRoomNo = ReadString(clsRow, "room_no");
            clsBedInfo.strDeptCode = ReadString(clsRow, "dept_code");
            clsBedInfo.chBedSexType = ReadChar(clsRow, "bed_sex_type");
            clsBedInfo.strBedClass = ReadString(clsRow, "bed_class");
            clsBedInfo.chBedStatus = ReadChar(clsRow, "bed_status");
            clsBedInfo.chBedApprovedType = ReadChar(clsRow, "bed_approved_type");
            clsBedInfo.strBedLabel = ReadString(clsRow, "bed_label");
            return clsBedInfo;
        }

        /// <summary>
        /// 病区某床
        /// </summary>
        public int GetBedInfoByBedNo(string strWardCode, int nBedNo, ref IHDBedInfo clsBedInfo)
        {
            IList<IDictionary> list = Select(Sql("SELECT * FROM bed_rec WHERE ward_code = :ward_code AND bed_no = :bed_no")
                .SetParam("ward_code", strWardCode).SetParam("bed_no", nBedNo));
            // clsBedInfo is replaced by a new object only when a row is found; otherwise the
            // caller's object comes back as it was passed. The return is the number of matching
            // rows.
            if (list.Count > 0)
            {
                clsBedInfo = ReadBedInfo(list[0]);
            }
            return list.Count;
        }

        /// <summary>
        /// Binds all nine columns, including ward_code and bed_no, which UPDATE uses only in its
        /// WHERE, so an update cannot move a bed to another ward or number.
        /// </summary>
        private static ISQLQuery Values(ISQLQuery clsQuery, IHDBedInfo clsBedInfo)
        {
            return clsQuery.SetParam("ward_code", clsBedInfo.strWardCode).SetParam("bed_no", clsBedInfo.nBedNo).SetParam("room_no", clsBedInfo.strRoomNo).SetParam("dept_code", clsBedInfo.strDeptCode)
                .SetParam("bed_sex_type", clsBedInfo.chBedSexType).SetParam("bed_class", clsBedInfo.strBedClass).SetParam("bed_status", clsBedInfo.chBedStatus)
                .SetParam("bed_approved_type", clsBedInfo.chBedApprovedType).SetParam("bed_label", clsBedInfo.strBedLabel);
        }

        /// <summary>
        /// 按病区与床号改床位
        /// </summary>
        public int UpdateBedInfo(IHDBedInfo clsBedInfo)
        {
            return Execute(Values(Sql("UPDATE bed_rec SET room_no = :room_no, dept_code = :dept_code, bed_sex_type = :bed_sex_type,"
                + " bed_class = :bed_class, bed_status = :bed_status, bed_approved_type = :bed_approved_type, bed_label = :bed_label"
                + " WHERE ward_code = :ward_code AND bed_no = :bed_no"), clsBedInfo));
        }

        /// <summary>
        /// 加一张床
        /// </summary>
        public int InsertBed(IHDBedInfo clsBedInfo)
        {
            return Execute(Values(Sql("INSERT INTO bed_rec (ward_code, bed_no, room_no, dept_code, bed_sex_type, bed_class, bed_status,"
                + " bed_approved_type, bed_label) VALUES (:ward_code, :bed_no, :room_no, :dept_code, :bed_sex_type, :bed_class, :bed_status,"
                + " :bed_approved_type, :bed_label)"), clsBedInfo));
        }

        /// <summary>
        /// 删病区某床
        /// </summary>
        public int DeleteBed(int nBedNo, string strWardCode)
        {
            return Execute(Sql("DELETE FROM bed_rec WHERE ward_code = :ward_code AND bed_no = :bed_no").SetParam("ward_code", strWardCode).SetParam("bed_no", nBedNo));
        }

        /// <summary>
        /// 病区各床与床上在院病人
        /// </summary>
        public int GetBedPatInfoList(string strWardCode, ref IHDBedPatInfoList clsListBedPatInfo)
        {
            // Both joins are LEFT, so a bed with nobody in it still yields a row whose patient
            // columns are null. The bed's own dept_code is aliased bed_dept_code so it does not
            // clash with the patient's. strDeptCode prefers the patient's department and falls
            // back to the bed's when the bed is empty. Rows come in bed-number order.
            return Fill(clsListBedPatInfo, Sql("SELECT b.ward_code, b.bed_no, b.bed_sex_type, b.dept_code AS bed_dept_code, b.bed_label, b.bed_status,"
                + " h.patient_id, h.visit_id, h.dept_code, h.admission_date_time, h.operating_date, h.doctor_in_charge, h.patient_condition,"
                + " h.nursing_class, h.diagnosis, h.adm_ward_date_time, m.name, m.sex, m.date_of_birth, m.inp_no, m.charge_type"
                + " FROM bed_rec b LEFT JOIN pats_in_hospital h ON h.ward_code = b.ward_code AND h.bed_no = b.bed_no"
                + " LEFT JOIN pat_master_index m ON m.patient_id = h.patient_id"
                + " WHERE b.ward_code = :ward_code ORDER BY b.bed_no").SetParam("ward_code", strWardCode), clsRow => new IHDBedPatInfo
                {
                    strWardCode = ReadString(clsRow, "ward_code"),
                    nBedNo = ReadInt(clsRow, "bed_no"),
                    chBedSexType = ReadChar(clsRow, "bed_sex_type"),
                    strDeptCode = ReadString(clsRow, "dept_code") ?? ReadString(clsRow, "bed_dept_code"),
                    strBedLable = ReadString(clsRow, "bed_label"),
                    chBedStatus = ReadChar(clsRow, "bed_status"),
                    strPatientID = ReadString(clsRow, "patient_id"),
                    nVisitID = ReadInt(clsRow, "visit_id"),
                    dtAdmissionDateTime = ReadDateTime(clsRow, "admission_date_time"),
                    dtOperatingDate = ReadDateTime(clsRow, "operating_date"),
                    strDoctorInCharge = ReadString(clsRow, "doctor_in_charge"),
                    ePatientCondition = ReadEnum<IHDEnumPatientStatus>(clsRow, "patient_condition"),
                    eNursingClass = ReadEnum<IHDEnumNursingClass>(clsRow, "nursing_class"),
                    strDiagnosis = ReadString(clsRow, "diagnosis"),
                    dtAdmWardDateTime = ReadDateTime(clsRow, "adm_ward_date_time"),
                    strName = ReadString(clsRow, "name"),
                    strSex = ReadString(clsRow, "sex"),
                    dtDateOfBirth = ReadDateTime(clsRow, "date_of_birth"),
                    strInpNo = ReadString(clsRow, "inp_no"),
                    strChargeType = ReadString(clsRow, "charge_type")
                });
        }

        /// <summary>
        /// 床位查询条件（bPat 时连床上在院病人，按病情过滤）
        /// </summary>
        private ISQLQuery Query(string strSelect, IHDBedInfoQry clsBedInfoQry, bool bPat)
        {
            // WHERE 1 = 1 lets each optional filter below start with AND, whatever came before it.
            // With bPat the inner JOIN drops beds that have no in-hospital patient, so the result
            // then covers occupied beds only.
            StringBuilder sb = new StringBuilder(strSelect + " FROM bed_rec b"
                + (bPat ? " JOIN pats_in_hospital h ON h.ward_code = b.ward_code AND h.bed_no = b.bed_no" : "") + " WHERE 1 = 1");
            if (clsBedInfoQry.nBedNo != null)
            {
                sb.Append(" AND b.bed_no = :bed_no");
            }
            if (clsBedInfoQry.strRoomNo != null)
            {
                sb.Append(" AND b.room_no = :room_no");
            }
            if (clsBedInfoQry.strWardCode != null)
            {
                sb.Append(" AND b.ward_code = :ward_code");
            }
            if (clsBedInfoQry.strDeptCode != null)
            {
                sb.Append(" AND b.dept_code = :dept_code");
            }
            if (clsBedInfoQry.chBedSexType != null)
            {
                sb.Append(" AND b.bed_sex_type = :bed_sex_type");
            }
            if (clsBedInfoQry.strBedClass != null)
            {
                sb.Append(" AND b.bed_class = :bed_class");
            }
            if (clsBedInfoQry.chBedStatus != null)
            {
                sb.Append(" AND b.bed_status = :bed_status");
            }
            // chNotBedStatus and chNotBedApprovedType exclude a value, and they can be combined
            // with the equality filters on the same column.
            if (clsBedInfoQry.chNotBedStatus != null)
            {
                sb.Append(" AND b.bed_status <> :not_bed_status");
            }
            if (clsBedInfoQry.chBedApprovedType != null)
            {
                sb.Append(" AND b.bed_approved_type = :bed_approved_type");
            }
            if (clsBedInfoQry.chNotBedApprovedType != null)
            {
                sb.Append(" AND b.bed_approved_type <> :not_bed_approved_type");
            }
            if (clsBedInfoQry.strBedLabel != null)
            {
                sb.Append(" AND b.bed_label = :bed_label");
            }
            // Patient condition needs the joined h table, so it is ignored when bPat is false,
            // even if given.
            if (bPat && clsBedInfoQry.chPatCondition != null)
            {
                sb.Append(" AND h.patient_condition = :patient_condition");
            }
            // Any select text containing COUNT skips the ORDER BY. Example: SELECT COUNT(*) with
            // ward W and a status given and bPat false gives SELECT COUNT(*) FROM bed_rec b WHERE
            // 1 = 1 AND b.ward_code = :ward_code AND b.bed_status = :bed_status.
            ISQLQuery clsQuery = Sql(sb.Append(strSelect.Contains("COUNT") ? "" : " ORDER BY b.ward_code, b.bed_no").ToString());
            // These bindings must follow the same conditions as the appends above, so every
            // placeholder written gets a value and no value is bound for a placeholder that was
            // not written.
            if (clsBedInfoQry.nBedNo != null)
            {
                clsQuery.SetParam("bed_no", clsBedInfoQry.nBedNo);
            }
            if (clsBedInfoQry.strRoomNo != null)
            {
                clsQuery.SetParam("room_no", clsBedInfoQry.strRoomNo);
            }
            if (clsBedInfoQry.strWardCode != null)
            {
                clsQuery.SetParam("ward_code", clsBedInfoQry.strWardCode);
            }
            if (clsBedInfoQry.strDeptCode != null)
            {
                clsQuery.SetParam("dept_code", clsBedInfoQry.strDeptCode);
            }
            if (clsBedInfoQry.chBedSexType != null)
            {
                clsQuery.SetParam("bed_sex_type", clsBedInfoQry.chBedSexType);
            }
            if (clsBedInfoQry.strBedClass != null)
            {
                clsQuery.SetParam("bed_class", clsBedInfoQry.strBedClass);
            }
            if (clsBedInfoQry.chBedStatus != null)
            {
                clsQuery.SetParam("bed_status", clsBedInfoQry.chBedStatus);
            }
            if (clsBedInfoQry.chNotBedStatus != null)
            {
                clsQuery.SetParam("not_bed_status", clsBedInfoQry.chNotBedStatus);
            }
            if (clsBedInfoQry.chBedApprovedType != null)
            {
                clsQuery.SetParam("bed_approved_type", clsBedInfoQry.chBedApprovedType);
            }
            if (clsBedInfoQry.chNotBedApprovedType != null)
            {
                clsQuery.SetParam("not_bed_approved_type", clsBedInfoQry.chNotBedApprovedType);
            }
            if (clsBedInfoQry.strBedLabel != null)
            {
                clsQuery.SetParam("bed_label", clsBedInfoQry.strBedLabel);
            }
            if (bPat && clsBedInfoQry.chPatCondition != null)
            {
                // Patient condition is bound as the int of its value, not as the value itself.
                clsQuery.SetParam("patient_condition", (int)clsBedInfoQry.chPatCondition.Value);
            }
            return clsQuery;
        }

        /// <summary>
        /// 按条件查床位
        /// </summary>
        public int SearchBedInfoList(IHDBedInfoQry clsBedInfoQry, ref IHDBedInfoList clsListBedInfo)
        {
            // Uses the same row mapping as the single-bed read, ordered by ward and then bed
            // number.
            return Fill(clsListBedInfo, Query("SELECT b.*", clsBedInfoQry, false), clsRow => ReadBedInfo(clsRow));
        }

        /// <summary>
        /// 按条件数床位
        /// </summary>
        public int GetBedCount(IHDBedInfoQry clsBedInfoQry)
        {
            // The Scalar result is converted with Convert.ToInt32, so the count arrives as an int
            // whatever numeric type the database returns for it.
            return System.Convert.ToInt32(Scalar(Query("SELECT COUNT(*)", clsBedInfoQry, false)));
        }

        /// <summary>
        /// 按条件数有在院病人的床位
        /// </summary>
        public int GetBedPatCount(IHDBedInfoQry clsBedInfoQry)
        {
            // Uses the same filters plus the patient join, so beds without an in-hospital patient
            // are not counted and the condition filter applies.
            return System.Convert.ToInt32(Scalar(Query("SELECT COUNT(*)", clsBedInfoQry, true)));
        }

        /// <summary>
        /// 按病区与床标号取床号
        /// </summary>
        public int GetBedNoByWardCodeAndBedLabel(string strWardCode, string strBedLabel, ref int nBedNo)
        {
            // Selects bed_no alone, so List yields the values themselves rather than rows. There
            // is no ORDER BY, so if a label repeats in the ward, nBedNo takes whichever match
            // comes first, while the return gives the match count.
            IList list = Sql("SELECT bed_no FROM bed_rec WHERE ward_code = :ward_code AND bed_label = :bed_label")
                .SetParam("ward_code", strWardCode).SetParam("bed_label", strBedLabel).List();
            if (list.Count > 0)
            {
                // nBedNo is left as passed when no row matches.
                nBedNo = Convert.ToInt32(list[0]);
            }
            return list.Count;
        }
    }
}
