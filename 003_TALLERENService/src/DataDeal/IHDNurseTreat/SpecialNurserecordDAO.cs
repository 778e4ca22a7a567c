/*
 * Holds the SQL for special nursing records and for ward order statistics. Records in
 * special_nurserecord are keyed by serial_no: ReadSpecialNurseRecord maps a row,
 * InsertSpecialNurseRecord replaces by key, and keys come from special_nurserecord_seq.
 * SearchSpecialNurseRecord builds its WHERE clause from whichever query fields are set. The ward
 * methods share WARD_ORDERS, which ties orders to pats_in_hospital by patient and visit, and they
 * hand order rows to OrdersDAO.FillOrder through ReadOrder. GetWardOrderByText adds to the
 * caller's list, so several keyword searches can build one list in turn.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// SpecialNurserecordDAO：数据访问
    /// </summary>
    public class SpecialNurserecordDAO : DAOBase
    {
        public SpecialNurserecordDAO(ISession session) : base(session) { }

        /// <summary>
        /// 特殊护理记录的一行
        /// </summary>
        internal static IHDSpecialNurseRecord ReadSpecialNurseRecord(IDictionary clsRow)
        {
            // Each property reads the column of the matching name. This column set must stay the
            // same as the one written by InsertSpecialNurseRecord, or a saved value would not come
            // back on search.
            return new IHDSpecialNurseRecord
            {
                chStatus = ReadChar(clsRow, "status"),
                dtSignTime = ReadDateTime(clsRow, "sign_time"),
                dtOtherTime = ReadDateTime(clsRow, "other_time"),
                strOtherUser = ReadString(clsRow, "other_user"),
                strDBUser = ReadString(clsRow, "db_user"),
                nPrintFlag = ReadInt(clsRow, "print_flag"),
                lSerialNo = ReadLong(clsRow, "serial_no"),
                strPatientId = ReadString(clsRow, "patient_id"),
                nVisitId = ReadInt(clsRow, "visit_id"),
                dtRecordTime = ReadDateTime(clsRow, "record_time"),
                strOrderText = ReadString(clsRow, "order_text"),
                dDosage = ReadDouble(clsRow, "dosage"),
                strDosageUnits = ReadString(clsRow, "dosage_units"),
                strAdministration = ReadString(clsRow, "administration"),
                nOrderNo = ReadInt(clsRow, "order_no"),
                nOrderSubNo = ReadInt(clsRow, "order_sub_no"),
                dReserveDosage = ReadDouble(clsRow, "reserve_dosage"),
                dActualDosage = ReadDouble(clsRow, "actual_dosage"),
                strVolumeName = ReadString(clsRow, "volume_name"),
                dVolumeNuit = ReadDouble(clsRow, "volume_nuit"),
                dUrine = ReadDouble(clsRow, "urine"),
                dDefecation = ReadDouble(clsRow, "defecation"),
                nTempratureType = ReadInt(clsRow, "temprature_type"),
                dTempratureValue = ReadDouble(clsRow, "temprature_value"),
                strPulse = ReadString(clsRow, "pulse"),
                strRespire = ReadString(clsRow, "respire"),
                strBloodPressure1 = ReadString(clsRow, "blood_pressure1"),
                strBloodPressure2 = ReadString(clsRow, "blood_pressure2"),
                strIllnessTreatment = ReadString(clsRow, "illness_treatment"),
                strUserName = ReadString(clsRow, "user_name"),
                strSAO2 = ReadString(clsRow, "sao2")
            };
        }

        /// <summary>
        /// 保存特殊护理记录：同键的旧行先删去再插入
        /// </summary>
        public int InsertSpecialNurseRecord(IHDSpecialNurseRecord clsSpecialNurseRecord)
        {
            // Deleting the same serial_no first makes the insert a replace, so saving an edited
            // record keeps one row per key. Only the insert's count is returned.
            Execute(Sql("DELETE FROM special_nurserecord WHERE serial_no = :serial_no").SetParam("serial_no", clsSpecialNurseRecord.lSerialNo));
            // The column list, the placeholder list and the SetParam chain all run in the same
            // order. A column added to one must be added to all three and to
            // ReadSpecialNurseRecord.
            return Execute(Sql("INSERT INTO special_nurserecord (status, sign_time, other_time, other_user, db_user, print_flag, serial_no, patient_id,"
                + " visit_id, record_time, order_text, dosage, dosage_units, administration, order_no, order_sub_no,"
                + " reserve_dosage, actual_dosage, volume_name, volume_nuit, urine, defecation, temprature_type, temprature_value,"
                + " pulse, respire, blood_pressure1, blood_pressure2, illness_treatment, user_name, sao2)"
                + " VALUES (:status, :sign_time, :other_time, :other_user, :db_user, :print_flag, :serial_no, :patient_id,"
                + " :visit_id, :record_time, :order_text, :dosage, :dosage_units, :administration, :order_no, :order_sub_no,"
                + " :reserve_dosage, :actual_dosage, :volume_name, :volume_nuit, :urine, :defecation, :temprature_type, :temprature_value,"
                + " :pulse, :respire, :blood_pressure1, :blood_pressure2, :illness_treatment, :user_name, :sao2)")
                .SetParam("status", clsSpecialNurseRecord.chStatus).SetParam("sign_time", clsSpecialNurseRecord.dtSignTime).SetParam("other_time", clsSpecialNurseRecord.dtOtherTime).SetParam("other_user", clsSpecialNurseRecord.strOtherUser)
                .SetParam("db_user", clsSpecialNurseRecord.strDBUser).SetParam("print_flag", clsSpecialNurseRecord.nPrintFlag).SetParam("serial_no", clsSpecialNurseRecord.lSerialNo).SetParam("patient_id", clsSpecialNurseRecord.strPatientId)
                .SetParam("visit_id", clsSpecialNurseRecord.nVisitId).SetParam("record_time", clsSpecialNurseRecord.dtRecordTime).SetParam("order_text", clsSpecialNurseRecord.strOrderText).SetParam("dosage", clsSpecialNurseRecord.dDosage)
                .SetParam("dosage_units", clsSpecialNurseRecord.strDosageUnits).SetParam("administration", clsSpecialNurseRecord.strAdministration).SetParam("order_no", clsSpecialNurseRecord.nOrderNo).SetParam("order_sub_no", clsSpecialNurseRecord.nOrderSubNo)
                .SetParam("reserve_dosage", clsSpecialNurseRecord.dReserveDosage).SetParam("actual_dosage", clsSpecialNurseRecord.dActualDosage).SetParam("volume_name", clsSpecialNurseRecord.strVolumeName).SetParam("volume_nuit", clsSpecialNurseRecord.dVolumeNuit)
                .SetParam("urine", clsSpecialNurseRecord.dUrine).SetParam("defecation", clsSpecialNurseRecord.dDefecation).SetParam("temprature_type", clsSpecialNurseRecord.nTempratureType).SetParam("temprature_value", clsSpecialNurseRecord.dTempratureValue)
                .SetParam("pulse", clsSpecialNurseRecord.strPulse).SetParam("respire", clsSpecialNurseRecord.strRespire).SetParam("blood_pressure1", clsSpecialNurseRecord.strBloodPressure1).SetParam("blood_pressure2", clsSpecialNurseRecord.strBloodPressure2)
                .SetParam("illness_treatment", clsSpecialNurseRecord.strIllnessTreatment).SetParam("user_name", clsSpecialNurseRecord.strUserName).SetParam("sao2", clsSpecialNurseRecord.strSAO2));
        }

        /// <summary>
        /// 按 serial_no 删特殊护理记录
        /// </summary>
        public int DeleteSpecialNurseRecordSheet(long lSerialNo)
        {
            return Execute(Sql("DELETE FROM special_nurserecord WHERE serial_no = :serial_no").SetParam("serial_no", lSerialNo));
        }

        /// <summary>
        /// 取特殊护理记录的新序号（序列 special_nurserecord_seq），返回 1
        /// </summary>
        public int FetchNewSpecialNurseSheetID(ref long lSerialID)
        {
            // Returns 1 whatever the sequence yields. The new key comes back only through
            // lSerialID, ready to use as serial_no in InsertSpecialNurseRecord; a key that is
            // already in use would replace that row there instead.
            lSerialID = NextVal("special_nurserecord_seq");
            return 1;
        }

        /// <summary>
        /// 特殊护理记录：给了的病人、住院次与记录时间起止作条件
        /// </summary>
        public int SearchSpecialNurseRecord(IHDSpecialNurseRecordQry clsSpecialNurseRecordQry, ref IHDSpecialNurseRecordList clsList)
        {
            // Starting with 1 = 1 lets every optional condition below begin with AND. With no
            // field set, the query returns every record.
            StringBuilder sb = new StringBuilder("SELECT * FROM special_nurserecord WHERE 1 = 1");
            // Each field appends its condition here and binds its value in the matching block
            // after Sql, so the two sets of null tests must stay alike. Otherwise a placeholder
            // would be left without a value, or a value would have no placeholder.
            if (clsSpecialNurseRecordQry.strPatientID != null)
            {
                sb.Append(" AND patient_id = :patient_id");
            }
            if (clsSpecialNurseRecordQry.nVisitId != null)
            {
                sb.Append(" AND visit_id = :visit_id");
            }
            if (clsSpecialNurseRecordQry.dtStartTime != null)
            {
                // Both time bounds are inclusive: with a start of 08:00 and an end of 12:00,
                // records at exactly 08:00 and exactly 12:00 are both returned.
                sb.Append(" AND record_time >= :dt_start");
            }
            if (clsSpecialNurseRecordQry.dtEndTime != null)
            {
                sb.Append(" AND record_time <= :dt_end");
            }
            // Ordered by record_time and then serial_no, so records that share a time keep key
            // order.
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY record_time, serial_no").ToString());
            if (clsSpecialNurseRecordQry.strPatientID != null)
            {
                clsQuery.SetParam("patient_id", clsSpecialNurseRecordQry.strPatientID);
            }
            if (clsSpecialNurseRecordQry.nVisitId != null)
            {
                clsQuery.SetParam("visit_id", clsSpecialNurseRecordQry.nVisitId);
            }
            if (clsSpecialNurseRecordQry.dtStartTime != null)
            {
                clsQuery.SetParam("dt_start", clsSpecialNurseRecordQry.dtStartTime);
            }
            if (clsSpecialNurseRecordQry.dtEndTime != null)
            {
                clsQuery.SetParam("dt_end", clsSpecialNurseRecordQry.dtEndTime);
            }
            return Fill(clsList, clsQuery, ReadSpecialNurseRecord);
        }

        /// <summary>
        /// 按序号设打印标志
        /// </summary>
        public int UpdatePrintFlag(long lSerialNo, int nPrintFlag)
        {
            // Only print_flag changes; a serial_no with no row updates nothing.
            return Execute(Sql("UPDATE special_nurserecord SET print_flag = :print_flag WHERE serial_no = :serial_no")
                .SetParam("print_flag", nPrintFlag).SetParam("serial_no", lSerialNo));
        }

        /// <summary>
        /// Shared FROM and WHERE text for the ward order queries. The inner join keeps only orders
        /// whose patient and visit have a pats_in_hospital row with a matching ward_code, so every
        /// query that uses it must bind ward_code.
        /// </summary>
        private const string WARD_ORDERS = "FROM orders o JOIN pats_in_hospital h ON h.patient_id = o.patient_id AND h.visit_id = o.visit_id"
            + " WHERE h.ward_code = :ward_code";

        /// <summary>
        /// 医嘱的一行（orders 行的映射在 OrdersDAO.FillOrder）
        /// </summary>
        private static IHDOrder ReadOrder(IDictionary clsRow)
        {
            // Column mapping for orders lives in OrdersDAO.FillOrder, so a change there also
            // changes what these ward queries return.
            return DataDeal.IHDOrdersTreat.OrdersDAO.FillOrder(clsRow, new IHDOrder());
        }

        /// <summary>
        /// 病区在院病人开始时间在时间段内、医嘱内容含 strKeyword 的医嘱，加到 lstOrder 已有的项之后（NurseDispService.GetSpecialAccountContent 由五次查询合成一个列表）
        /// </summary>
        public int GetWardOrderByText(string strWardCode, string strKeyword, DateTime dtFrom, DateTime dtTo, ref IHDOrderList lstOrder)
        {
            // The keyword is wrapped in % for a contains match, so % or _ inside it also act as
            // LIKE wildcards. A null keyword becomes %% and matches every non-null order_text. The
            // start_date_time bounds are inclusive at both ends.
            return Append(lstOrder, Sql("SELECT o.* " + WARD_ORDERS + " AND o.order_text LIKE :keyword"
                + " AND o.start_date_time >= :dt_from AND o.start_date_time <= :dt_to ORDER BY o.patient_id, o.order_no, o.order_sub_no")
                .SetParam("ward_code", strWardCode).SetParam("keyword", "%" + strKeyword + "%").SetParam("dt_from", dtFrom).SetParam("dt_to", dtTo), ReadOrder);
        }

        /// <summary>
        /// 病区在院病人开始时间在时间段内的手术医嘱（医嘱类别 OPERATION）条数
        /// </summary>
        public int GetOrderingOperationNum(string strWardCode, DateTime dtFrom, DateTime dtTo, ref int nNum)
        {
            // COUNT(*) always yields one row, so there is always a value to convert;
            // Convert.ToInt32 turns the database's numeric type into int.
            nNum = Convert.ToInt32(Scalar(Sql("SELECT COUNT(*) " + WARD_ORDERS + " AND o.order_class = :order_class"
                + " AND o.start_date_time >= :dt_from AND o.start_date_time <= :dt_to")
                .SetParam("ward_code", strWardCode).SetParam("order_class", IHDEnumOrderClass.OPERATION).SetParam("dt_from", dtFrom).SetParam("dt_to", dtTo)));
            // The count is both written to nNum and returned, so a return of 0 means no matching
            // orders. For 3 matches, nNum is 3 and the method returns 3.
            return nNum;
        }

        /// <summary>
        /// 病区在院病人开始时间在时间段内、内容含 strKeyword 的医嘱条数
        /// </summary>
        public int GetWardOrderNumByText(string strWardCode, string strKeyword, DateTime dtFrom, DateTime dtTo, ref int nNum)
        {
            // Same keyword handling and time window as GetWardOrderByText, but it counts the
            // matches instead of loading rows.
            nNum = Convert.ToInt32(Scalar(Sql("SELECT COUNT(*) " + WARD_ORDERS + " AND o.order_text LIKE :keyword"
                + " AND o.start_date_time >= :dt_from AND o.start_date_time <= :dt_to")
                .SetParam("ward_code", strWardCode).SetParam("keyword", "%" + strKeyword + "%").SetParam("dt_from", dtFrom).SetParam("dt_to", dtTo)));
            return nNum;
        }

        /// <summary>
        /// 病区在院病人手术日期在时间段内的手术数
        /// </summary>
        public int GetOperationNum(string strWardCode, DateTime dtFrom, DateTime dtTo, ref int nOperationNum)
        {
            // Counts rows of operation rather than orders, joined to pats_in_hospital the same way
            // as WARD_ORDERS. Both operation_date bounds are inclusive.
            nOperationNum = Convert.ToInt32(Scalar(Sql("SELECT COUNT(*) FROM operation p JOIN pats_in_hospital h ON h.patient_id = p.patient_id"
                + " AND h.visit_id = p.visit_id WHERE h.ward_code = :ward_code AND p.operation_date >= :dt_from AND p.operation_date <= :dt_to")
                .SetParam("ward_code", strWardCode).SetParam("dt_from", dtFrom).SetParam("dt_to", dtTo)));
            // The count is returned as well as written to nOperationNum, like the other counts
            // here.
            return nOperationNum;
        }

        /// <summary>
        /// 病区在院病人未停的手术医嘱（医嘱类别 OPERATION），放入 lstOrder
        /// </summary>
        public int GetOperationOrderList(string strWardCode, ref IHDOrderList lstOrder)
        {
            // stop_date_time IS NULL keeps only orders not yet stopped. No time window applies,
            // and rows sort by patient, then order number, then sub-number.
            return Fill(lstOrder, Sql("SELECT o.* " + WARD_ORDERS + " AND o.order_class = :order_class AND o.stop_date_time IS NULL"
                + " ORDER BY o.patient_id, o.order_no, o.order_sub_no").SetParam("ward_code", strWardCode).SetParam("order_class", IHDEnumOrderClass.OPERATION), ReadOrder);
        }

        /// <summary>
        /// 病区在院病人未停、内容含 strKeyword 的医嘱，放入 lstOrder
        /// </summary>
        public int GetCurrentWardOrderByText(string strWardCode, string strKeyword, ref IHDOrderList lstOrder)
        {
            // Uses the same contains match on the keyword as above, limited to orders with no
            // stop_date_time and with no time window.
            return Fill(lstOrder, Sql("SELECT o.* " + WARD_ORDERS + " AND o.order_text LIKE :keyword AND o.stop_date_time IS NULL"
                + " ORDER BY o.patient_id, o.order_no, o.order_sub_no").SetParam("ward_code", strWardCode).SetParam("keyword", "%" + strKeyword + "%"), ReadOrder);
        }
    }
}
