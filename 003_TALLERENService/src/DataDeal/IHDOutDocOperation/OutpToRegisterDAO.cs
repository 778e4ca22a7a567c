/*
 * Runs the SQL behind outpatient registration and reception on the NHibernate session given to
 * DAOBase. Each public method builds a parameterised query with Sql and SetParam, runs it through
 * Select, Scalar, Fill or Execute, and maps columns with the ReadString, ReadDouble, ReadInt,
 * ReadChar and ReadDateTime helpers. Row lookups copy the first row into ref parameters and return
 * the row count, leaving the refs untouched when nothing matches; double-valued lookups go through
 * ScalarDouble, which returns 1 or 0. Clinic-type rows are mapped once in ReadClinicType, shared
 * by the single and the full dictionary lookups.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using DataDeal.IHDDiagTreatAdmin;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOutDocOperation
{
    /// <summary>
    /// OutpToRegisterDAO：数据访问
    /// </summary>
    public class OutpToRegisterDAO : DAOBase
    {
        public OutpToRegisterDAO(ISession session) : base(session) { }

        /// <summary>
        /// Reads one value as a double and reports whether there was one: a null object or DBNull
        /// gives 0 and leaves dValue as the caller passed it, anything else is converted and gives
        /// 1. For example, a clinic type whose clinic_price is NULL returns 0 with the caller's
        /// price unchanged, while 12.5 sets dValue to 12.5 and returns 1.
        /// </summary>
        private int ScalarDouble(ISQLQuery clsQuery, ref double dValue)
        {
            object objValue = Scalar(clsQuery);
            if (objValue == null || objValue is DBNull)
            {
                return 0;
            }
            dValue = Convert.ToDouble(objValue);
            return 1;
        }

        /// <summary>
        /// 病人的卡状态和卡流水码
        /// </summary>
        public int GetPatCardStatus(string strPatCode, ref string strPatCardStatus, ref string strPatCardRuncode)
        {
            // Only the first row is used if several share the patient ID; with none, both refs
            // stay as passed and 0 is returned.
            IList<IDictionary> list = Select(Sql("SELECT card_status, rund_code FROM pat_master_index WHERE patient_id = :patient_id").SetParam("patient_id", strPatCode));
            if (list.Count > 0)
            {
                strPatCardStatus = ReadString(list[0], "card_status");
                strPatCardRuncode = ReadString(list[0], "rund_code");
            }
            return list.Count;
        }

        /// <summary>
        /// 病人已收的预交金合计，没有为 0
        /// </summary>
        public int GetOutpPrepayRcpt(string strPatCode, ref double dTotalPayment)
        {
            // COALESCE turns the sum over no receipts into 0 instead of NULL, so a patient without
            // prepayments gets a total of 0 rather than the not-found path of ScalarDouble.
            return ScalarDouble(Sql("SELECT COALESCE(SUM(amount), 0) FROM outp_prepay_rcpt WHERE patient_id = :patient_id").SetParam("patient_id", strPatCode), ref dTotalPayment);
        }

        /// <summary>
        /// 病人当日的门诊记账合计：费用项目按就诊日期和就诊号归到门诊医嘱主记录的病人，没有为 0
        /// </summary>
        public int GetOutpBillCharge(string strPatCode, ref double dTotalCharge)
        {
            // A bill item counts when its visit date and number match one of the patient's visits
            // in outp_order_desc and its visit_date is at least CURRENT_DATE and below
            // CURRENT_DATE + 1, both evaluated by the database; COALESCE again gives 0 when
            // nothing matches.
            return ScalarDouble(Sql("SELECT COALESCE(SUM(b.charges), 0) FROM outp_bill_items b WHERE (b.visit_date, b.visit_no) IN (SELECT visit_date, visit_no"
                + " FROM outp_order_desc WHERE patient_id = :patient_id) AND b.visit_date >= CURRENT_DATE AND b.visit_date < CURRENT_DATE + 1")
                .SetParam("patient_id", strPatCode), ref dTotalCharge);
        }

        /// <summary>
        /// 病人的保险账户
        /// </summary>
        public int GetInsuranceInfoList(string strPatCode, ref IHDInsuranceAccountsList clsInsuranceAccountsList)
        {
            // Fill receives the caller's list, the query and a row mapper; rows arrive ordered by
            // insurance_no.
            return Fill(clsInsuranceAccountsList, Sql("SELECT * FROM insurance_accounts WHERE patient_id = :patient_id ORDER BY insurance_no")
                .SetParam("patient_id", strPatCode), clsRow =>
            {
                IHDInsuranceAccounts clsInsuranceAccounts = new IHDInsuranceAccounts();
                clsInsuranceAccounts.InsuranceNo = ReadString(clsRow, "insurance_no");
                clsInsuranceAccounts.PatientId = ReadString(clsRow, "patient_id");
                clsInsuranceAccounts.Name = ReadString(clsRow, "name");
                clsInsuranceAccounts.Sex = ReadString(clsRow, "sex");
                clsInsuranceAccounts.InsuranceType = ReadString(clsRow, "insurance_type");
                clsInsuranceAccounts.IdentityClass = ReadString(clsRow, "identity_class");
                clsInsuranceAccounts.Unit = ReadString(clsRow, "unit");
                // A NULL balance becomes 0 and a NULL expiration date becomes DateTime.MinValue,
                // so these fields alone cannot tell a missing value from a real zero balance.
                clsInsuranceAccounts.AccountBalance = ReadDouble(clsRow, "account_balance") ?? 0;
                clsInsuranceAccounts.ExpirationDate = ReadDateTime(clsRow, "expiration_date") ?? DateTime.MinValue;
                return clsInsuranceAccounts;
            });
        }

        /// <summary>
        /// 号别的诊金价格
        /// </summary>
        public int GetIndagationPrice(string strClinicType, ref double dIndagationPrice)
        {
            // A clinic type with no row or a NULL clinic_price returns 0 and leaves
            // dIndagationPrice unchanged.
            return ScalarDouble(Sql("SELECT clinic_price FROM clinic_type_dict WHERE clinic_type = :clinic_type").SetParam("clinic_type", strClinicType), ref dIndagationPrice);
        }

        /// <summary>
        /// 费别的普通门诊价格（不分科室的价格）
        /// </summary>
        public int GetOutpatientPrice(string strChargeType, ref double dOutpatientPrice)
        {
            // The general price is the charge type's row whose dept_code is NULL;
            // GetSpecialDepthPrice reads the same table by department, so one charge type can have
            // both kinds of row.
            return ScalarDouble(Sql("SELECT price FROM outp_regist_price WHERE charge_type = :charge_type AND dept_code IS NULL")
                .SetParam("charge_type", strChargeType), ref dOutpatientPrice);
        }

        /// <summary>
        /// 特殊科室按费别的门诊价格
        /// </summary>
        public int GetSpecialDepthPrice(string strDeptCode, string strChargeType, ref double dSpecialDepthPrice)
        {
            // A department without its own row for the charge type returns 0 here; the general
            // price needs a separate call to GetOutpatientPrice.
            return ScalarDouble(Sql("SELECT price FROM outp_regist_price WHERE charge_type = :charge_type AND dept_code = :dept_code")
                .SetParam("charge_type", strChargeType).SetParam("dept_code", strDeptCode), ref dSpecialDepthPrice);
        }

        /// <summary>
        /// 本院医改价格：诊金价格和收费价格
        /// </summary>
        public int GetArmyHealthCareReformPrice(string strClinicCode, string strChargeType, ref double dClinicPrice, ref double dChargePrice)
        {
            IList<IDictionary> list = Select(Sql("SELECT clinic_price, charge_price FROM reform_price WHERE clinic_code = :clinic_code AND charge_type = :charge_type")
                .SetParam("clinic_code", strClinicCode).SetParam("charge_type", strChargeType));
            if (list.Count > 0)
            {
                // Missing prices become 0, so a matching row with a NULL charge_price still
                // returns the row count with dChargePrice set to 0.
                dClinicPrice = ReadDouble(list[0], "clinic_price") ?? 0;
                dChargePrice = ReadDouble(list[0], "charge_price") ?? 0;
            }
            return list.Count;
        }

        /// <summary>
        /// 号别的加收标志
        /// </summary>
        public int GetExtraCharge(string strClinicType, ref char chExtraCharge)
        {
            IList<IDictionary> list = Select(Sql("SELECT addfee_flag FROM clinic_type_dict WHERE clinic_type = :clinic_type").SetParam("clinic_type", strClinicType));
            // The flag is copied only when the row exists and addfee_flag is not NULL, yet the
            // return is the row count, so a row with a NULL flag returns 1 while chExtraCharge
            // keeps the caller's value.
            if (list.Count > 0 && ReadChar(list[0], "addfee_flag") != null)
            {
                chExtraCharge = ReadChar(list[0], "addfee_flag").Value;
            }
            return list.Count;
        }

        /// <summary>
        /// 号别的挂号收费项目
        /// </summary>
        public int GetRegisterInfo(string strClinicType, ref IHDRegisterInfo clsRegisterInfo)
        {
            // With no match clsRegisterInfo keeps what the caller passed, possibly null; a match
            // replaces it with a new object built from the first row.
            IList<IDictionary> list = Select(Sql("SELECT * FROM clinic_type_dict WHERE clinic_type = :clinic_type").SetParam("clinic_type", strClinicType));
            if (list.Count > 0)
            {
                IDictionary clsRow = list[0];
                clsRegisterInfo = new IHDRegisterInfo();
                // The price keeps the nullable value ReadDouble returns, without the zero fallback
                // used elsewhere, so dPrice can be null.
                clsRegisterInfo.dPrice = ReadDouble(clsRow, "price");
                clsRegisterInfo.chRegClass = ReadString(clsRow, "reg_class");
                clsRegisterInfo.chRegRpiClass = ReadString(clsRow, "reg_rcpt_class");
                clsRegisterInfo.strRegCode = ReadString(clsRow, "reg_code");
                clsRegisterInfo.strRegItemName = ReadString(clsRow, "reg_item_name");
                clsRegisterInfo.strClinicSpec = ReadString(clsRow, "reg_spec");
                clsRegisterInfo.strRegUnit = ReadString(clsRow, "reg_unit");
            }
            return list.Count;
        }

        /// <summary>
        /// 病人已有的就诊次数（0 为首诊）
        /// </summary>
        public int IsFirstSeeDoctor(string strPatCode, ref int nCount)
        {
            // Always returns 1; the answer is nCount, where 0 means the patient has no
            // clinic_master rows yet.
            nCount = Convert.ToInt32(Scalar(Sql("SELECT COUNT(*) FROM clinic_master WHERE patient_id = :patient_id").SetParam("patient_id", strPatCode)));
            return 1;
        }

        /// <summary>
        /// 病人最大的门诊次数（没有为 0）
        /// </summary>
        public int GetMaxOutPatientCode(string strPatCode, ref int nMaxOutPatientCode)
        {
            // COALESCE makes a patient without visits give 0 instead of NULL, and the method
            // returns 1 in every case.
            nMaxOutPatientCode = Convert.ToInt32(Scalar(Sql("SELECT COALESCE(MAX(outp_id), 0) FROM clinic_master WHERE patient_id = :patient_id")
                .SetParam("patient_id", strPatCode)));
            return 1;
        }

        /// <summary>
        /// 医生接诊：按就诊日期和就诊号改接诊医生和就诊状态
        /// </summary>
        public int UpdateClinicMasterState(string strDoctor, IHDClinicMaster clsClinicMaster)
        {
            // The visit is matched on visit date and visit number together, and the doctor and
            // registration status are written in one statement; the result of Execute is returned.
            return Execute(Sql("UPDATE clinic_master SET doctor = :doctor, registeration_status = :status WHERE visit_date = :visit_date AND visit_no = :visit_no")
                .SetParam("doctor", strDoctor).SetParam("status", clsClinicMaster.nRegisterationStatus)
                .SetParam("visit_date", clsClinicMaster.dtVisitDate).SetParam("visit_no", clsClinicMaster.nVisitNO));
        }

        /// <summary>
        /// Maps one clinic_type_dict row for both GetClinicPriceInfo and GetClinicTypeDict, so they
        /// fill the same fields the same way; NULL columns get no fallback here.
        /// </summary>
        private static IHDTBClinicTypeDict ReadClinicType(IDictionary clsRow)
        {
            IHDTBClinicTypeDict clsTBClinicTypeDict = new IHDTBClinicTypeDict();
            clsTBClinicTypeDict.nSerialNO = ReadInt(clsRow, "serial_no");
            clsTBClinicTypeDict.strClinicType = ReadString(clsRow, "clinic_type");
            clsTBClinicTypeDict.dPrice = ReadDouble(clsRow, "price");
            clsTBClinicTypeDict.dClinicPrice = ReadDouble(clsRow, "clinic_price");
            clsTBClinicTypeDict.strRegClass = ReadString(clsRow, "reg_class");
            clsTBClinicTypeDict.strRegRcptClass = ReadString(clsRow, "reg_rcpt_class");
            clsTBClinicTypeDict.strRegCode = ReadString(clsRow, "reg_code");
            clsTBClinicTypeDict.strRegItemName = ReadString(clsRow, "reg_item_name");
            clsTBClinicTypeDict.strRegSpec = ReadString(clsRow, "reg_spec");
            clsTBClinicTypeDict.strRegUnit = ReadString(clsRow, "reg_unit");
            clsTBClinicTypeDict.strClinicClass = ReadString(clsRow, "clinic_class");
            clsTBClinicTypeDict.strClinicRcptClass = ReadString(clsRow, "clinic_rcpt_class");
            clsTBClinicTypeDict.strClinicCode = ReadString(clsRow, "clinic_code");
            clsTBClinicTypeDict.strClinicItemName = ReadString(clsRow, "clinic_item_name");
            clsTBClinicTypeDict.strClinicSpec = ReadString(clsRow, "clinic_spec");
            clsTBClinicTypeDict.strClinicUnit = ReadString(clsRow, "clinic_unit");
            clsTBClinicTypeDict.strAddfeeFlag = ReadString(clsRow, "addfee_flag");
            clsTBClinicTypeDict.strStorageType = ReadString(clsRow, "storage_type");
            return clsTBClinicTypeDict;
        }

        /// <summary>
        /// 号别的价格信息
        /// </summary>
        public int GetClinicPriceInfo(string strClinicType, ref IHDTBClinicTypeDict clsClinicTypeDict)
        {
            // Same row lookup as GetRegisterInfo, mapped into the fuller clinic type record; with
            // no match the ref is left as passed.
            IList<IDictionary> list = Select(Sql("SELECT * FROM clinic_type_dict WHERE clinic_type = :clinic_type").SetParam("clinic_type", strClinicType));
            if (list.Count > 0)
            {
                clsClinicTypeDict = ReadClinicType(list[0]);
            }
            return list.Count;
        }

        /// <summary>
        /// 就诊记录与病人主索引合起来的病人信息；条件取两者给了值的就诊日期、就诊号、病人ID
        /// </summary>
        public int GetClinicMasterState(IHDClinicMaster clsClinicMaster, IHDPatMasterIndex clsPatMasterIndex, ref IHDPatAndClinicMaster clsPatAndClinicMaster)
        {
            // p.name_phonetic is aliased so it does not clash with the clinic record's own
            // name_phonetic, read below into strClinicNamePhonetic; WHERE 1 = 1 lets each optional
            // condition be appended with AND.
            StringBuilder sb = new StringBuilder("SELECT m.*, p.name_phonetic AS pat_name_phonetic, p.birth_place, p.date_of_birth, p.mailing_address, p.zip_code,"
                + " p.phone_number_home, p.inp_no FROM clinic_master m JOIN pat_master_index p ON p.patient_id = m.patient_id WHERE 1 = 1");
            // Each condition appended here has a SetParam block below guarded by the same test;
            // changing one without the other leaves a named parameter unbound or binds a name the
            // SQL lacks.
            if (clsClinicMaster != null && clsClinicMaster.dtVisitDate != null)
            {
                sb.Append(" AND m.visit_date = :visit_date");
            }
            if (clsClinicMaster != null && clsClinicMaster.nVisitNO != null)
            {
                sb.Append(" AND m.visit_no = :visit_no");
            }
            if (clsClinicMaster != null && clsClinicMaster.strPatientID != null)
            {
                sb.Append(" AND m.patient_id = :patient_id");
            }
            if (clsPatMasterIndex != null && clsPatMasterIndex.strPatientID != null)
            {
                // Through the join this filters the same patient on the index table under its own
                // parameter name, so it also works when only clsPatMasterIndex carries a patient
                // ID.
                sb.Append(" AND p.patient_id = :pmi_patient_id");
            }
            // Newest visit first, so the single row mapped below is the latest match; with only a
            // patient ID given, that is the patient's most recent visit.
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY m.visit_date DESC, m.visit_no DESC").ToString());
            if (clsClinicMaster != null && clsClinicMaster.dtVisitDate != null)
            {
                clsQuery.SetParam("visit_date", clsClinicMaster.dtVisitDate);
            }
            if (clsClinicMaster != null && clsClinicMaster.nVisitNO != null)
            {
                clsQuery.SetParam("visit_no", clsClinicMaster.nVisitNO);
            }
            if (clsClinicMaster != null && clsClinicMaster.strPatientID != null)
            {
                clsQuery.SetParam("patient_id", clsClinicMaster.strPatientID);
            }
            if (clsPatMasterIndex != null && clsPatMasterIndex.strPatientID != null)
            {
                clsQuery.SetParam("pmi_patient_id", clsPatMasterIndex.strPatientID);
            }
            IList<IDictionary> list = Select(clsQuery);
            if (list.Count > 0)
            {
                IDictionary clsRow = list[0];
                IHDPatAndClinicMaster clsPatAndClinic = new IHDPatAndClinicMaster();
                clsPatAndClinic.strPatientID = ReadString(clsRow, "patient_id");
                clsPatAndClinic.strName = ReadString(clsRow, "name");
                clsPatAndClinic.strSex = ReadString(clsRow, "sex");
                clsPatAndClinic.nAge = ReadInt(clsRow, "age");
                clsPatAndClinic.strIdentity = ReadString(clsRow, "identity");
                clsPatAndClinic.strUnitInContract = ReadString(clsRow, "unit_in_contract");
                clsPatAndClinic.strBitrhPlace = ReadString(clsRow, "birth_place");
                clsPatAndClinic.strPatNamePhonetic = ReadString(clsRow, "pat_name_phonetic");
                clsPatAndClinic.dtVisitDate = ReadDateTime(clsRow, "visit_date");
                clsPatAndClinic.dtDateOfBirth = ReadDateTime(clsRow, "date_of_birth");
                clsPatAndClinic.strMailingAddress = ReadString(clsRow, "mailing_address");
                clsPatAndClinic.strZipCode = ReadString(clsRow, "zip_code");
                clsPatAndClinic.strPhoneNumberHome = ReadString(clsRow, "phone_number_home");
                clsPatAndClinic.strClinicNamePhonetic = ReadString(clsRow, "name_phonetic");
                clsPatAndClinic.strChargeType = ReadString(clsRow, "charge_type");
                clsPatAndClinic.strInpuNO = ReadString(clsRow, "inp_no");
                // The ref is assigned only after the whole object is built and only when a row
                // matched.
                clsPatAndClinicMaster = clsPatAndClinic;
            }
            return list.Count;
        }

        /// <summary>
        /// 科室的就诊记录，按就诊日期和就诊号
        /// </summary>
        public int GetClinicMasterInfoList(string strDeptCode, ref IHDClinicMasterList clsClinicMasterList)
        {
            // Rows are mapped by ReadClinicMaster of the IHDDiagTreatAdmin ClinicMasterDAO and
            // arrive ordered by visit date, then visit number.
            return Fill(clsClinicMasterList, Sql("SELECT * FROM clinic_master WHERE visit_dept = :visit_dept ORDER BY visit_date, visit_no")
                .SetParam("visit_dept", strDeptCode), ClinicMasterDAO.ReadClinicMaster);
        }

        /// <summary>
        /// 号别字典，按序号
        /// </summary>
        public int GetClinicTypeDict(ref IHDTBClinicTypeDictList clsIHDTBClinicTypeDictList)
        {
            // The whole dictionary is returned, ordered by serial_no with clinic_type breaking
            // ties.
            return Fill(clsIHDTBClinicTypeDictList, Sql("SELECT * FROM clinic_type_dict ORDER BY serial_no, clinic_type"), ReadClinicType);
        }
    }
}
