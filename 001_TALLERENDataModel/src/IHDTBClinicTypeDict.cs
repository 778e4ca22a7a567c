/*
 * Holds one fee configuration row that pairs a billing-slip item with a clinic charge item under a
 * single serial number and charge type. It is a data contract whose properties each read and write
 * one private field. The "Reg" members and the "Clinic" members form two parallel groups (class,
 * receipt class, code, name, spec, unit), and there is one price for each side. Nothing here
 * computes a total or checks that the two sides agree.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 费用项目类
    /// </summary>
    [DataContract]
    public class IHDTBClinicTypeDict : IHDBaseInfo
    {
        /// <summary>
        /// The serial number is a nullable int. Uniqueness across rows is not enforced here.
        /// </summary>
        private Nullable<int> m_nSerialNO;

        private string m_strClinicType;

        /// <summary>
        /// dPrice and dClinicPrice are independent nullable doubles. The class never adds them or
        /// derives one from the other. Being doubles, sums such as 0.1 + 0.2 are not exact, so
        /// money arithmetic done elsewhere should round.
        /// </summary>
        private Nullable<double> m_dPrice;

        private Nullable<double> m_dClinicPrice;

        /// <summary>
        /// The Reg members (class, receipt class, code, item name, spec, unit) describe one item
        /// together. Each can still be null on its own.
        /// </summary>
        private string m_strRegClass;

        private string m_strRegRcptClass;

        private string m_strRegCode;

        private string m_strRegItemName;

        private string m_strRegSpec;

        private string m_strRegUnit;

        /// <summary>
        /// The Clinic members mirror the Reg members field for field, except that price lives in
        /// dClinicPrice.
        /// </summary>
        private string m_strClinicClass;

        private string m_strClinicRcptClass;

        private string m_strClinicCode;

        private string m_strClinicItemName;

        private string m_strClinicSpec;

        private string m_strClinicUnit;

        /// <summary>
        /// The add-fee flag is a string, not a bool. Its allowed values are not checked here, so
        /// compare against the exact text stored.
        /// </summary>
        private string m_strAddfeeFlag;

        /// <summary>
        /// The storage type is a free string with no validation.
        /// </summary>
        private string m_strStorageType;

        /// <summary>
        /// 序号
        /// </summary>
        [DataMember]
        public Nullable<int> nSerialNO
        {
            // Each accessor stores the value exactly as given. The property names are the
            // serialized names, so renaming one changes the contract.
            get { return m_nSerialNO; }
            set { m_nSerialNO = value; }
        }
        /// <summary>
        /// 费用类别
        /// </summary>
        [DataMember]
        public string strClinicType
        {
            get { return m_strClinicType; }
            set { m_strClinicType = value; }
        }
        /// <summary>
        /// 价格
        /// </summary>
        [DataMember]
        public Nullable<double> dPrice
        {
            get { return m_dPrice; }
            set { m_dPrice = value; }
        }
        /// <summary>
        /// 项目价格
        /// </summary>
        [DataMember]
        public Nullable<double> dClinicPrice
        {
            get { return m_dClinicPrice; }
            set { m_dClinicPrice = value; }
        }
        /// <summary>
        /// 记账单项目类别
        /// </summary>
        [DataMember]
        public string strRegClass
        {
            get { return m_strRegClass; }
            set { m_strRegClass = value; }
        }
        /// <summary>
        /// 记账单收入科目类
        /// </summary>
        [DataMember]
        public string strRegRcptClass
        {
            get { return m_strRegRcptClass; }
            set { m_strRegRcptClass = value; }
        }
        /// <summary>
        /// 记账单项目代码
        /// </summary>
        [DataMember]
        public string strRegCode
        {
            get { return m_strRegCode; }
            set { m_strRegCode = value; }
        }
        /// <summary>
        /// 记账单项目名称
        /// </summary>
        [DataMember]
        public string strRegItemName
        {
            get { return m_strRegItemName; }
            set { m_strRegItemName = value; }
        }
        /// <summary>
        /// 记账单项目描述
        /// </summary>
        [DataMember]
        public string strRegSpec
        {
            get { return m_strRegSpec; }
            set { m_strRegSpec = value; }
        }
        /// <summary>
        /// 记账单项目单位
        /// </summary>
        [DataMember]
        public string strRegUnit
        {
            get { return m_strRegUnit; }
            set { m_strRegUnit = value; }
        }
        /// <summary>
        /// 门诊收费项目类别
        /// </summary>
        [DataMember]
        public string strClinicClass
        {
            get { return m_strClinicClass; }
            set { m_strClinicClass = value; }
        }
        /// <summary>
        /// 门诊收费收入科目类
        /// </summary>
        [DataMember]
        public string strClinicRcptClass
        {
            get { return m_strClinicRcptClass; }
            set { m_strClinicRcptClass = value; }
        }
        /// <summary>
        /// 门诊收费项目代码
        /// </summary>
        [DataMember]
        public string strClinicCode
        {
            get { return m_strClinicCode; }
            set { m_strClinicCode = value; }
        }
        /// <summary>
        /// 门诊收费项目名称
        /// </summary>
        [DataMember]
        public string strClinicItemName
        {
            get { return m_strClinicItemName; }
            set { m_strClinicItemName = value; }
        }
        /// <summary>
        /// 门诊收费项目描述
        /// </summary>
        [DataMember]
        public string strClinicSpec
        {
            get { return m_strClinicSpec; }
            set { m_strClinicSpec = value; }
        }
        /// <summary>
        /// 门诊收费项目单位
        /// </summary>
        [DataMember]
        public string strClinicUnit
        {
            get { return m_strClinicUnit; }
            set { m_strClinicUnit = value; }
        }
        /// <summary>
        /// 加收诊金标志
        /// </summary>
        [DataMember]
        public string strAddfeeFlag
        {
            get { return m_strAddfeeFlag; }
            set { m_strAddfeeFlag = value; }
        }
        /// <summary>
        /// 药品类型
        /// </summary>
        [DataMember]
        public string strStorageType
        {
            get { return m_strStorageType; }
            set { m_strStorageType = value; }
        }
    }
}
