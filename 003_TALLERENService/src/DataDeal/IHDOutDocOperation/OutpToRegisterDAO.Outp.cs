using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;
using DataDeal.IHDDiagTreatAdmin;

namespace DataDeal.IHDOutDocOperation
{
    public partial class OutpToRegisterDAO
    {
        private int ScalarDouble(ISQLQuery q, ref double dValue)
        {
            object o = Scalar(q);
            if (o == null || o is DBNull)
            {
                return 0;
            }
            dValue = Convert.ToDouble(o);
            return 1;
        }

        /// <summary>
        /// 病人的卡状态和卡流水码
        /// </summary>
        public int GetPatCardStatus(string strPatCode, ref string strPatCardStatus, ref string strPatCardRuncode)
        {
            IList<IDictionary> list = Select(Sql("SELECT card_status, rund_code FROM pat_master_index WHERE patient_id = :patient_id").P("patient_id", strPatCode));
            if (list.Count > 0)
            {
                strPatCardStatus = S(list[0], "card_status");
                strPatCardRuncode = S(list[0], "rund_code");
            }
            return list.Count;
        }

        /// <summary>
        /// 病人已收的预交金合计
        /// </summary>
        public int GetOutpPrepayRcpt(string strPatCode, ref double dTotalPayment)
        {
            return ScalarDouble(Sql("SELECT SUM(amount) FROM outp_prepay_rcpt WHERE patient_id = :patient_id").P("patient_id", strPatCode), ref dTotalPayment);
        }

        /// <summary>
        /// 病人当日的门诊记账合计：费用项目按就诊日期和就诊号归到门诊医嘱主记录的病人，没有为 0
        /// </summary>
        public int GetOutpBillCharge(string strPatCode, ref double dTotalCharge)
        {
            return ScalarDouble(Sql("SELECT COALESCE(SUM(b.charges), 0) FROM outp_bill_items b WHERE (b.visit_date, b.visit_no) IN (SELECT visit_date, visit_no"
                + " FROM outp_order_desc WHERE patient_id = :patient_id) AND b.visit_date >= CURRENT_DATE AND b.visit_date < CURRENT_DATE + 1")
                .P("patient_id", strPatCode), ref dTotalCharge);
        }

        /// <summary>
        /// 病人的保险账户
        /// </summary>
        public int GetInsuranceInfoList(string strPatCode, ref IHDInsuranceAccountsList clsInsuranceAccountsList)
        {
            return Fill(clsInsuranceAccountsList, Sql("SELECT * FROM insurance_accounts WHERE patient_id = :patient_id ORDER BY insurance_no")
                .P("patient_id", strPatCode), r =>
            {
                IHDInsuranceAccounts c = new IHDInsuranceAccounts();
                c.InsuranceNo = S(r, "insurance_no");
                c.PatientId = S(r, "patient_id");
                c.Name = S(r, "name");
                c.Sex = S(r, "sex");
                c.InsuranceType = S(r, "insurance_type");
                c.IdentityClass = S(r, "identity_class");
                c.Unit = S(r, "unit");
                c.AccountBalance = D(r, "account_balance") ?? 0;
                c.ExpirationDate = DT(r, "expiration_date") ?? DateTime.MinValue;
                return c;
            });
        }

        /// <summary>
        /// 号别的诊金价格
        /// </summary>
        public int GetIndagationPrice(string strClinicType, ref double dIndagationPrice)
        {
            return ScalarDouble(Sql("SELECT clinic_price FROM clinic_type_dict WHERE clinic_type = :clinic_type").P("clinic_type", strClinicType), ref dIndagationPrice);
        }

        /// <summary>
        /// 费别的普通门诊价格（不分科室的价格）
        /// </summary>
        public int GetOutpatientPrice(string strChargeType, ref double dOutpatientPrice)
        {
            return ScalarDouble(Sql("SELECT price FROM outp_regist_price WHERE charge_type = :charge_type AND dept_code IS NULL")
                .P("charge_type", strChargeType), ref dOutpatientPrice);
        }

        /// <summary>
        /// 特殊科室按费别的门诊价格
        /// </summary>
        public int GetSpecialDepthPrice(string strDeptCode, string strChargeType, ref double dSpecialDepthPrice)
        {
            return ScalarDouble(Sql("SELECT price FROM outp_regist_price WHERE charge_type = :charge_type AND dept_code = :dept_code")
                .P("charge_type", strChargeType).P("dept_code", strDeptCode), ref dSpecialDepthPrice);
        }

        /// <summary>
        /// 本院医改价格：诊金价格和收费价格
        /// </summary>
        public int GetArmyHealthCareReformPrice(string strClinicCode, string strChargeType, ref double dClinicPrice, ref double dChargePrice)
        {
            IList<IDictionary> list = Select(Sql("SELECT clinic_price, charge_price FROM reform_price WHERE clinic_code = :clinic_code AND charge_type = :charge_type")
                .P("clinic_code", strClinicCode).P("charge_type", strChargeType));
            if (list.Count > 0)
            {
                dClinicPrice = D(list[0], "clinic_price") ?? 0;
                dChargePrice = D(list[0], "charge_price") ?? 0;
            }
            return list.Count;
        }

        /// <summary>
        /// 号别的加收标志
        /// </summary>
        public int GetExtraCharge(string strClinicType, ref char chExtraCharge)
        {
            IList<IDictionary> list = Select(Sql("SELECT addfee_flag FROM clinic_type_dict WHERE clinic_type = :clinic_type").P("clinic_type", strClinicType));
            if (list.Count > 0 && C(list[0], "addfee_flag") != null)
            {
                chExtraCharge = C(list[0], "addfee_flag").Value;
            }
            return list.Count;
        }

        /// <summary>
        /// 号别的挂号收费项目
        /// </summary>
        public int GetRegisterInfo(string strClinicType, ref IHDRegisterInfo clsRegisterInfo)
        {
            IList<IDictionary> list = Select(Sql("SELECT * FROM clinic_type_dict WHERE clinic_type = :clinic_type").P("clinic_type", strClinicType));
            if (list.Count > 0)
            {
                IDictionary r = list[0];
                clsRegisterInfo = new IHDRegisterInfo();
                clsRegisterInfo.dPrice = D(r, "price");
                clsRegisterInfo.chRegClass = S(r, "reg_class");
                clsRegisterInfo.chRegRpiClass = S(r, "reg_rcpt_class");
                clsRegisterInfo.strRegCode = S(r, "reg_code");
                clsRegisterInfo.strRegItemName = S(r, "reg_item_name");
                clsRegisterInfo.strClinicSpec = S(r, "reg_spec");
                clsRegisterInfo.strRegUnit = S(r, "reg_unit");
            }
            return list.Count;
        }

        /// <summary>
        /// 病人已有的就诊次数（0 为首诊）
        /// </summary>
        public int IsFirstSeeDoctor(string strPatCode, ref int nCount)
        {
            nCount = Convert.ToInt32(Scalar(Sql("SELECT COUNT(*) FROM clinic_master WHERE patient_id = :patient_id").P("patient_id", strPatCode)));
            return 1;
        }

        /// <summary>
        /// 病人最大的门诊次数（没有为 0）
        /// </summary>
        public int GetMaxOutPatientCode(string strPatCode, ref int nMaxOutPatientCode)
        {
            nMaxOutPatientCode = Convert.ToInt32(Scalar(Sql("SELECT COALESCE(MAX(outp_id), 0) FROM clinic_master WHERE patient_id = :patient_id")
                .P("patient_id", strPatCode)));
            return 1;
        }

        /// <summary>
        /// 医生接诊：按就诊日期和就诊号改接诊医生和就诊状态
        /// </summary>
        public int UpdateClinicMasterState(string strDoctor, IHDClinicMaster clsClinicMaster)
        {
            return Execute(Sql("UPDATE clinic_master SET doctor = :doctor, registeration_status = :status WHERE visit_date = :visit_date AND visit_no = :visit_no")
                .P("doctor", strDoctor).P("status", clsClinicMaster.nRegisterationStatus)
                .P("visit_date", clsClinicMaster.dtVisitDate).P("visit_no", clsClinicMaster.nVisitNO));
        }

        private static IHDTBClinicTypeDict ReadClinicType(IDictionary r)
        {
            IHDTBClinicTypeDict c = new IHDTBClinicTypeDict();
            c.nSerialNO = N(r, "serial_no");
            c.strClinicType = S(r, "clinic_type");
            c.dPrice = D(r, "price");
            c.dClinicPrice = D(r, "clinic_price");
            c.strRegClass = S(r, "reg_class");
            c.strRegRcptClass = S(r, "reg_rcpt_class");
            c.strRegCode = S(r, "reg_code");
            c.strRegItemName = S(r, "reg_item_name");
            c.strRegSpec = S(r, "reg_spec");
            c.strRegUnit = S(r, "reg_unit");
            c.strClinicClass = S(r, "clinic_class");
            c.strClinicRcptClass = S(r, "clinic_rcpt_class");
            c.strClinicCode = S(r, "clinic_code");
            c.strClinicItemName = S(r, "clinic_item_name");
            c.strClinicSpec = S(r, "clinic_spec");
            c.strClinicUnit = S(r, "clinic_unit");
            c.strAddfeeFlag = S(r, "addfee_flag");
            c.strStorageType = S(r, "storage_type");
            return c;
        }

        /// <summary>
        /// 号别的价格信息
        /// </summary>
        public int GetClinicPriceInfo(string strClinicType, ref IHDTBClinicTypeDict clsClinicTypeDict)
        {
            IList<IDictionary> list = Select(Sql("SELECT * FROM clinic_type_dict WHERE clinic_type = :clinic_type").P("clinic_type", strClinicType));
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
            StringBuilder sb = new StringBuilder("SELECT m.*, p.name_phonetic AS pat_name_phonetic, p.birth_place, p.date_of_birth, p.mailing_address, p.zip_code,"
                + " p.phone_number_home, p.inp_no FROM clinic_master m JOIN pat_master_index p ON p.patient_id = m.patient_id WHERE 1 = 1");
            if (clsClinicMaster != null && clsClinicMaster.dtVisitDate != null) sb.Append(" AND m.visit_date = :visit_date");
            if (clsClinicMaster != null && clsClinicMaster.nVisitNO != null) sb.Append(" AND m.visit_no = :visit_no");
            if (clsClinicMaster != null && clsClinicMaster.strPatientID != null) sb.Append(" AND m.patient_id = :patient_id");
            if (clsPatMasterIndex != null && clsPatMasterIndex.strPatientID != null) sb.Append(" AND p.patient_id = :pmi_patient_id");
            ISQLQuery q = Sql(sb.Append(" ORDER BY m.visit_date DESC, m.visit_no DESC").ToString());
            if (clsClinicMaster != null && clsClinicMaster.dtVisitDate != null) q.P("visit_date", clsClinicMaster.dtVisitDate);
            if (clsClinicMaster != null && clsClinicMaster.nVisitNO != null) q.P("visit_no", clsClinicMaster.nVisitNO);
            if (clsClinicMaster != null && clsClinicMaster.strPatientID != null) q.P("patient_id", clsClinicMaster.strPatientID);
            if (clsPatMasterIndex != null && clsPatMasterIndex.strPatientID != null) q.P("pmi_patient_id", clsPatMasterIndex.strPatientID);
            IList<IDictionary> list = Select(q);
            if (list.Count > 0)
            {
                IDictionary r = list[0];
                IHDPatAndClinicMaster c = new IHDPatAndClinicMaster();
                c.strPatientID = S(r, "patient_id");
                c.strName = S(r, "name");
                c.strSex = S(r, "sex");
                c.nAge = N(r, "age");
                c.strIdentity = S(r, "identity");
                c.strUnitInContract = S(r, "unit_in_contract");
                c.strBitrhPlace = S(r, "birth_place");
                c.strPatNamePhonetic = S(r, "pat_name_phonetic");
                c.dtVisitDate = DT(r, "visit_date");
                c.dtDateOfBirth = DT(r, "date_of_birth");
                c.strMailingAddress = S(r, "mailing_address");
                c.strZipCode = S(r, "zip_code");
                c.strPhoneNumberHome = S(r, "phone_number_home");
                c.strClinicNamePhonetic = S(r, "name_phonetic");
                c.strChargeType = S(r, "charge_type");
                c.strInpuNO = S(r, "inp_no");
                clsPatAndClinicMaster = c;
            }
            return list.Count;
        }

        /// <summary>
        /// 科室的就诊记录，按就诊日期和就诊号
        /// </summary>
        public int GetClinicMasterInfoList(string strDeptCode, ref IHDClinicMasterList clsClinicMasterList)
        {
            return Fill(clsClinicMasterList, Sql("SELECT * FROM clinic_master WHERE visit_dept = :visit_dept ORDER BY visit_date, visit_no")
                .P("visit_dept", strDeptCode), ClinicMasterDAO.ReadClinicMaster);
        }

        /// <summary>
        /// 号别字典，按序号
        /// </summary>
        public int GetClinicTypeDict(ref IHDTBClinicTypeDictList clsIHDTBClinicTypeDictList)
        {
            return Fill(clsIHDTBClinicTypeDictList, Sql("SELECT * FROM clinic_type_dict ORDER BY serial_no, clinic_type"), ReadClinicType);
        }
    }
}
