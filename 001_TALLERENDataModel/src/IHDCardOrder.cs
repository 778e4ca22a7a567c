/*
 * Carries one order line as shown on a bedside card: patient name, hospital number, bed number and
 * label, the order text, dose and unit, route, frequency, schedule and detail, start and stop
 * times, and an order class. Each property is a plain get/set over its own backing field, with no
 * checks or derived values, so what a caller sets is exactly what is serialized. As a data
 * contract, only the [DataMember] properties are carried, and each goes under its own property
 * name, so renaming a property changes the serialized name. IHDCardOrderList carries a set of
 * these records.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [DataContract]
    public class IHDCardOrder : IHDBaseInfo
    {
        private string m_OrderText;
        /// <summary>
        /// 命令摘要
        /// </summary>
        [DataMember]
        public string strOrderText
        {
            get { return m_OrderText; }
            set { m_OrderText = value; }
        }

        /// <summary>
        /// Nullable, so a record without a numeric bed number stays null rather than defaulting to
        /// 0. The text label is held separately in strBedLabel.
        /// </summary>
        private int? m_BedNo;

        /// <summary>
        /// 床位号
        /// </summary>
        [DataMember]
        public int? nBedNo
        {
            get { return m_BedNo; }
            set { m_BedNo = value; }
        }

        private string m_Name;
        /// <summary>
        /// 患者姓名
        /// </summary>
        [DataMember]
        public string strName
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        private string m_PatientId;
        /// <summary>
        /// 住院号
        /// </summary>
        [DataMember]
        public string strPatientId
        {
            get { return m_PatientId; }
            set { m_PatientId = value; }

        }

        private string m_BedLabel;

        /// <summary>
        /// 床号 床号(第二位)
        /// </summary>
        [DataMember]
        public string strBedLabel
        {
            get { return m_BedLabel; }
            set { m_BedLabel = value; }
        }

        /// <summary>
        /// Nullable: null means no dose was given, which is distinct from a dose of 0. The number
        /// is kept apart from its unit in strDosageUnits, so the two must be read together.
        /// </summary>
        private double? m_Dosage;

        /// <summary>
        /// 剂量值
        /// </summary>
        [DataMember]
        public double? dDosage
        {
            get { return m_Dosage; }
            set { m_Dosage = value; }

        }

        private string m_DosageUnits;

        /// <summary>
        /// 剂量单位
        /// </summary>
        [DataMember]
        public string strDosageUnits
        {
            get { return m_DosageUnits; }
            set { m_DosageUnits = value; }
        }

        private string m_Administration;

        /// <summary>
        /// 用药途径
        /// </summary>
        [DataMember]
        public string strAdministration
        {
            get { return m_Administration; }
            set { m_Administration = value; }
        }

        private string m_Frequency;

        /// <summary>
        /// 执行频率
        /// </summary>
        [DataMember]
        public string strFrequency
        {
            get { return m_Frequency; }
            set { m_Frequency = value; }
        }

        private string m_PerformSchedule;

        /// <summary>
        /// 执行班次
        /// </summary>
        [DataMember]
        public string strPerformSchedule
        {
            get { return m_PerformSchedule; }
            set { m_PerformSchedule = value; }
        }

        private string m_FreqDetail;

        /// <summary>
        /// 执行方式
        /// </summary>
        [DataMember]
        public string strFreqDetail
        {
            get { return m_FreqDetail; }
            set { m_FreqDetail = value; }
        }

        /// <summary>
        /// Start and stop times are both nullable and are not checked against each other. Nothing
        /// here requires either one to be set, or the stop time to come after the start time.
        /// </summary>
        private DateTime? m_dtStartDateTime;

        /// <summary>
        /// 开始时间
        /// </summary>
        [DataMember]
        public DateTime? dtStartDateTime
        {
            get { return m_dtStartDateTime; }
            set { m_dtStartDateTime = value; }
        }

        private DateTime? m_dtStopDateTime;

        /// <summary>
        /// 停止时间
        /// </summary>
        [DataMember]
        public DateTime? dtStopDateTime
        {
            get { return m_dtStopDateTime; }
            set { m_dtStopDateTime = value; }
        }

        /// <summary>
        /// Nullable, so an order with no class serializes as null instead of the enum's zero value.
        /// </summary>
        private IHDEnumOrderClass? m_OrderClass; 
        /// <summary>
        /// 药品类型
        /// </summary>
        [DataMember]
        public IHDEnumOrderClass? eOrderClass
        {
            get { return m_OrderClass; }
            set { m_OrderClass = value; }
        }
    }
}
