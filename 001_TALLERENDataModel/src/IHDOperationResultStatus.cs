/*
 * Describes one operation result status entry: a serial number, the status as a nullable enum, its
 * display name and an input code. The enum value and the name are set separately, so nothing here
 * keeps them in step.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [DataContract]
    public class IHDOperationResultStatus : IHDBaseInfo
    {
        /// <summary>
        /// Nullable Int32 is the same type as int?; null means no serial number was assigned.
        /// </summary>
        private Int32? m_nSerialNo;

        /// <summary>
        /// 手术结果状态顺序号
        /// </summary>
        [DataMember]
        public Int32? nSerialNo
        {
            get { return m_nSerialNo; }
            set { m_nSerialNo = value; }
        }

        private IHDEnumOperationResultStatus? m_eOperationSResultStatus;

        /// <summary>
        /// 手术结果状态
        /// </summary>
        [DataMember]
        public IHDEnumOperationResultStatus? eOperationSResultStatus
        {
            get { return m_eOperationSResultStatus; }
            set { m_eOperationSResultStatus = value; }
        }

        private string m_strOperationResultStatusName;

        /// <summary>
        /// 手术结果状态名称
        /// </summary>
        [DataMember]
        public string strOperationResultStatusName
        {
            get { return m_strOperationResultStatusName; }
            set { m_strOperationResultStatusName = value; }
        }

        /// <summary>
        /// Stored as given; it is not derived from the status name.
        /// </summary>
        private string m_strInputCode;

        /// <summary>
        /// 输入码
        /// </summary>
        [DataMember]
        public string strInputCode
        {
            get { return m_strInputCode; }
            set { m_strInputCode = value; }
        }
    }
}
