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
        internal static IHDPatBasicInfo ReadPatBasicInfo(IDictionary clsRow)
        {
            IHDPatBasicInfo clsPatBasicInfo = new IHDPatBasicInfo();
            clsPatBasicInfo.strPatientID = ReadString(clsRow, "patient_id");
            clsPatBasicInfo.strName = ReadString(clsRow, "name");
            clsPatBasicInfo.strSex = ReadString(clsRow, "sex");
            clsPatBasicInfo.dtDateOfBirth = ReadDateTime(clsRow, "date_of_birth");
            clsPatBasicInfo.strIdentity = ReadString(clsRow, "identity");
            clsPatBasicInfo.strMailingAddress = ReadString(clsRow, "mailing_address");
            clsPatBasicInfo.strZipCode = ReadString(clsRow, "zip_code");
            clsPatBasicInfo.strInpNo = ReadString(clsRow, "inp_no");
            clsPatBasicInfo.strNamePhonetic = ReadString(clsRow, "name_phonetic");
            clsPatBasicInfo.strBirthPlace = ReadString(clsRow, "birth_place");
            clsPatBasicInfo.strChargeType = ReadString(clsRow, "charge_type");
            clsPatBasicInfo.strNextOfKin = ReadString(clsRow, "next_of_kin");
            clsPatBasicInfo.strNextOfKinPhone = ReadString(clsRow, "next_of_kin_phone");
            clsPatBasicInfo.strNation = ReadString(clsRow, "nation");
            clsPatBasicInfo.strNextOfKinZipCode = ReadString(clsRow, "next_of_kin_zip_code");
            clsPatBasicInfo.strIDNO = ReadString(clsRow, "id_no");
            clsPatBasicInfo.strPhoneNumberBusiness = ReadString(clsRow, "phone_number_business");
            clsPatBasicInfo.strPhoneNumberHome = ReadString(clsRow, "phone_number_home");
            clsPatBasicInfo.strNextOfKinAddr = ReadString(clsRow, "next_of_kin_addr");
            clsPatBasicInfo.strRelationship = ReadString(clsRow, "relationship");
            clsPatBasicInfo.strCityzenShip = ReadString(clsRow, "citizenship");
            clsPatBasicInfo.strUnitInContr = ReadString(clsRow, "unit_in_contract");
            clsPatBasicInfo.eSecretLevel = ReadEnum<IHDEnumSecretLevel>(clsRow, "secret_level");
            return clsPatBasicInfo;
        }

        /// <summary>
        /// 按住院号、病人ID、姓名、性别、出生日期范围查病人基本信息
        /// </summary>
        public int GetPatBasicInfo(IHDPatBasicQry clsPatBasicQry, ref IHDPatBasicInfoList clsListPatBasicInfo)
        {
            StringBuilder sb = new StringBuilder("SELECT * FROM pat_master_index WHERE 1 = 1");
            if (clsPatBasicQry.strInpNo != null)
            {
                sb.Append(" AND inp_no = :inp_no");
            }
            if (clsPatBasicQry.strPatientId != null)
            {
                sb.Append(" AND patient_id = :patient_id");
            }
            if (clsPatBasicQry.strName != null)
            {
                sb.Append(" AND name = :name");
            }
            if (clsPatBasicQry.strListSex != null && clsPatBasicQry.strListSex.Count > 0)
            {
                sb.Append(" AND sex IN (:sexes)");
            }
            if (clsPatBasicQry.dtDateofBirthFrom != null)
            {
                sb.Append(" AND date_of_birth >= :birth_from");
            }
            if (clsPatBasicQry.dtDateofBirthTo != null)
            {
                sb.Append(" AND date_of_birth <= :birth_to");
            }
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY patient_id").ToString());
            if (clsPatBasicQry.strInpNo != null)
            {
                clsQuery.SetParam("inp_no", clsPatBasicQry.strInpNo);
            }
            if (clsPatBasicQry.strPatientId != null)
            {
                clsQuery.SetParam("patient_id", clsPatBasicQry.strPatientId);
            }
            if (clsPatBasicQry.strName != null)
            {
                clsQuery.SetParam("name", clsPatBasicQry.strName);
            }
            if (clsPatBasicQry.strListSex != null && clsPatBasicQry.strListSex.Count > 0)
            {
                clsQuery.SetParameterList("sexes", clsPatBasicQry.strListSex);
            }
            if (clsPatBasicQry.dtDateofBirthFrom != null)
            {
                clsQuery.SetParam("birth_from", clsPatBasicQry.dtDateofBirthFrom);
            }
            if (clsPatBasicQry.dtDateofBirthTo != null)
            {
                clsQuery.SetParam("birth_to", clsPatBasicQry.dtDateofBirthTo);
            }
            return Fill(clsListPatBasicInfo, clsQuery, clsRow => ReadPatBasicInfo(clsRow));
        }

        /// <summary>
        /// 病人的合同单位
        /// </summary>
        public int GetPatUnitInContractInfo(string strPatientID, ref string strUnitInContract)
        {
            IList list = Sql("SELECT unit_in_contract FROM pat_master_index WHERE patient_id = :patient_id").SetParam("patient_id", strPatientID).List();
            if (list.Count > 0)
            {
                strUnitInContract = (string)list[0];
            }
            return list.Count;
        }

        /// <summary>
        /// 在院病人基本信息（在院记录与主索引），年龄按出生日期算到今天
        /// </summary>
        public int GetInPatBasicInfo(IHDInPatQry clsInPatQry, ref IHDInPatBasicInfo clsInPatBasicInfo)
        {
            StringBuilder sb = new StringBuilder("SELECT h.*, m.name, m.sex, m.inp_no, m.charge_type, m.name_phonetic, m.birth_place, m.date_of_birth,"
                + " m.next_of_kin, m.next_of_kin_phone, m.identity, m.mailing_address, m.zip_code, m.phone_number_home,"
                + " CAST(date_part('year', age(m.date_of_birth)) AS integer) AS age, d.dept_name"
                + " FROM pats_in_hospital h JOIN pat_master_index m ON m.patient_id = h.patient_id"
                + " LEFT JOIN dept_dict d ON d.dept_code = h.dept_code WHERE 1 = 1");
            if (clsInPatQry.strPatientID != null)
            {
                sb.Append(" AND h.patient_id = :patient_id");
            }
            if (clsInPatQry.strWardCode != null)
            {
                sb.Append(" AND h.ward_code = :ward_code");
            }
            if (clsInPatQry.nBedNo != null)
            {
                sb.Append(" AND h.bed_no = :bed_no");
            }
            ISQLQuery clsQuery = Sql(sb.ToString());
            if (clsInPatQry.strPatientID != null)
            {
                clsQuery.SetParam("patient_id", clsInPatQry.strPatientID);
            }
            if (clsInPatQry.strWardCode != null)
            {
                clsQuery.SetParam("ward_code", clsInPatQry.strWardCode);
            }
            if (clsInPatQry.nBedNo != null)
            {
                clsQuery.SetParam("bed_no", clsInPatQry.nBedNo);
            }
            IList list = Select(clsQuery) as IList;
            if (list.Count == 0)
            {
                return 0;
            }
            clsInPatBasicInfo = ReadInPatBasicInfo((IDictionary)list[0]);
            return list.Count;
        }
    }
}
