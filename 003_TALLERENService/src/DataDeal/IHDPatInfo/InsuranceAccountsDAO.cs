/*
 * Reads a patient's insurance accounts from the insurance_accounts table through SQL built with
 * the DAOBase helpers, with the patient ID always bound as a parameter. GetInsuranceNo writes only
 * the insurance number of the newest account into its ref argument and returns how many rows it
 * found. GetInsuranceAccount maps each of the patient's account rows, column by column, into an
 * InsuranceAccount and hands the caller's list to Fill. The class keeps no state of its own beyond
 * the session passed to the base class.
 */
using System.Collections;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDPatInfo
{
    /// <summary>
    /// InsuranceAccountsDAO：数据访问
    /// </summary>
    public class InsuranceAccountsDAO : DAOBase
    {
        public InsuranceAccountsDAO(ISession session) : base(session) { }

        /// <summary>
        /// 病人的医保号（最近建立的账户）
        /// </summary>
        public int GetInsuranceNo(string strPatientID, ref string strInsuranceNo)
        {
            // The newest account wins. Rows are sorted by create_date descending, and NULLS LAST
            // puts accounts with no create_date after every dated one, so an undated account is
            // picked only when the patient has no dated account. LIMIT 1 caps the result at one
            // row.
            IList list = Sql("SELECT insurance_no FROM insurance_accounts WHERE patient_id = :patient_id ORDER BY create_date DESC NULLS LAST LIMIT 1")
                .SetParam("patient_id", strPatientID).List();
            if (list.Count > 0)
            {
                // With a single selected column, each list element is the column value itself, so
                // the cast yields the number directly; a NULL insurance_no comes back as null.
                // When nothing matches, strInsuranceNo keeps whatever value the caller passed in.
                strInsuranceNo = (string)list[0];
            }
            // Because of LIMIT 1, the result is 1 when an account was found and 0 otherwise.
            return list.Count;
        }

        /// <summary>
        /// 病人的医保账户
        /// </summary>
        public int GetInsuranceAccount(string strPatientID, ref InsuranceAccountList clsList)
        {
            // Unlike GetInsuranceNo, this returns every account of the patient, ordered by
            // insurance_no rather than by creation date. The lambda builds one InsuranceAccount
            // per row dictionary and reads each column by name, so a renamed column has to be
            // renamed here as well.
            return Fill(clsList, Sql("SELECT * FROM insurance_accounts WHERE patient_id = :patient_id ORDER BY insurance_no").SetParam("patient_id", strPatientID), clsRow =>
            {
                InsuranceAccount clsInsuranceAccount = new InsuranceAccount();
                clsInsuranceAccount.strInsuranceNO = ReadString(clsRow, "insurance_no");
                clsInsuranceAccount.strPatientID = ReadString(clsRow, "patient_id");
                clsInsuranceAccount.strName = ReadString(clsRow, "name");
                clsInsuranceAccount.strNamePhonetic = ReadString(clsRow, "name_phonetic");
                clsInsuranceAccount.strSex = ReadString(clsRow, "sex");
                clsInsuranceAccount.dtDateOfBirth = ReadDateTime(clsRow, "date_of_birth");
                clsInsuranceAccount.dtStartDateOfWork = ReadDateTime(clsRow, "start_date_of_work");
                clsInsuranceAccount.nWorkingYears = ReadInt(clsRow, "working_years");
                clsInsuranceAccount.dSalary = ReadDouble(clsRow, "salary");
                clsInsuranceAccount.strUnit = ReadString(clsRow, "unit");
                clsInsuranceAccount.strIdentityClass = ReadString(clsRow, "identity_class");
                clsInsuranceAccount.strInsuranceType = ReadString(clsRow, "insurance_type");
                clsInsuranceAccount.dAccountRatedAmount = ReadDouble(clsRow, "account_rated_amount");
                clsInsuranceAccount.dPaymentBeginningLine = ReadDouble(clsRow, "payment_beginning_line");
                clsInsuranceAccount.dAccountInitialAmount = ReadDouble(clsRow, "account_initial_amount");
                clsInsuranceAccount.dAccountBalance = ReadDouble(clsRow, "account_balance");
                clsInsuranceAccount.dAccountReservedAmount = ReadDouble(clsRow, "account_reserved_amount");
                clsInsuranceAccount.strRelatedInsuranceNO1 = ReadString(clsRow, "related_insurance_no1");
                clsInsuranceAccount.strRelationship1 = ReadString(clsRow, "relationship1");
                clsInsuranceAccount.strRelatedInsuranceNO2 = ReadString(clsRow, "related_insurance_no2");
                clsInsuranceAccount.strRelationship2 = ReadString(clsRow, "relationship2");
                clsInsuranceAccount.dtCreateDate = ReadDateTime(clsRow, "create_date");
                clsInsuranceAccount.dtExpirationDate = ReadDateTime(clsRow, "expiration_date");
                clsInsuranceAccount.dtLastDepositDate = ReadDateTime(clsRow, "last_deposit_date");
                clsInsuranceAccount.nAccountStatus = ReadInt(clsRow, "account_status");
                clsInsuranceAccount.dtCancelDate = ReadDateTime(clsRow, "cancel_date");
                clsInsuranceAccount.strCancelCause = ReadString(clsRow, "cancel_cause");
                clsInsuranceAccount.dtUpdateDateTime = ReadDateTime(clsRow, "update_date_time");
                clsInsuranceAccount.strOperator = ReadString(clsRow, "operator");
                clsInsuranceAccount.strNation = ReadString(clsRow, "nation");
                clsInsuranceAccount.strMaritalStatus = ReadString(clsRow, "marital_status");
                clsInsuranceAccount.strIDNO = ReadString(clsRow, "id_no");
                clsInsuranceAccount.strDesignatedPoliclinic = ReadString(clsRow, "designated_policlinic");
                clsInsuranceAccount.strDesignatedHospital = ReadString(clsRow, "designated_hospital");
                clsInsuranceAccount.nWorkingStatus = ReadInt(clsRow, "working_status");
                clsInsuranceAccount.strFundType = ReadString(clsRow, "fund_type");
                clsInsuranceAccount.strSubsidyType = ReadString(clsRow, "subsidy_type");
                return clsInsuranceAccount;
            });
        }
    }
}
