using System.Collections;
using TALLEREN.DataModel;

namespace DataDeal.IHDPatInfo
{
    public partial class InsuranceAccountsDAO
    {
        /// <summary>
        /// 病人的医保号（最近建立的账户）
        /// </summary>
        public int GetInsuranceNo(string strPatientID, ref string strInsuranceNo)
        {
            IList list = Sql("SELECT insurance_no FROM insurance_accounts WHERE patient_id = :patient_id ORDER BY create_date DESC NULLS LAST LIMIT 1")
                .P("patient_id", strPatientID).List();
            if (list.Count > 0)
            {
                strInsuranceNo = (string)list[0];
            }
            return list.Count;
        }

        /// <summary>
        /// 病人的医保账户
        /// </summary>
        public int GetInsuranceAccount(string strPatientID, ref InsuranceAccountList clsList)
        {
            return Fill(clsList, Sql("SELECT * FROM insurance_accounts WHERE patient_id = :patient_id ORDER BY insurance_no").P("patient_id", strPatientID), r =>
            {
                InsuranceAccount c = new InsuranceAccount();
                c.strInsuranceNO = S(r, "insurance_no");
                c.strPatientID = S(r, "patient_id");
                c.strName = S(r, "name");
                c.strNamePhonetic = S(r, "name_phonetic");
                c.strSex = S(r, "sex");
                c.dtDateOfBirth = DT(r, "date_of_birth");
                c.dtStartDateOfWork = DT(r, "start_date_of_work");
                c.nWorkingYears = N(r, "working_years");
                c.dSalary = D(r, "salary");
                c.strUnit = S(r, "unit");
                c.strIdentityClass = S(r, "identity_class");
                c.strInsuranceType = S(r, "insurance_type");
                c.dAccountRatedAmount = D(r, "account_rated_amount");
                c.dPaymentBeginningLine = D(r, "payment_beginning_line");
                c.dAccountInitialAmount = D(r, "account_initial_amount");
                c.dAccountBalance = D(r, "account_balance");
                c.dAccountReservedAmount = D(r, "account_reserved_amount");
                c.strRelatedInsuranceNO1 = S(r, "related_insurance_no1");
                c.strRelationship1 = S(r, "relationship1");
                c.strRelatedInsuranceNO2 = S(r, "related_insurance_no2");
                c.strRelationship2 = S(r, "relationship2");
                c.dtCreateDate = DT(r, "create_date");
                c.dtExpirationDate = DT(r, "expiration_date");
                c.dtLastDepositDate = DT(r, "last_deposit_date");
                c.nAccountStatus = N(r, "account_status");
                c.dtCancelDate = DT(r, "cancel_date");
                c.strCancelCause = S(r, "cancel_cause");
                c.dtUpdateDateTime = DT(r, "update_date_time");
                c.strOperator = S(r, "operator");
                c.strNation = S(r, "nation");
                c.strMaritalStatus = S(r, "marital_status");
                c.strIDNO = S(r, "id_no");
                c.strDesignatedPoliclinic = S(r, "designated_policlinic");
                c.strDesignatedHospital = S(r, "designated_hospital");
                c.nWorkingStatus = N(r, "working_status");
                c.strFundType = S(r, "fund_type");
                c.strSubsidyType = S(r, "subsidy_type");
                return c;
            });
        }
    }
}
