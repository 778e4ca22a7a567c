/*
 * Describes one dispensary that can fill outpatient prescriptions (code, name and type), all
 * stored as strings and serialized as data members; IHDOutpPrescStorageList carries several.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{    
    /// <summary>
    /// 门诊-处方药房业务类(包含两表:CLINIC_PRESCSTORAGE, CLINIC_PRESCSTORAGESTD)
    /// </summary>
    [DataContract]
    public class IHDOutpPrescStorage : IHDBaseInfo
    {
        /// <summary>
        /// The code and name are stored separately; nothing here keeps them consistent or checks
        /// that the code is unique.
        /// </summary>
        private string m_strStorageCode;
        /// <summary>
        /// 药房代码
        /// </summary>
        [DataMember]
        public string strStorageCode
        {
            get { return m_strStorageCode; }
            set { m_strStorageCode = value; }
        }

        private string m_strStorageName;
        /// <summary>
        /// 药房名称
        /// </summary>
        [DataMember]
        public string strStorageName
        {
            get { return m_strStorageName; }
            set { m_strStorageName = value; }
        }

        /// <summary>
        /// The type is a free string, not an enum, so any value passes through.
        /// </summary>
        private string m_strStorageType;
        /// <summary>
        /// 药房类型
        /// </summary>
        [DataMember]
        public string strStorageType
        {
            get { return m_strStorageType; }
            set { m_strStorageType = value; }
        }        
    }

    /// <summary>
    /// 门诊-处方药房业务序列化类
    /// </summary>
    [CollectionDataContract]
    public class IHDOutpPrescStorageList : IHDList<IHDOutpPrescStorage>
    {
    }
}
