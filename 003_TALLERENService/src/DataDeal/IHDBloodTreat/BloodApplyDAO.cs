/*
 * Reads and writes rows of the blood_apply table through native SQL built with the DAOBase
 * helpers. The full 36-column list is shared by the single-row read and the insert, while the
 * update lists the same columns by hand and uses apply_num only as its key. BindBloodApply feeds
 * the insert and update from one object, and ReadBloodApply turns a result row back into one. A
 * short summary query returns seven columns per application, and new apply numbers come from a
 * database sequence.
 */
using System.Collections;
using System.Collections.Generic;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDBloodTreat
{
    /// <summary>
    /// BloodApplyDAO：数据访问
    /// </summary>
    public class BloodApplyDAO : DAOBase
    {
        public BloodApplyDAO(ISession session) : base(session) { }

        /// <summary>
        /// Order matters: the INSERT VALUES list follows this list name for name. A column added
        /// here must also be added to the VALUES and UPDATE texts, to BindBloodApply and to
        /// ReadBloodApply. Each continuation starts with a space and the previous piece ends with a
        /// comma, which keeps the joined text valid SQL.
        /// </summary>
        private const string BLOOD_APPLY_COLUMNS = "apply_num, inp_no, patient_id, dept_code, pat_name, pat_sex, birth_day, fee_type, pat_source,"
            + " blood_paper, blood_inuse, blood_diagnose, blood_taboo, blood_history, last_blood_date, cyesis, birth_to, blood_purpose, hematin,"
            + " platelet, leucocyte, pat_blood_group, blood_type_rh, blood_sum, apply_date, gather_date, director, physician, doctor, price, hct,"
            + " alt, hbsag, hcv, hiv, md";

        /// <summary>
        /// 按申请单编号读用血申请
        /// </summary>
        public int GetPatBloodApply(string strApplyNum, ref IHDPatBloodApply clsPatBloodApply)
        {
            // Rows land in a local list rather than in the caller's object, so the caller's
            // instance is replaced only when something is found.
            List<IHDPatBloodApply> clsList = new List<IHDPatBloodApply>();
            int nCount = Fill(clsList, Sql("SELECT " + BLOOD_APPLY_COLUMNS + " FROM blood_apply WHERE apply_num = :apply_num")
                .SetParam("apply_num", strApplyNum), clsRow => ReadBloodApply(clsRow));
            // With no match, the ref argument keeps whatever the caller passed in and 0 goes back.
            // If several rows share the number, nCount shows it but only the first row of the list
            // is kept; without an ORDER BY, that is whichever row the database yields first.
            if (nCount > 0)
            {
                clsPatBloodApply = clsList[0];
            }
            return nCount;
        }

        /// <summary>
        /// 病人的用血申请（基础信息），按申请日期倒序
        /// </summary>
        public int GetBasicPatBloodApply(string strPatientID, ref IHDBasicPatBloodApplyList clsList)
        {
            // Only seven columns are read, so the other fields of each new item stay at their
            // defaults. apply_num DESC breaks ties between applications made on the same date, so
            // the order is fixed for a given data set.
            return Fill(clsList, Sql("SELECT apply_num, doctor, pat_name, apply_date, gather_date, pat_blood_group, price FROM blood_apply"
                + " WHERE patient_id = :patient_id ORDER BY apply_date DESC, apply_num DESC").SetParam("patient_id", strPatientID), clsRow =>
            {
                IHDBasicPatBloodApply clsBasicPatBloodApply = new IHDBasicPatBloodApply();
                clsBasicPatBloodApply.strApplyNum = ReadString(clsRow, "apply_num");
                clsBasicPatBloodApply.strDoctor = ReadString(clsRow, "doctor");
                clsBasicPatBloodApply.strPatName = ReadString(clsRow, "pat_name");
                clsBasicPatBloodApply.dtApplyDate = ReadDateTime(clsRow, "apply_date");
                clsBasicPatBloodApply.dtGatherDate = ReadDateTime(clsRow, "gather_date");
                clsBasicPatBloodApply.strPatBloodGroup = ReadString(clsRow, "pat_blood_group");
                clsBasicPatBloodApply.strPrice = ReadString(clsRow, "price");
                return clsBasicPatBloodApply;
            });
        }

        /// <summary>
        /// 插入用血申请
        /// </summary>
        public int InsertPatBloodApply(IHDPatBloodApply clsPatBloodApply)
        {
            // Every one of the 36 named parameters is bound by BindBloodApply, so the object must
            // carry every field the row should store; apply_num here is the new row's key.
            return Execute(BindBloodApply(Sql("INSERT INTO blood_apply (" + BLOOD_APPLY_COLUMNS + ") VALUES (:apply_num, :inp_no, :patient_id,"
                + " :dept_code, :pat_name, :pat_sex, :birth_day, :fee_type, :pat_source, :blood_paper, :blood_inuse, :blood_diagnose, :blood_taboo,"
                + " :blood_history, :last_blood_date, :cyesis, :birth_to, :blood_purpose, :hematin, :platelet, :leucocyte, :pat_blood_group,"
                + " :blood_type_rh, :blood_sum, :apply_date, :gather_date, :director, :physician, :doctor, :price, :hct, :alt, :hbsag, :hcv, :hiv, :md)"), clsPatBloodApply));
        }

        /// <summary>
        /// 按申请单编号改写用血申请的其余各项
        /// </summary>
        public int UpdatePatBloodApply(IHDPatBloodApply clsPatBloodApply)
        {
            // Every column except apply_num is overwritten from the object, so fields left empty
            // in the object replace the stored values. apply_num is bound by the same helper and
            // serves only in the WHERE clause, so a number that matches no row changes nothing.
            return Execute(BindBloodApply(Sql("UPDATE blood_apply SET inp_no = :inp_no, patient_id = :patient_id, dept_code = :dept_code,"
                + " pat_name = :pat_name, pat_sex = :pat_sex, birth_day = :birth_day, fee_type = :fee_type, pat_source = :pat_source,"
                + " blood_paper = :blood_paper, blood_inuse = :blood_inuse, blood_diagnose = :blood_diagnose, blood_taboo = :blood_taboo,"
                + " blood_history = :blood_history, last_blood_date = :last_blood_date, cyesis = :cyesis, birth_to = :birth_to,"
                + " blood_purpose = :blood_purpose, hematin = :hematin, platelet = :platelet, leucocyte = :leucocyte,"
                + " pat_blood_group = :pat_blood_group, blood_type_rh = :blood_type_rh, blood_sum = :blood_sum, apply_date = :apply_date,"
                + " gather_date = :gather_date, director = :director, physician = :physician, doctor = :doctor, price = :price, hct = :hct,"
                + " alt = :alt, hbsag = :hbsag, hcv = :hcv, hiv = :hiv, md = :md WHERE apply_num = :apply_num"), clsPatBloodApply));
        }

        /// <summary>
        /// 新的用血申请编号（序列）
        /// </summary>
        public int FetchNewBloodApplyNum(ref string strApplyNum)
        {
            // Whatever NextVal gives back for blood_apply_num_seq is turned into text; for
            // example, a next value of 1024 becomes "1024". The method reports 1 in every case,
            // not a row count.
            strApplyNum = NextVal("blood_apply_num_seq").ToString();
            return 1;
        }

        /// <summary>
        /// Binds all 36 names from the object's fields and returns the same query chain. Both the
        /// INSERT and UPDATE texts must keep using every name listed here, and a new column needs a
        /// matching SetParam call.
        /// </summary>
        private static ISQLQuery BindBloodApply(ISQLQuery clsQuery, IHDPatBloodApply clsPatBloodApply)
        {
            return clsQuery.SetParam("apply_num", clsPatBloodApply.strApplyNum).SetParam("inp_no", clsPatBloodApply.strInpNo).SetParam("patient_id", clsPatBloodApply.strPatientID).SetParam("dept_code", clsPatBloodApply.strDeptCode)
                .SetParam("pat_name", clsPatBloodApply.strPatName).SetParam("pat_sex", clsPatBloodApply.strPatSex).SetParam("birth_day", clsPatBloodApply.dtBirthDay).SetParam("fee_type", clsPatBloodApply.strFeeType)
                .SetParam("pat_source", clsPatBloodApply.strPatSource).SetParam("blood_paper", clsPatBloodApply.strBloodPaper).SetParam("blood_inuse", clsPatBloodApply.strBloodInuse)
                .SetParam("blood_diagnose", clsPatBloodApply.strBloodDiagnose).SetParam("blood_taboo", clsPatBloodApply.strBloodTaboo).SetParam("blood_history", clsPatBloodApply.nBloodHistory)
                .SetParam("last_blood_date", clsPatBloodApply.dtLastBloodDate).SetParam("cyesis", clsPatBloodApply.nCyesis).SetParam("birth_to", clsPatBloodApply.nBirthTO).SetParam("blood_purpose", clsPatBloodApply.strBloodPurpose)
                .SetParam("hematin", clsPatBloodApply.nHematin).SetParam("platelet", clsPatBloodApply.nPlatelet).SetParam("leucocyte", clsPatBloodApply.nLeucocyte).SetParam("pat_blood_group", clsPatBloodApply.strPatBloodGroup)
                .SetParam("blood_type_rh", clsPatBloodApply.bBloodTypeRH).SetParam("blood_sum", clsPatBloodApply.dBloodSum).SetParam("apply_date", clsPatBloodApply.dtApplyDate).SetParam("gather_date", clsPatBloodApply.dtGatherDate)
                .SetParam("director", clsPatBloodApply.strDirector).SetParam("physician", clsPatBloodApply.strPhysician).SetParam("doctor", clsPatBloodApply.strDoctor).SetParam("price", clsPatBloodApply.strPrice).SetParam("hct", clsPatBloodApply.dHCT)
                .SetParam("alt", clsPatBloodApply.dALT).SetParam("hbsag", clsPatBloodApply.strHBSAG).SetParam("hcv", clsPatBloodApply.strHCV).SetParam("hiv", clsPatBloodApply.strHIV).SetParam("md", clsPatBloodApply.strMD);
        }

        /// <summary>
        /// Maps one result row, keyed by column name, onto a new object. The names must match
        /// BLOOD_APPLY_COLUMNS, since GetPatBloodApply selects exactly that list.
        /// </summary>
        private static IHDPatBloodApply ReadBloodApply(IDictionary clsRow)
        {
            IHDPatBloodApply clsPatBloodApply = new IHDPatBloodApply();
            clsPatBloodApply.strApplyNum = ReadString(clsRow, "apply_num");
            clsPatBloodApply.strInpNo = ReadString(clsRow, "inp_no");
            clsPatBloodApply.strPatientID = ReadString(clsRow, "patient_id");
            clsPatBloodApply.strDeptCode = ReadString(clsRow, "dept_code");
            clsPatBloodApply.strPatName = ReadString(clsRow, "pat_name");
            clsPatBloodApply.strPatSex = ReadString(clsRow, "pat_sex");
            clsPatBloodApply.dtBirthDay = ReadDateTime(clsRow, "birth_day");
            clsPatBloodApply.strFeeType = ReadString(clsRow, "fee_type");
            clsPatBloodApply.strPatSource = ReadString(clsRow, "pat_source");
            clsPatBloodApply.strBloodPaper = ReadString(clsRow, "blood_paper");
            clsPatBloodApply.strBloodInuse = ReadString(clsRow, "blood_inuse");
            clsPatBloodApply.strBloodDiagnose = ReadString(clsRow, "blood_diagnose");
            clsPatBloodApply.strBloodTaboo = ReadString(clsRow, "blood_taboo");
            clsPatBloodApply.nBloodHistory = ReadInt(clsRow, "blood_history");
            clsPatBloodApply.dtLastBloodDate = ReadDateTime(clsRow, "last_blood_date");
            clsPatBloodApply.nCyesis = ReadInt(clsRow, "cyesis");
            clsPatBloodApply.nBirthTO = ReadInt(clsRow, "birth_to");
            clsPatBloodApply.strBloodPurpose = ReadString(clsRow, "blood_purpose");
            clsPatBloodApply.nHematin = ReadInt(clsRow, "hematin");
            clsPatBloodApply.nPlatelet = ReadInt(clsRow, "platelet");
            clsPatBloodApply.nLeucocyte = ReadInt(clsRow, "leucocyte");
            clsPatBloodApply.strPatBloodGroup = ReadString(clsRow, "pat_blood_group");
            // blood_type_rh is unboxed by a plain cast. A null result becomes a null bool? and a
            // boxed bool passes, but any other stored type, such as a boxed integer, raises
            // InvalidCastException.
            clsPatBloodApply.bBloodTypeRH = (bool?)ReadValue(clsRow, "blood_type_rh");
            clsPatBloodApply.dBloodSum = ReadDouble(clsRow, "blood_sum");
            clsPatBloodApply.dtApplyDate = ReadDateTime(clsRow, "apply_date");
            clsPatBloodApply.dtGatherDate = ReadDateTime(clsRow, "gather_date");
            clsPatBloodApply.strDirector = ReadString(clsRow, "director");
            clsPatBloodApply.strPhysician = ReadString(clsRow, "physician");
            clsPatBloodApply.strDoctor = ReadString(clsRow, "doctor");
            clsPatBloodApply.strPrice = ReadString(clsRow, "price");
            clsPatBloodApply.dHCT = ReadDouble(clsRow, "hct");
            clsPatBloodApply.dALT = ReadDouble(clsRow, "alt");
            clsPatBloodApply.strHBSAG = ReadString(clsRow, "hbsag");
            clsPatBloodApply.strHCV = ReadString(clsRow, "hcv");
            clsPatBloodApply.strHIV = ReadString(clsRow, "hiv");
            clsPatBloodApply.strMD = ReadString(clsRow, "md");
            return clsPatBloodApply;
        }
    }
}
