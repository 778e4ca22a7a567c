using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOrdersTreat
{
    public partial class HuanyaoRecDAO
    {
        internal static IHDHuanyaoRec ReadHuanyaoRec(IDictionary r)
        {
            IHDHuanyaoRec c = new IHDHuanyaoRec();
            c.strPatientId = S(r, "patient_id");
            c.nVisitId = N(r, "visit_id");
            c.dtHuanyaoDate = DT(r, "huanyao_date");
            c.strDeptStayed = S(r, "dept_stayed");
            c.strWardCode = S(r, "ward_code");
            c.nBedNo = N(r, "bed_no");
            c.strName = S(r, "name");
            c.strSex = S(r, "sex");
            c.nAge = N(r, "age");
            c.strDoctorInCharge = S(r, "doctor_in_charge");
            c.strDiagnosis = S(r, "diagnosis");
            c.strHuanyaoDept = S(r, "huanyao_dept");
            c.strTDHY = S(r, "tdhy");
            c.strDHY = S(r, "dhy");
            c.strZHY = S(r, "zhy");
            c.strXHY = S(r, "xhy");
            c.strTDFL = S(r, "tdfl");
            c.nTDFLAmount = N(r, "tdfl_amount");
            c.strDFL = S(r, "dfl");
            c.nDFLAmount = N(r, "dfl_amount");
            c.strZFL = S(r, "zfl");
            c.nZFLAmount = N(r, "zfl_amount");
            c.strXFL = S(r, "xfl");
            c.nXFLAmount = N(r, "xfl_amount");
            c.strZDYFL = S(r, "zdyfl");
            c.strZDYFLCode = S(r, "zdyfl_code");
            c.strZDYFLSpec = S(r, "zdyfl_spec");
            c.strZDYFLUnits = S(r, "zdyfl_units");
            c.nZDYFLAmount = N(r, "zdyfl_amount");
            c.strBillFlag = S(r, "bill_flag");
            return c;
        }

        private static string Where(IHDHuanyaoRecQry q)
        {
            return " WHERE patient_id = :patient_id" + (q.nVisitId != null ? " AND visit_id = :visit_id" : "")
                + (q.dtHuanyaoDateStart != null ? " AND huanyao_date >= :date_start" : "") + (q.dtHuanyaoDateEnd != null ? " AND huanyao_date <= :date_end" : "");
        }

        private static ISQLQuery SetWhere(ISQLQuery s, IHDHuanyaoRecQry q)
        {
            s.P("patient_id", q.strPatientId);
            if (q.nVisitId != null) s.P("visit_id", q.nVisitId);
            if (q.dtHuanyaoDateStart != null) s.P("date_start", q.dtHuanyaoDateStart);
            if (q.dtHuanyaoDateEnd != null) s.P("date_end", q.dtHuanyaoDateEnd);
            return s;
        }

        /// <summary>
        /// 删除病人的换药记录（就诊次、日期范围给出时按之）
        /// </summary>
        public int DeleteHuanyaoRec(IHDHuanyaoRecQry q)
        {
            return Execute(SetWhere(Sql("DELETE FROM huanyao_rec" + Where(q)), q));
        }

        /// <summary>
        /// 查病人的换药记录
        /// </summary>
        public int GetHuanyaoRec(IHDHuanyaoRecQry q, ref IHDHuanyaoRecList list)
        {
            return Fill(list, SetWhere(Sql("SELECT * FROM huanyao_rec" + Where(q) + " ORDER BY huanyao_date"), q), r => ReadHuanyaoRec(r));
        }

        /// <summary>
        /// 病人的换药记录条数
        /// </summary>
        public int GetHuanyaoRecCount(IHDHuanyaoRecQry q, ref int nCount)
        {
            nCount = System.Convert.ToInt32(Scalar(SetWhere(Sql("SELECT COUNT(*) FROM huanyao_rec" + Where(q)), q)));
            return nCount;
        }

        /// <summary>
        /// 插入一条换药记录
        /// </summary>
        public int InsertHuanyaoRec(IHDHuanyaoRec c)
        {
            return Execute(Sql("INSERT INTO huanyao_rec (patient_id, visit_id, huanyao_date, dept_stayed, ward_code, bed_no, name, sex, age, doctor_in_charge, diagnosis, huanyao_dept, tdhy, dhy, zhy, xhy, tdfl, tdfl_amount, dfl, dfl_amount, zfl, zfl_amount, xfl, xfl_amount, zdyfl, zdyfl_code, zdyfl_spec, zdyfl_units, zdyfl_amount, bill_flag)"
                + " VALUES (:patient_id, :visit_id, :huanyao_date, :dept_stayed, :ward_code, :bed_no, :name, :sex, :age, :doctor_in_charge, :diagnosis, :huanyao_dept, :tdhy, :dhy, :zhy, :xhy, :tdfl, :tdfl_amount, :dfl, :dfl_amount, :zfl, :zfl_amount, :xfl, :xfl_amount, :zdyfl, :zdyfl_code, :zdyfl_spec, :zdyfl_units, :zdyfl_amount, :bill_flag)")
                .P("patient_id", c.strPatientId)
                .P("visit_id", c.nVisitId)
                .P("huanyao_date", c.dtHuanyaoDate)
                .P("dept_stayed", c.strDeptStayed)
                .P("ward_code", c.strWardCode)
                .P("bed_no", c.nBedNo)
                .P("name", c.strName)
                .P("sex", c.strSex)
                .P("age", c.nAge)
                .P("doctor_in_charge", c.strDoctorInCharge)
                .P("diagnosis", c.strDiagnosis)
                .P("huanyao_dept", c.strHuanyaoDept)
                .P("tdhy", c.strTDHY)
                .P("dhy", c.strDHY)
                .P("zhy", c.strZHY)
                .P("xhy", c.strXHY)
                .P("tdfl", c.strTDFL)
                .P("tdfl_amount", c.nTDFLAmount)
                .P("dfl", c.strDFL)
                .P("dfl_amount", c.nDFLAmount)
                .P("zfl", c.strZFL)
                .P("zfl_amount", c.nZFLAmount)
                .P("xfl", c.strXFL)
                .P("xfl_amount", c.nXFLAmount)
                .P("zdyfl", c.strZDYFL)
                .P("zdyfl_code", c.strZDYFLCode)
                .P("zdyfl_spec", c.strZDYFLSpec)
                .P("zdyfl_units", c.strZDYFLUnits)
                .P("zdyfl_amount", c.nZDYFLAmount)
                .P("bill_flag", c.strBillFlag));
        }
    }
}
