/*
 * Holds one notice that an exam's status changed, for data contract serialization. It carries the
 * order and item identifiers, the device, when the exam ran, the new result status and the
 * technician. Each value sits in a private field behind a [DataMember] property, and null means
 * not supplied.
 */
using System;
using System_ = System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
namespace TALLEREN.DataModel
{
    [DataContract()]
    public class IHDExamStatusChangedInfo : IHDBaseInfo
    {
        private string m_strPlacerOrderNumber;
        /// <summary>
        /// 检查申请单编码
        /// </summary>
        [DataMember()]
        public string strPlacerOrderNumber { get { return m_strPlacerOrderNumber; } set { m_strPlacerOrderNumber = value; } }
        private string m_strFillerOrderNumberID;
        /// <summary>
        /// 检查项目编码
        /// </summary>
        [DataMember()]
        public string strFillerOrderNumberID { get { return m_strFillerOrderNumberID; } set { m_strFillerOrderNumberID = value; } }
        private string m_strResourceGroupID;
        /// <summary>
        /// 检查设备编码
        /// </summary>
        [DataMember()]
        public string strResourceGroupID { get { return m_strResourceGroupID; } set { m_strResourceGroupID = value; } }
        private Nullable<DateTime> m_dtExamDateTime;
        /// <summary>
        /// 检验时间
        /// </summary>
        [DataMember()]
        public Nullable<DateTime> dtExamDateTime { get { return m_dtExamDateTime; } set { m_dtExamDateTime = value; } }
        /// <summary>
        /// eResultStatus, dtExamDateTime and strTechnician have the same names and types as members
        /// of IHDExamOrder or IHDExamAppoint, so a value can be moved across by name without
        /// conversion.
        /// </summary>
        private Nullable<IHDEnumResultStatus> m_eResultStatus;
        /// <summary>
        /// 检验结果状态
        /// </summary>
        [DataMember()]
        public Nullable<IHDEnumResultStatus> eResultStatus { get { return m_eResultStatus; } set { m_eResultStatus = value; } }
        private string m_strTechnician;
        /// <summary>
        /// 技师代码
        /// </summary>
        [DataMember()]
        public string strTechnician { get { return m_strTechnician; } set { m_strTechnician = value; } }
    }
}
