using System.Collections;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDPatInfo
{
    public partial class PatMasterIndexDAO
    {
        /// <summary>
        /// 病人主索引行
        /// </summary>
        internal static IHDPatBasicInfo ReadPatBasicInfo(IDictionary r)
        {
            IHDPatBasicInfo c = new IHDPatBasicInfo();
            c.strPatientID = S(r, "patient_id");
            c.strName = S(r, "name");
            c.strSex = S(r, "sex");
            c.dtDateOfBirth = DT(r, "date_of_birth");
            c.strIdentity = S(r, "identity");
            c.strMailingAddress = S(r, "mailing_address");
            c.strZipCode = S(r, "zip_code");
            c.strInpNo = S(r, "inp_no");
            c.strNamePhonetic = S(r, "name_phonetic");
            c.strBirthPlace = S(r, "birth_place");
            c.strChargeType = S(r, "charge_type");
            c.strNextOfKin = S(r, "next_of_kin");
            c.strNextOfKinPhone = S(r, "next_of_kin_phone");
            c.strNation = S(r, "nation");
            c.strNextOfKinZipCode = S(r, "next_of_kin_zip_code");
            c.strIDNO = S(r, "id_no");
            c.strPhoneNumberBusiness = S(r, "phone_number_business");
            c.strPhoneNumberHome = S(r, "phone_number_home");
            c.strNextOfKinAddr = S(r, "next_of_kin_addr");
            c.strRelationship = S(r, "relationship");
            c.strCityzenShip = S(r, "citizenship");
            c.strUnitInContr = S(r, "unit_in_contract");
            c.eSecretLevel = E<IHDEnumSecretLevel>(r, "secret_level");
            return c;
        }

        /// <summary>
        /// 按住院号、病人ID、姓名、性别、出生日期范围查病人基本信息
        /// </summary>
        public int GetPatBasicInfo(IHDPatBasicQry q, ref IHDPatBasicInfoList clsListPatBasicInfo)
        {
            StringBuilder sb = new StringBuilder("SELECT * FROM pat_master_index WHERE 1 = 1");
            if (q.strInpNo != null) sb.Append(" AND inp_no = :inp_no");
            if (q.strPatientId != null) sb.Append(" AND patient_id = :patient_id");
            if (q.strName != null) sb.Append(" AND name = :name");
            if (q.strListSex != null && q.strListSex.Count > 0) sb.Append(" AND sex IN (:sexes)");
            if (q.dtDateofBirthFrom != null) sb.Append(" AND date_of_birth >= :birth_from");
            if (q.dtDateofBirthTo != null) sb.Append(" AND date_of_birth <= :birth_to");
            ISQLQuery s = Sql(sb.Append(" ORDER BY patient_id").ToString());
            if (q.strInpNo != null) s.P("inp_no", q.strInpNo);
            if (q.strPatientId != null) s.P("patient_id", q.strPatientId);
            if (q.strName != null) s.P("name", q.strName);
            if (q.strListSex != null && q.strListSex.Count > 0) s.SetParameterList("sexes", q.strListSex);
            if (q.dtDateofBirthFrom != null) s.P("birth_from", q.dtDateofBirthFrom);
            if (q.dtDateofBirthTo != null) s.P("birth_to", q.dtDateofBirthTo);
            return Fill(clsListPatBasicInfo, s, r => ReadPatBasicInfo(r));
        }

        /// <summary>
        /// 病人的合同单位
        /// </summary>
        public int GetPatUnitInContractInfo(string strPatientID, ref string strUnitInContract)
        {
            IList list = Sql("SELECT unit_in_contract FROM pat_master_index WHERE patient_id = :patient_id").P("patient_id", strPatientID).List();
            if (list.Count > 0)
            {
                strUnitInContract = (string)list[0];
            }
            return list.Count;
        }

        /// <summary>
        /// 在院病人基本信息（在院记录与主索引），年龄按出生日期算到今天
        /// </summary>
        public int GetInPatBasicInfo(IHDInPatQry q, ref IHDInPatBasicInfo c)
        {
            StringBuilder sb = new StringBuilder("SELECT h.*, m.name, m.sex, m.inp_no, m.charge_type, m.name_phonetic, m.birth_place, m.date_of_birth,"
                + " m.next_of_kin, m.next_of_kin_phone, m.identity, m.mailing_address, m.zip_code, m.phone_number_home,"
                + " CAST(date_part('year', age(m.date_of_birth)) AS integer) AS age, d.dept_name"
                + " FROM pats_in_hospital h JOIN pat_master_index m ON m.patient_id = h.patient_id"
                + " LEFT JOIN dept_dict d ON d.dept_code = h.dept_code WHERE 1 = 1");
            if (q.strPatientID != null) sb.Append(" AND h.patient_id = :patient_id");
            if (q.strWardCode != null) sb.Append(" AND h.ward_code = :ward_code");
            if (q.nBedNo != null) sb.Append(" AND h.bed_no = :bed_no");
            ISQLQuery s = Sql(sb.ToString());
            if (q.strPatientID != null) s.P("patient_id", q.strPatientID);
            if (q.strWardCode != null) s.P("ward_code", q.strWardCode);
            if (q.nBedNo != null) s.P("bed_no", q.nBedNo);
            IList list = Select(s) as IList;
            if (list.Count == 0)
            {
                return 0;
            }
            c = ReadInPatBasicInfo((IDictionary)list[0]);
            return list.Count;
        }
    }
}
