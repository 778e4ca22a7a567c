using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDNurseTreat
{
    public partial class SpecialNurserecordDAO
    {
        /// <summary>
        /// 特殊护理记录的一行
        /// </summary>
        internal static IHDSpecialNurseRecord ReadSpecialNurseRecord(IDictionary r)
        {
            return new IHDSpecialNurseRecord
            {
                chStatus = C(r, "status"),
                dtSignTime = DT(r, "sign_time"),
                dtOtherTime = DT(r, "other_time"),
                strOtherUser = S(r, "other_user"),
                strDBUser = S(r, "db_user"),
                nPrintFlag = N(r, "print_flag"),
                lSerialNo = L(r, "serial_no"),
                strPatientId = S(r, "patient_id"),
                nVisitId = N(r, "visit_id"),
                dtRecordTime = DT(r, "record_time"),
                strOrderText = S(r, "order_text"),
                dDosage = D(r, "dosage"),
                strDosageUnits = S(r, "dosage_units"),
                strAdministration = S(r, "administration"),
                nOrderNo = N(r, "order_no"),
                nOrderSubNo = N(r, "order_sub_no"),
                dReserveDosage = D(r, "reserve_dosage"),
                dActualDosage = D(r, "actual_dosage"),
                strVolumeName = S(r, "volume_name"),
                dVolumeNuit = D(r, "volume_nuit"),
                dUrine = D(r, "urine"),
                dDefecation = D(r, "defecation"),
                nTempratureType = N(r, "temprature_type"),
                dTempratureValue = D(r, "temprature_value"),
                strPulse = S(r, "pulse"),
                strRespire = S(r, "respire"),
                strBloodPressure1 = S(r, "blood_pressure1"),
                strBloodPressure2 = S(r, "blood_pressure2"),
                strIllnessTreatment = S(r, "illness_treatment"),
                strUserName = S(r, "user_name"),
                strSAO2 = S(r, "sao2")
            };
        }

        /// <summary>
        /// 保存特殊护理记录：同键的旧行先删去再插入
        /// </summary>
        public int InsertSpecialNurseRecord(IHDSpecialNurseRecord c)
        {
            Execute(Sql("DELETE FROM special_nurserecord WHERE serial_no = :serial_no").P("serial_no", c.lSerialNo));
            return Execute(Sql("INSERT INTO special_nurserecord (status, sign_time, other_time, other_user, db_user, print_flag, serial_no, patient_id,"
                + " visit_id, record_time, order_text, dosage, dosage_units, administration, order_no, order_sub_no,"
                + " reserve_dosage, actual_dosage, volume_name, volume_nuit, urine, defecation, temprature_type, temprature_value,"
                + " pulse, respire, blood_pressure1, blood_pressure2, illness_treatment, user_name, sao2)"
                + " VALUES (:status, :sign_time, :other_time, :other_user, :db_user, :print_flag, :serial_no, :patient_id,"
                + " :visit_id, :record_time, :order_text, :dosage, :dosage_units, :administration, :order_no, :order_sub_no,"
                + " :reserve_dosage, :actual_dosage, :volume_name, :volume_nuit, :urine, :defecation, :temprature_type, :temprature_value,"
                + " :pulse, :respire, :blood_pressure1, :blood_pressure2, :illness_treatment, :user_name, :sao2)")
                .P("status", c.chStatus).P("sign_time", c.dtSignTime).P("other_time", c.dtOtherTime).P("other_user", c.strOtherUser)
                .P("db_user", c.strDBUser).P("print_flag", c.nPrintFlag).P("serial_no", c.lSerialNo).P("patient_id", c.strPatientId)
                .P("visit_id", c.nVisitId).P("record_time", c.dtRecordTime).P("order_text", c.strOrderText).P("dosage", c.dDosage)
                .P("dosage_units", c.strDosageUnits).P("administration", c.strAdministration).P("order_no", c.nOrderNo).P("order_sub_no", c.nOrderSubNo)
                .P("reserve_dosage", c.dReserveDosage).P("actual_dosage", c.dActualDosage).P("volume_name", c.strVolumeName).P("volume_nuit", c.dVolumeNuit)
                .P("urine", c.dUrine).P("defecation", c.dDefecation).P("temprature_type", c.nTempratureType).P("temprature_value", c.dTempratureValue)
                .P("pulse", c.strPulse).P("respire", c.strRespire).P("blood_pressure1", c.strBloodPressure1).P("blood_pressure2", c.strBloodPressure2)
                .P("illness_treatment", c.strIllnessTreatment).P("user_name", c.strUserName).P("sao2", c.strSAO2));
        }

        /// <summary>
        /// 按 serial_no 删特殊护理记录
        /// </summary>
        public int DeleteSpecialNurseRecordSheet(long lSerialNo)
        {
            return Execute(Sql("DELETE FROM special_nurserecord WHERE serial_no = :serial_no").P("serial_no", lSerialNo));
        }

        /// <summary>
        /// 取特殊护理记录的新序号（序列 special_nurserecord_seq），返回 1
        /// </summary>
        public int FetchNewSpecialNurseSheetID(ref long lSerialID)
        {
            lSerialID = NextVal("special_nurserecord_seq");
            return 1;
        }

        /// <summary>
        /// 特殊护理记录：给了的病人、住院次与记录时间起止作条件
        /// </summary>
        public int SearchSpecialNurseRecord(IHDSpecialNurseRecordQry q, ref IHDSpecialNurseRecordList clsList)
        {
            StringBuilder sb = new StringBuilder("SELECT * FROM special_nurserecord WHERE 1 = 1");
            if (q.strPatientID != null) sb.Append(" AND patient_id = :patient_id");
            if (q.nVisitId != null) sb.Append(" AND visit_id = :visit_id");
            if (q.dtStartTime != null) sb.Append(" AND record_time >= :dt_start");
            if (q.dtEndTime != null) sb.Append(" AND record_time <= :dt_end");
            ISQLQuery s = Sql(sb.Append(" ORDER BY record_time, serial_no").ToString());
            if (q.strPatientID != null) s.P("patient_id", q.strPatientID);
            if (q.nVisitId != null) s.P("visit_id", q.nVisitId);
            if (q.dtStartTime != null) s.P("dt_start", q.dtStartTime);
            if (q.dtEndTime != null) s.P("dt_end", q.dtEndTime);
            return Fill(clsList, s, ReadSpecialNurseRecord);
        }

        /// <summary>
        /// 按序号设打印标志
        /// </summary>
        public int UpdatePrintFlag(long lSerialNo, int nPrintFlag)
        {
            return Execute(Sql("UPDATE special_nurserecord SET print_flag = :print_flag WHERE serial_no = :serial_no")
                .P("print_flag", nPrintFlag).P("serial_no", lSerialNo));
        }

        private const string WARD_ORDERS = "FROM orders o JOIN pats_in_hospital h ON h.patient_id = o.patient_id AND h.visit_id = o.visit_id"
            + " WHERE h.ward_code = :ward_code";

        /// <summary>
        /// 医嘱的一行（orders 行的映射在 OrdersDAO.FillOrder）
        /// </summary>
        private static IHDOrder ReadOrder(IDictionary dictRow)
        {
            return DataDeal.IHDOrdersTreat.OrdersDAO.FillOrder(dictRow, new IHDOrder());
        }

        /// <summary>
        /// 病区在院病人开始时间在时间段内、医嘱内容含 strKeyword 的医嘱，加到 lstOrder 已有的项之后（NurseDispService.GetSpecialAccountContent 由五次查询合成一个列表）
        /// </summary>
        public int GetWardOrderByText(string strWardCode, string strKeyword, DateTime dtFrom, DateTime dtTo, ref IHDOrderList lstOrder)
        {
            return Append(lstOrder, Sql("SELECT o.* " + WARD_ORDERS + " AND o.order_text LIKE :keyword"
                + " AND o.start_date_time >= :dt_from AND o.start_date_time <= :dt_to ORDER BY o.patient_id, o.order_no, o.order_sub_no")
                .P("ward_code", strWardCode).P("keyword", "%" + strKeyword + "%").P("dt_from", dtFrom).P("dt_to", dtTo), ReadOrder);
        }

        /// <summary>
        /// 病区在院病人开始时间在时间段内的手术医嘱（医嘱类别 OPERATION）条数
        /// </summary>
        public int GetOrderingOperationNum(string strWardCode, DateTime dtFrom, DateTime dtTo, ref int nNum)
        {
            nNum = Convert.ToInt32(Scalar(Sql("SELECT COUNT(*) " + WARD_ORDERS + " AND o.order_class = :order_class"
                + " AND o.start_date_time >= :dt_from AND o.start_date_time <= :dt_to")
                .P("ward_code", strWardCode).P("order_class", IHDEnumOrderClass.OPERATION).P("dt_from", dtFrom).P("dt_to", dtTo)));
            return nNum;
        }

        /// <summary>
        /// 病区在院病人开始时间在时间段内、内容含 strKeyword 的医嘱条数
        /// </summary>
        public int GetWardOrderNumByText(string strWardCode, string strKeyword, DateTime dtFrom, DateTime dtTo, ref int nNum)
        {
            nNum = Convert.ToInt32(Scalar(Sql("SELECT COUNT(*) " + WARD_ORDERS + " AND o.order_text LIKE :keyword"
                + " AND o.start_date_time >= :dt_from AND o.start_date_time <= :dt_to")
                .P("ward_code", strWardCode).P("keyword", "%" + strKeyword + "%").P("dt_from", dtFrom).P("dt_to", dtTo)));
            return nNum;
        }

        /// <summary>
        /// 病区在院病人手术日期在时间段内的手术数
        /// </summary>
        public int GetOperationNum(string strWardCode, DateTime dtFrom, DateTime dtTo, ref int nOperationNum)
        {
            nOperationNum = Convert.ToInt32(Scalar(Sql("SELECT COUNT(*) FROM operation p JOIN pats_in_hospital h ON h.patient_id = p.patient_id"
                + " AND h.visit_id = p.visit_id WHERE h.ward_code = :ward_code AND p.operation_date >= :dt_from AND p.operation_date <= :dt_to")
                .P("ward_code", strWardCode).P("dt_from", dtFrom).P("dt_to", dtTo)));
            return nOperationNum;
        }

        /// <summary>
        /// 病区在院病人未停的手术医嘱（医嘱类别 OPERATION），放入 lstOrder
        /// </summary>
        public int GetOperationOrderList(string strWardCode, ref IHDOrderList lstOrder)
        {
            return Fill(lstOrder, Sql("SELECT o.* " + WARD_ORDERS + " AND o.order_class = :order_class AND o.stop_date_time IS NULL"
                + " ORDER BY o.patient_id, o.order_no, o.order_sub_no").P("ward_code", strWardCode).P("order_class", IHDEnumOrderClass.OPERATION), ReadOrder);
        }

        /// <summary>
        /// 病区在院病人未停、内容含 strKeyword 的医嘱，放入 lstOrder
        /// </summary>
        public int GetCurrentWardOrderByText(string strWardCode, string strKeyword, ref IHDOrderList lstOrder)
        {
            return Fill(lstOrder, Sql("SELECT o.* " + WARD_ORDERS + " AND o.order_text LIKE :keyword AND o.stop_date_time IS NULL"
                + " ORDER BY o.patient_id, o.order_no, o.order_sub_no").P("ward_code", strWardCode).P("keyword", "%" + strKeyword + "%"), ReadOrder);
        }
    }
}
