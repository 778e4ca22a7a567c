/*
 * Serializable patient summary for a viewer: identity, name, sex, birth date, ID document number,
 * mailing address, home phone and bed label, with a collection type for lists. Properties are
 * plain pass-throughs. Only the birth date is a value type, and it is nullable so an unknown date
 * stays null.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 病人基本信息数据模型
    /// </summary>
    [DataContract]
    public class IHDPatBasicInfoForMdeViewer : IHDBaseInfo
    {
        string m_strPatientID;
        string m_strName;
        string m_strSex;
        /// <summary>
        /// Nullable because the birth date may be missing; a consumer working out age from it must
        /// handle null first.
        /// </summary>
        DateTime? m_dtDateOfBirth;
        string m_strIdentity;
        string m_strMailingAddress;
        string m_strPhoneNumberHome;
        string m_strBedLable;//原病床号

        /// <summary>
        /// EMPI
        /// </summary>
        [DataMember]
        public string strPatientID { get { return m_strPatientID; } set { m_strPatientID = value; } }
        /// <summary>
        /// 姓名
        /// </summary>
        [DataMember]
        public string strName { get { return m_strName; } set { m_strName = value; } }
        /// <summary>
        /// 性别
        /// </summary>
        [DataMember]
        public string strSex { get { return m_strSex; } set { m_strSex = value; } }
        /// <summary>
        /// 出生日期
        /// </summary>
        [DataMember]
        public DateTime? dtDateOfBirth { get { return m_dtDateOfBirth; } set { m_dtDateOfBirth = value; } }
        /// <summary>
        /// 证件号
        /// </summary>
        [DataMember]
        public string strIdentity { get { return m_strIdentity; } set { m_strIdentity = value; } }
        /// <summary>
        /// 通信地址
        /// </summary>
        [DataMember]
        public string strMailingAddress { get { return m_strMailingAddress; } set { m_strMailingAddress = value; } }
        /// <summary>
        /// 家庭电话
        /// </summary>
        [DataMember]
        public string strPhoneNumberHome { get { return m_strPhoneNumberHome; } set { m_strPhoneNumberHome = value; } }
        /// <summary>
        /// 住院床号
        /// </summary>
        [DataMember]
        public string strBedLable { get { return m_strBedLable; } set { m_strBedLable = value; } }
    }
    /// <summary>
    /// Collection contract for returning several patient summaries in one message.
    /// </summary>
    [CollectionDataContract]
    public class IHDPatBasicInfoForMdeViewerList : IHDList<IHDPatBasicInfoForMdeViewer> { }
}
