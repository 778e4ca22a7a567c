/*
 * Carries one patient entry of a doctor workstation waiting queue as a data contract. It combines
 * the queue name and order number, patient and visit details, registration data, and two nullable
 * enum states: whether the entry was handled and where it stands in the queue. Every value except
 * strReferalTag is a [DataMember] property over a private field. None of them validate or derive
 * anything, so ordering by nQueueSequence or filtering by state is left to whoever reads the list.
 * Nullable numbers, dates and enums let an entry leave those values unset.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 医生工作站等候队列对象
    /// </summary>
    [DataContract]
    public class LANNEVELWaitQueueInfo : LANNEVELBaseInfo
    {
        #region 自定义属性

        /// <summary>
        /// Unlike the other members, strReferalTag is a public field that carries [DataMember]
        /// directly. The data contract serializer handles fields and properties alike, so it is
        /// serialized under the field name.
        /// </summary>
        [DataMember]
        public string strReferalTag;
        /// <summary>
        /// The private fields from here on have no [DataMember], so they are not serialized
        /// themselves; only the properties below that wrap them are.
        /// </summary>
        private string m_strQueueName;
        private string m_strName;
        /// <summary>
        /// Visit number and serial number are nullable ints, so an unset value is null rather than
        /// 0.
        /// </summary>
        private Nullable<int> m_nVisitNO;
        private string m_strPatientID;
        private string m_strClinicType;
        private Nullable<int> m_nSerialNO;
        private string m_strClinicLabel;
        /// <summary>
        /// Visit date and register date are both kept, and nothing here requires one to come before
        /// the other.
        /// </summary>
        private Nullable<DateTime> m_dtVisitDate;
        private string m_strRegisterDept;
        private string m_strDoctor;
        private string m_strClinicName;
        /// <summary>
        /// Queue position as a nullable int. The class neither assigns nor renumbers it, so gaps,
        /// duplicates and null are all possible, and sorting must handle null.
        /// </summary>
        private Nullable<int> m_nQueueSequence;
        private string m_strCounselNO;
        private Nullable<DateTime> m_dtRegisterDate;
        /// <summary>
        /// Both enum fields are nullable, so null means unknown. Because C# enums accept any value
        /// of their underlying type, an integer with no named member can also be assigned.
        /// </summary>
        private Nullable<LANNEVELEnumWorkedIndicator> m_eWorkedIndicator;
        private Nullable<LANNEVELEnumWaitQueueState> m_eState;
        private string m_strSex;
        /// <summary>
        /// Age is a nullable int with no range check and no link to a birth date.
        /// </summary>
        private Nullable<int> m_nAge;
        /// <summary>
        /// Charge type, identity and insurance type are plain strings, not references to the
        /// LANNEVELChargeType dictionary.
        /// </summary>
        private string m_strChargeType;
        private string m_strIdentity;
        private string m_strInsuranceType;
        /// <summary>
        ///  排队名称
        /// </summary>
        [DataMember]
        public string strQueueName { get { return m_strQueueName; } set { m_strQueueName = value; } }
        /// <summary>
        ///  姓名
        /// </summary>
        [DataMember]
        public string strName { get { return m_strName; } set { m_strName = value; } }
        /// <summary>
        ///  就诊号
        /// </summary>
        [DataMember]
        public Nullable<int> nVisitNO { get { return m_nVisitNO; } set { m_nVisitNO = value; } }
        /// <summary>
        ///  病历号
        /// </summary>
        [DataMember]
        public string strPatientID { get { return m_strPatientID; } set { m_strPatientID = value; } }
        /// <summary>
        ///  就诊类型
        /// </summary>
        [DataMember]
        public string strClinicType { get { return m_strClinicType; } set { m_strClinicType = value; } }
        /// <summary>
        ///  序列号
        /// </summary>
        [DataMember]
        public Nullable<int> nSerialNO { get { return m_nSerialNO; } set { m_nSerialNO = value; } }
        /// <summary>
        ///  门诊号
        /// </summary>
        [DataMember]
        public string strClinicLabel { get { return m_strClinicLabel; } set { m_strClinicLabel = value; } }
        /// <summary>
        ///  日期
        /// </summary>
        [DataMember]
        public Nullable<DateTime> dtVisitDate { get { return m_dtVisitDate; } set { m_dtVisitDate = value; } }
        /// <summary>
        ///  挂号科室
        /// </summary>
        [DataMember]
        public string strRegisterDept { get { return m_strRegisterDept; } set { m_strRegisterDept = value; } }
        /// <summary>
        ///  就诊医生
        /// </summary>
        [DataMember]
        public string strDoctor { get { return m_strDoctor; } set { m_strDoctor = value; } }
        /// <summary>
        ///  就诊科室
        /// </summary>
        [DataMember]
        public string strClinicName { get { return m_strClinicName; } set { m_strClinicName = value; } }
        /// <summary>
        ///  队列顺序号
        /// </summary>
        [DataMember]
        public Nullable<int> nQueueSequence { get { return m_nQueueSequence; } set { m_nQueueSequence = value; } }
        /// <summary>
        ///  证件号
        /// </summary>
        [DataMember]
        public string strCounselNO { get { return m_strCounselNO; } set { m_strCounselNO = value; } }
        /// <summary>
        ///  挂号日期
        /// </summary>
        [DataMember]
        public Nullable<DateTime> dtRegisterDate { get { return m_dtRegisterDate; } set { m_dtRegisterDate = value; } }
        /// <summary>
        ///  已被处理
        /// </summary>
        [DataMember]
        public Nullable<LANNEVELEnumWorkedIndicator> eWorkedIndicator { get { return m_eWorkedIndicator; } set { m_eWorkedIndicator = value; } }
        /// <summary>
        ///  排队状态
        /// </summary>
        [DataMember]
        public Nullable<LANNEVELEnumWaitQueueState> eState { get { return m_eState; } set { m_eState = value; } }
        /// <summary>
        ///  性别
        /// </summary>
        [DataMember]
        public string strSex { get { return m_strSex; } set { m_strSex = value; } }
        /// <summary>
        ///  年龄
        /// </summary>
        [DataMember]
        public Nullable<int> nAge { get { return m_nAge; } set { m_nAge = value; } }
        /// <summary>
        ///  费用类别
        /// </summary>
        [DataMember]
        public string strChargeType { get { return m_strChargeType; } set { m_strChargeType = value; } }
        /// <summary>
        ///  身份
        /// </summary>
        [DataMember]
        public string strIdentity { get { return m_strIdentity; } set { m_strIdentity = value; } }
        /// <summary>
        ///  保险类型
        /// </summary>
        [DataMember]
        public string strInsuranceType { get { return m_strInsuranceType; } set { m_strInsuranceType = value; } }

        #endregion
    }
}
