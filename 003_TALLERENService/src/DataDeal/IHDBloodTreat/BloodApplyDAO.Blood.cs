using System.Collections;
using System.Collections.Generic;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDBloodTreat
{
    public partial class BloodApplyDAO
    {
        private const string BLOOD_APPLY_COLUMNS = "apply_num, inp_no, patient_id, dept_code, pat_name, pat_sex, birth_day, fee_type, pat_source,"
            + " blood_paper, blood_inuse, blood_diagnose, blood_taboo, blood_history, last_blood_date, cyesis, birth_to, blood_purpose, hematin,"
            + " platelet, leucocyte, pat_blood_group, blood_type_rh, blood_sum, apply_date, gather_date, director, physician, doctor, price, hct,"
            + " alt, hbsag, hcv, hiv, md";

        /// <summary>
        /// 按申请单编号读用血申请
        /// </summary>
        public int GetPatBloodApply(string strApplyNum, ref IHDPatBloodApply clsPatBloodApply)
        {
            List<IHDPatBloodApply> clsList = new List<IHDPatBloodApply>();
            int n = Fill(clsList, Sql("SELECT " + BLOOD_APPLY_COLUMNS + " FROM blood_apply WHERE apply_num = :apply_num")
                .P("apply_num", strApplyNum), r => ReadBloodApply(r));
            if (n > 0)
            {
                clsPatBloodApply = clsList[0];
            }
            return n;
        }

        /// <summary>
        /// 病人的用血申请（基础信息），按申请日期倒序
        /// </summary>
        public int GetBasicPatBloodApply(string strPatientID, ref IHDBasicPatBloodApplyList clsList)
        {
            return Fill(clsList, Sql("SELECT apply_num, doctor, pat_name, apply_date, gather_date, pat_blood_group, price FROM blood_apply"
                + " WHERE patient_id = :patient_id ORDER BY apply_date DESC, apply_num DESC").P("patient_id", strPatientID), r =>
            {
                IHDBasicPatBloodApply c = new IHDBasicPatBloodApply();
                c.strApplyNum = S(r, "apply_num");
                c.strDoctor = S(r, "doctor");
                c.strPatName = S(r, "pat_name");
                c.dtApplyDate = DT(r, "apply_date");
                c.dtGatherDate = DT(r, "gather_date");
                c.strPatBloodGroup = S(r, "pat_blood_group");
                c.strPrice = S(r, "price");
                return c;
            });
        }

        /// <summary>
        /// 插入用血申请
        /// </summary>
        public int InsertPatBloodApply(IHDPatBloodApply c)
        {
            return Execute(BindBloodApply(Sql("INSERT INTO blood_apply (" + BLOOD_APPLY_COLUMNS + ") VALUES (:apply_num, :inp_no, :patient_id,"
                + " :dept_code, :pat_name, :pat_sex, :birth_day, :fee_type, :pat_source, :blood_paper, :blood_inuse, :blood_diagnose, :blood_taboo,"
                + " :blood_history, :last_blood_date, :cyesis, :birth_to, :blood_purpose, :hematin, :platelet, :leucocyte, :pat_blood_group,"
                + " :blood_type_rh, :blood_sum, :apply_date, :gather_date, :director, :physician, :doctor, :price, :hct, :alt, :hbsag, :hcv, :hiv, :md)"), c));
        }

        /// <summary>
        /// 按申请单编号改写用血申请的其余各项
        /// </summary>
        public int UpdatePatBloodApply(IHDPatBloodApply c)
        {
            return Execute(BindBloodApply(Sql("UPDATE blood_apply SET inp_no = :inp_no, patient_id = :patient_id, dept_code = :dept_code,"
                + " pat_name = :pat_name, pat_sex = :pat_sex, birth_day = :birth_day, fee_type = :fee_type, pat_source = :pat_source,"
                + " blood_paper = :blood_paper, blood_inuse = :blood_inuse, blood_diagnose = :blood_diagnose, blood_taboo = :blood_taboo,"
                + " blood_history = :blood_history, last_blood_date = :last_blood_date, cyesis = :cyesis, birth_to = :birth_to,"
                + " blood_purpose = :blood_purpose, hematin = :hematin, platelet = :platelet, leucocyte = :leucocyte,"
                + " pat_blood_group = :pat_blood_group, blood_type_rh = :blood_type_rh, blood_sum = :blood_sum, apply_date = :apply_date,"
                + " gather_date = :gather_date, director = :director, physician = :physician, doctor = :doctor, price = :price, hct = :hct,"
                + " alt = :alt, hbsag = :hbsag, hcv = :hcv, hiv = :hiv, md = :md WHERE apply_num = :apply_num"), c));
        }

        /// <summary>
        /// 新的用血申请编号（序列）
        /// </summary>
        public int FetchNewBloodApplyNum(ref string strApplyNum)
        {
            strApplyNum = NextVal("blood_apply_num_seq").ToString();
            return 1;
        }

        private static ISQLQuery BindBloodApply(ISQLQuery q, IHDPatBloodApply c)
        {
            return q.P("apply_num", c.strApplyNum).P("inp_no", c.strInpNo).P("patient_id", c.strPatientID).P("dept_code", c.strDeptCode)
                .P("pat_name", c.strPatName).P("pat_sex", c.strPatSex).P("birth_day", c.dtBirthDay).P("fee_type", c.strFeeType)
                .P("pat_source", c.strPatSource).P("blood_paper", c.strBloodPaper).P("blood_inuse", c.strBloodInuse)
                .P("blood_diagnose", c.strBloodDiagnose).P("blood_taboo", c.strBloodTaboo).P("blood_history", c.nBloodHistory)
                .P("last_blood_date", c.dtLastBloodDate).P("cyesis", c.nCyesis).P("birth_to", c.nBirthTO).P("blood_purpose", c.strBloodPurpose)
                .P("hematin", c.nHematin).P("platelet", c.nPlatelet).P("leucocyte", c.nLeucocyte).P("pat_blood_group", c.strPatBloodGroup)
                .P("blood_type_rh", c.bBloodTypeRH).P("blood_sum", c.dBloodSum).P("apply_date", c.dtApplyDate).P("gather_date", c.dtGatherDate)
                .P("director", c.strDirector).P("physician", c.strPhysician).P("doctor", c.strDoctor).P("price", c.strPrice).P("hct", c.dHCT)
                .P("alt", c.dALT).P("hbsag", c.strHBSAG).P("hcv", c.strHCV).P("hiv", c.strHIV).P("md", c.strMD);
        }

        private static IHDPatBloodApply ReadBloodApply(IDictionary r)
        {
            IHDPatBloodApply c = new IHDPatBloodApply();
            c.strApplyNum = S(r, "apply_num");
            c.strInpNo = S(r, "inp_no");
            c.strPatientID = S(r, "patient_id");
            c.strDeptCode = S(r, "dept_code");
            c.strPatName = S(r, "pat_name");
            c.strPatSex = S(r, "pat_sex");
            c.dtBirthDay = DT(r, "birth_day");
            c.strFeeType = S(r, "fee_type");
            c.strPatSource = S(r, "pat_source");
            c.strBloodPaper = S(r, "blood_paper");
            c.strBloodInuse = S(r, "blood_inuse");
            c.strBloodDiagnose = S(r, "blood_diagnose");
            c.strBloodTaboo = S(r, "blood_taboo");
            c.nBloodHistory = N(r, "blood_history");
            c.dtLastBloodDate = DT(r, "last_blood_date");
            c.nCyesis = N(r, "cyesis");
            c.nBirthTO = N(r, "birth_to");
            c.strBloodPurpose = S(r, "blood_purpose");
            c.nHematin = N(r, "hematin");
            c.nPlatelet = N(r, "platelet");
            c.nLeucocyte = N(r, "leucocyte");
            c.strPatBloodGroup = S(r, "pat_blood_group");
            c.bBloodTypeRH = (bool?)V(r, "blood_type_rh");
            c.dBloodSum = D(r, "blood_sum");
            c.dtApplyDate = DT(r, "apply_date");
            c.dtGatherDate = DT(r, "gather_date");
            c.strDirector = S(r, "director");
            c.strPhysician = S(r, "physician");
            c.strDoctor = S(r, "doctor");
            c.strPrice = S(r, "price");
            c.dHCT = D(r, "hct");
            c.dALT = D(r, "alt");
            c.strHBSAG = S(r, "hbsag");
            c.strHCV = S(r, "hcv");
            c.strHIV = S(r, "hiv");
            c.strMD = S(r, "md");
            return c;
        }
    }
}
