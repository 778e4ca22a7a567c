/*
 * Holds the header of a hospital prescription slip as a data contract. It carries patient identity
 * and demographics, the visit keys, the billing category, and the ordering department and doctor.
 * Values are stored and returned unchanged through get/set properties, and only those properties
 * are serialized.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 医院处方笺主表
    /// </summary>
    [DataContract]
    public class IHDOutpDoctorPrescMaster:IHDBaseInfo
    {
        #region Member Variable
        private string m_strPatientID;
        private int? m_nOutpID;
        /// <summary>
        /// Non-nullable, unlike the nullable visit dates in IHDPatAndClinicMaster and
        /// IHDOutpMedrec. An unset visit date therefore serializes as DateTime.MinValue rather than
        /// nil. Likewise, m_nVisitNO defaults to 0.
        /// </summary>
        private DateTime m_dtVisitDate;
        private string m_strVisitTime;
        private int m_nVisitNO;
        private string m_strName;
        private string m_strSex;
        /// <summary>
        /// Nullable, so an unknown age is sent as nil; no range or consistency check is applied.
        /// </summary>
        private int? m_nAge;
        private string m_strIdentity;
        private string m_strChargeType;
        private string m_strUnitInContract;
        private string m_strOrderBy;
        private string m_strPrescRiber;
        /// <summary>
        /// A flag held as int?, with no codes defined in this class. Null is distinct from every
        /// number and is written as nil.
        /// </summary>
        private int? m_nChargeFlag;
        #endregion

        #region 属性信息

        /// <summary>
        /// 病历编号
        /// </summary>
        [DataMemberAttribute]
        public string PatientID   
        {
            // Properties here drop the str/n/dt prefixes used in GeneralInterfaceModel, so the
            // wire names are PatientID, OutpID and so on. Code that maps between this type and
            // IHDPatAndClinicMaster must pair strPatientID with PatientID by hand.
            get { return this.m_strPatientID; }
            set {   this.m_strPatientID = value; }
        }
        /// <summary>
        /// 门诊号
        /// </summary>
        [DataMemberAttribute]
        public int? OutpID   
        {
            get { return this.m_nOutpID; }
            set {   this.m_nOutpID = value; }
        }
        /// <summary>
        /// 就诊日期
        /// </summary>
        [DataMemberAttribute]
        public DateTime VisitDate   
        {
            get { return this.m_dtVisitDate; }
            set {   this.m_dtVisitDate = value; }
        }
        /// <summary>
        /// 就诊时间
        /// </summary>
        [DataMemberAttribute]
        public string VisitTime   
        {
            get { return this.m_strVisitTime; }
            set {   this.m_strVisitTime = value; }
        }
        /// <summary>
        /// 就诊次数
        /// </summary>
        [DataMemberAttribute]
        public int VisitNO   
        {
            // VisitDate and this visit number are the fields this header has in common with
            // IHDOutpBillItemsTemp and IHDOutpDoctorOrderItems, neither of which holds a patient
            // ID.
            get { return this.m_nVisitNO; }
            set {   this.m_nVisitNO = value; }
        }
        /// <summary>
        /// 姓名
        /// </summary>
        [DataMemberAttribute]
        public string Name   
        {
            get { return this.m_strName; }
            set {   this.m_strName = value; }
        }
        /// <summary>
        /// 性别
        /// </summary>
        [DataMemberAttribute]
        public string Sex   
        {
            get { return this.m_strSex; }
            set {   this.m_strSex = value; }
        }
        /// <summary>
        ///年龄
        /// </summary>
        [DataMemberAttribute]
        public int? Age   
        {
            get { return this.m_nAge; }
            set {   this.m_nAge = value; }
        }
         /// <summary>
        ///证件号
        /// </summary>
        [DataMemberAttribute]
        public string Identity   
        {
            get { return this.m_strIdentity; }
            set {   this.m_strIdentity = value; }
        }
        /// <summary>
        /// 费用类型
        /// </summary>
        [DataMemberAttribute]
        public string ChargeType   
        {
            get { return this.m_strChargeType; }
            set {   this.m_strChargeType = value; }
        }
        /// <summary>
        /// 合同单位
        /// </summary>
        [DataMemberAttribute]
        public string UnitInContract
        {
            get { return this.m_strUnitInContract; }
            set {   this.m_strUnitInContract = value; }
        }
        /// <summary>
        /// 开单科室
        /// </summary>
        [DataMemberAttribute]
        public string OrderBy   
        {
            // Both OrderBy and PrescRiber are free text, stored without lookup or validation.
            get { return this.m_strOrderBy; }
            set {   this.m_strOrderBy = value; }
        }
        /// <summary>
        /// 开单医生
        /// </summary>
        [DataMemberAttribute]
        public string PrescRiber   
        {
            get { return this.m_strPrescRiber; }
            set {   this.m_strPrescRiber = value; }
        }
        /// <summary>
        /// 标识符
        /// </summary>
        [DataMemberAttribute]
        public int? ChargeFlag   
        {
            get { return this.m_nChargeFlag; }
            set {   this.m_nChargeFlag = value; }
        }
        
        #endregion
    }
}
