/*
 * Holds one inpatient's insurance settlement figures as a WCF data contract. It carries the
 * patient and visit identifiers, name and department, a prepayment, the split of a bill into
 * personal account, fund, insured share and self-pay, and a charge total. The private fields are
 * declared together at the top, and each [DataMember] property reads or writes exactly one of them
 * with no checks. No member computes or reconciles the amounts, so any relationship between the
 * parts and dTotalCharges is left to the code that fills them.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 用于医保保存信息
    /// </summary>
    [DataContract]
    public class IHDInPatInsuranceInfo : IHDBaseInfo
    {
        private string m_strPatientID;
        private int? m_nVisitID;
        private string m_strName;
        private string m_strDeptName;
        private double? m_dPrepayments;
        /// <summary>
        /// The payment parts are independent double? values. For example, 600 from the account,
        /// 2400 from the fund, 800 insured and 200 self-pay add up to 4000. Nothing here compares
        /// such a sum with dTotalCharges, and a null part must be treated explicitly when adding.
        /// </summary>
        private double? m_dPayFromAccount;
        private double? m_dPayFromFund;
        private double? m_dPayFromInsured;
        /// <summary>
        /// Despite its name, dPayWay holds an amount as a double?, just like the other payment
        /// parts.
        /// </summary>
        private double? m_dPayWay;
        private double? m_dTotalCharges;
        /// <summary>
        /// 病人标识
        /// </summary>
        [DataMember]
        public string strPatientID
        {
            get
            {
                return m_strPatientID;
            }
            set
            {
                m_strPatientID = value;
            }
        }
        /// <summary>
        /// 病人ID
        /// </summary>
        [DataMember]
        public int? nVisitID
        {
            get
            {
                return m_nVisitID;
            }
            set
            {
                m_nVisitID = value;
            }
        }
        /// <summary>
        /// 姓名
        /// </summary>
        [DataMember]
        public string strName
        {
            get
            {
                return m_strName;
            }
            set
            {
                m_strName = value;
            }
        }
        /// <summary>
        /// 科室名称
        /// </summary>
        [DataMember]
        public string strDeptName
        {
            get
            {
                return m_strDeptName;
            }
            set
            {
                m_strDeptName = value;
            }
        }
        /// <summary>
        /// 预存金额
        /// </summary>
        [DataMember]
        public double? dPrepayments
        {
            get
            {
                return m_dPrepayments;
            }
            set
            {
                m_dPrepayments = value;
            }
        }
        /// <summary>
        /// 个人账户支付
        /// </summary>
        [DataMember]
        public double? dPayFromAccount
        {
            get
            {
                return m_dPayFromAccount;
            }
            set
            {
                m_dPayFromAccount = value;
            }
        }
        /// <summary>
        /// 公共基金支付,记入?段
        /// </summary>
        [DataMember]
        public double? dPayFromFund
        {
            get
            {
                return m_dPayFromFund;
            }
            set
            {
                m_dPayFromFund = value;
            }
        }
        /// <summary>
        /// 自负,记入?段
        /// </summary>
        [DataMember]
        public double? dPayFromInsured
        {
            get
            {
                return m_dPayFromInsured;
            }
            set
            {
                m_dPayFromInsured = value;
            }
        }
        /// <summary>
        /// 自费
        /// </summary>
        [DataMember]
        public double? dPayWay
        {
            get
            {
                return m_dPayWay;
            }
            set
            {
                m_dPayWay = value;
            }
        }
        /// <summary>
        /// 实收费用
        /// </summary>
        [DataMember]
        public double? dTotalCharges
        {
            get
            {
                return m_dTotalCharges;
            }
            set
            {
                m_dTotalCharges = value;
            }
        }
    }
}
