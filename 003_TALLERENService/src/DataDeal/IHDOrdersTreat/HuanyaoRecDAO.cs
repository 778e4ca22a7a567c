/*
 * Reads, counts, inserts and deletes rows of the huanyao_rec table with raw SQL on the session
 * passed to DAOBase. The three query methods share one filter. Where builds the WHERE text from
 * whichever fields of IHDHuanyaoRecQry are set, and SetWhere binds exactly the matching
 * parameters, so the two must stay in step. ReadHuanyaoRec maps a selected row back to
 * IHDHuanyaoRec using the same column names that InsertHuanyaoRec writes. Patient ID is always
 * part of the filter; the visit and the date bounds are optional.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOrdersTreat
{
    /// <summary>
    /// HuanyaoRecDAO：数据访问
    /// </summary>
    public class HuanyaoRecDAO : DAOBase
    {
        /// <summary>
        /// The session is passed to DAOBase; this class holds no state of its own.
        /// </summary>
        public HuanyaoRecDAO(ISession session) : base(session) { }

        /// <summary>
        /// Reads every column InsertHuanyaoRec writes, by the same names; adding a column means
        /// changing both, or a SELECT * row will not fill the new field.
        /// </summary>
        internal static IHDHuanyaoRec ReadHuanyaoRec(IDictionary clsRow)
        {
            IHDHuanyaoRec clsHuanyaoRec = new IHDHuanyaoRec();
            clsHuanyaoRec.strPatientId = ReadString(clsRow, "patient_id");
            clsHuanyaoRec.nVisitId = ReadInt(clsRow, "visit_id");
            clsHuanyaoRec.dtHuanyaoDate = ReadDateTime(clsRow, "huanyao_date");
            clsHuanyaoRec.strDeptStayed = ReadString(clsRow, "dept_stayed");
            clsHuanyaoRec.strWardCode = ReadString(clsRow, "ward_code");
            clsHuanyaoRec.nBedNo = ReadInt(clsRow, "bed_no");
            clsHuanyaoRec.strName = ReadString(clsRow, "name");
            clsHuanyaoRec.strSex = ReadString(clsRow, "sex");
            clsHuanyaoRec.nAge = ReadInt(clsRow, "age");
            clsHuanyaoRec.strDoctorInCharge = ReadString(clsRow, "doctor_in_charge");
            clsHuanyaoRec.strDiagnosis = ReadString(clsRow, "diagnosis");
            clsHuanyaoRec.strHuanyaoDept = ReadString(clsRow, "huanyao_dept");
            clsHuanyaoRec.strTDHY = ReadString(clsRow, "tdhy");
            clsHuanyaoRec.strDHY = ReadString(clsRow, "dhy");
            clsHuanyaoRec.strZHY = ReadString(clsRow, "zhy");
            clsHuanyaoRec.strXHY = ReadString(clsRow, "xhy");
            clsHuanyaoRec.strTDFL = ReadString(clsRow, "tdfl");
            clsHuanyaoRec.nTDFLAmount = ReadInt(clsRow, "tdfl_amount");
            clsHuanyaoRec.strDFL = ReadString(clsRow, "dfl");
            clsHuanyaoRec.nDFLAmount = ReadInt(clsRow, "dfl_amount");
            clsHuanyaoRec.strZFL = ReadString(clsRow, "zfl");
            clsHuanyaoRec.nZFLAmount = ReadInt(clsRow, "zfl_amount");
            clsHuanyaoRec.strXFL = ReadString(clsRow, "xfl");
            clsHuanyaoRec.nXFLAmount = ReadInt(clsRow, "xfl_amount");
            clsHuanyaoRec.strZDYFL = ReadString(clsRow, "zdyfl");
            clsHuanyaoRec.strZDYFLCode = ReadString(clsRow, "zdyfl_code");
            clsHuanyaoRec.strZDYFLSpec = ReadString(clsRow, "zdyfl_spec");
            clsHuanyaoRec.strZDYFLUnits = ReadString(clsRow, "zdyfl_units");
            clsHuanyaoRec.nZDYFLAmount = ReadInt(clsRow, "zdyfl_amount");
            clsHuanyaoRec.strBillFlag = ReadString(clsRow, "bill_flag");
            return clsHuanyaoRec;
        }

        /// <summary>
        /// patient_id is always filtered, and each optional clause is appended only when its query
        /// field is not null. For example, nVisitId 2 with dtHuanyaoDateStart set and
        /// dtHuanyaoDateEnd null gives WHERE patient_id = :patient_id AND visit_id = :visit_id AND
        /// huanyao_date &gt;= :date_start. Both date bounds are inclusive.
        /// </summary>
        private static string Where(IHDHuanyaoRecQry clsHuanyaoRecQry)
        {
            return " WHERE patient_id = :patient_id" + (clsHuanyaoRecQry.nVisitId != null ? " AND visit_id = :visit_id" : "")
                + (clsHuanyaoRecQry.dtHuanyaoDateStart != null ? " AND huanyao_date >= :date_start" : "") + (clsHuanyaoRecQry.dtHuanyaoDateEnd != null ? " AND huanyao_date <= :date_end" : "");
        }

        /// <summary>
        /// Binds parameters under the same null tests as Where, so every placeholder Where emits
        /// gets a value and no extra one is bound; changing a condition in one method without the
        /// other breaks the query.
        /// </summary>
        private static ISQLQuery SetWhere(ISQLQuery clsQuery, IHDHuanyaoRecQry clsHuanyaoRecQry)
        {
            clsQuery.SetParam("patient_id", clsHuanyaoRecQry.strPatientId);
            if (clsHuanyaoRecQry.nVisitId != null)
            {
                clsQuery.SetParam("visit_id", clsHuanyaoRecQry.nVisitId);
            }
            if (clsHuanyaoRecQry.dtHuanyaoDateStart != null)
            {
                clsQuery.SetParam("date_start", clsHuanyaoRecQry.dtHuanyaoDateStart);
            }
            if (clsHuanyaoRecQry.dtHuanyaoDateEnd != null)
            {
                clsQuery.SetParam("date_end", clsHuanyaoRecQry.dtHuanyaoDateEnd);
            }
            return clsQuery;
        }

        /// <summary>
        /// 删除病人的换药记录（就诊次、日期范围给出时按之）
        /// </summary>
        public int DeleteHuanyaoRec(IHDHuanyaoRecQry clsHuanyaoRecQry)
        {
            // With only the patient ID set, every record of that patient is deleted across all
            // visits and dates; a visit or date bounds narrow the delete.
            return Execute(SetWhere(Sql("DELETE FROM huanyao_rec" + Where(clsHuanyaoRecQry)), clsHuanyaoRecQry));
        }

        /// <summary>
        /// 查病人的换药记录
        /// </summary>
        public int GetHuanyaoRec(IHDHuanyaoRecQry clsHuanyaoRecQry, ref IHDHuanyaoRecList list)
        {
            // Results are ordered by huanyao_date, and each row is mapped by ReadHuanyaoRec into
            // the caller's list.
            return Fill(list, SetWhere(Sql("SELECT * FROM huanyao_rec" + Where(clsHuanyaoRecQry) + " ORDER BY huanyao_date"), clsHuanyaoRecQry), clsRow => ReadHuanyaoRec(clsRow));
        }

        /// <summary>
        /// 病人的换药记录条数
        /// </summary>
        public int GetHuanyaoRecCount(IHDHuanyaoRecQry clsHuanyaoRecQry, ref int nCount)
        {
            // COUNT(*) comes back from Scalar as an object and is converted with Convert.ToInt32.
            // The count is both stored in nCount and returned, so 4 matching rows return 4.
            nCount = System.Convert.ToInt32(Scalar(SetWhere(Sql("SELECT COUNT(*) FROM huanyao_rec" + Where(clsHuanyaoRecQry)), clsHuanyaoRecQry)));
            return nCount;
        }

        /// <summary>
        /// 插入一条换药记录
        /// </summary>
        public int InsertHuanyaoRec(IHDHuanyaoRec clsHuanyaoRec)
        {
            // Every column is bound from the record with no checks or defaults; the INSERT column
            // list and VALUES list must keep the same names and order, and match what
            // ReadHuanyaoRec reads.
            return Execute(Sql("INSERT INTO huanyao_rec (patient_id, visit_id, huanyao_date, dept_stayed, ward_code, bed_no, name, sex, age, doctor_in_charge, diagnosis, huanyao_dept, tdhy, dhy, zhy, xhy, tdfl, tdfl_amount, dfl, dfl_amount, zfl, zfl_amount, xfl, xfl_amount, zdyfl, zdyfl_code, zdyfl_spec, zdyfl_units, zdyfl_amount, bill_flag)"
                + " VALUES (:patient_id, :visit_id, :huanyao_date, :dept_stayed, :ward_code, :bed_no, :name, :sex, :age, :doctor_in_charge, :diagnosis, :huanyao_dept, :tdhy, :dhy, :zhy, :xhy, :tdfl, :tdfl_amount, :dfl, :dfl_amount, :zfl, :zfl_amount, :xfl, :xfl_amount, :zdyfl, :zdyfl_code, :zdyfl_spec, :zdyfl_units, :zdyfl_amount, :bill_flag)")
                .SetParam("patient_id", clsHuanyaoRec.strPatientId)
                .SetParam("visit_id", clsHuanyaoRec.nVisitId)
                .SetParam("huanyao_date", clsHuanyaoRec.dtHuanyaoDate)
                .SetParam("dept_stayed", clsHuanyaoRec.strDeptStayed)
                .SetParam("ward_code", clsHuanyaoRec.strWardCode)
                .SetParam("bed_no", clsHuanyaoRec.nBedNo)
                .SetParam("name", clsHuanyaoRec.strName)
                .SetParam("sex", clsHuanyaoRec.strSex)
                .SetParam("age", clsHuanyaoRec.nAge)
                .SetParam("doctor_in_charge", clsHuanyaoRec.strDoctorInCharge)
                .SetParam("diagnosis", clsHuanyaoRec.strDiagnosis)
                .SetParam("huanyao_dept", clsHuanyaoRec.strHuanyaoDept)
                .SetParam("tdhy", clsHuanyaoRec.strTDHY)
                .SetParam("dhy", clsHuanyaoRec.strDHY)
                .SetParam("zhy", clsHuanyaoRec.strZHY)
                .SetParam("xhy", clsHuanyaoRec.strXHY)
                .SetParam("tdfl", clsHuanyaoRec.strTDFL)
                .SetParam("tdfl_amount", clsHuanyaoRec.nTDFLAmount)
                .SetParam("dfl", clsHuanyaoRec.strDFL)
                .SetParam("dfl_amount", clsHuanyaoRec.nDFLAmount)
                .SetParam("zfl", clsHuanyaoRec.strZFL)
                .SetParam("zfl_amount", clsHuanyaoRec.nZFLAmount)
                .SetParam("xfl", clsHuanyaoRec.strXFL)
                .SetParam("xfl_amount", clsHuanyaoRec.nXFLAmount)
                .SetParam("zdyfl", clsHuanyaoRec.strZDYFL)
                .SetParam("zdyfl_code", clsHuanyaoRec.strZDYFLCode)
                .SetParam("zdyfl_spec", clsHuanyaoRec.strZDYFLSpec)
                .SetParam("zdyfl_units", clsHuanyaoRec.strZDYFLUnits)
                .SetParam("zdyfl_amount", clsHuanyaoRec.nZDYFLAmount)
                .SetParam("bill_flag", clsHuanyaoRec.strBillFlag));
        }
    }
}
