/*
 * Describes one data item, with a serial number, a reference serial number, a DICOM modality, a
 * schedule id, two media-and-path pairs and a data type, and gathers items in
 * IHDOperationItemDataList. Each property forwards to its field without checks. The fields have no
 * modifier, so they are private and only the DataMember properties are serialized.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [DataContract]
    public  class IHDOperationItemData:IHDBaseInfo
    {
         /// <summary>
         /// lSerialNo is a nullable long but strRefSerialNo is text, so the caller must convert
         /// before comparing them, and nothing here links the two.
         /// </summary>
         long? m_lSerialNo;
         string m_strRefSerialNo;
         string m_strDicomMoDality;
         string m_strFilterScheduleId;
         /// <summary>
         /// The first and second media/path pairs are independent fields. A path may be set while
         /// its media is null, because the type does not enforce pairing.
         /// </summary>
         string m_strFirstMedia;
         string m_strFirstPath;
         string m_strSecondMedia;
         string m_strSecondPath;
         string m_strDataType;
        [DataMember]
        public long? lSerialNo
         {
             get { return m_lSerialNo; }
             set { m_lSerialNo = value; }
         }

        [DataMember]
        public string strRefSerialNo
         {
             get { return m_strRefSerialNo; }
             set { m_strRefSerialNo = value; }
         }

        [DataMember]
        public string strDicomMoDality
         {
             get { return m_strDicomMoDality; }
             set { m_strDicomMoDality = value; }
         }

        [DataMember]
        public string strFilterScheduleId
         {
             get { return m_strFilterScheduleId; }
             set { m_strFilterScheduleId = value; }
         }

        [DataMember]
        public string strFirstMedia
         {
             get { return m_strFirstMedia; }
             set { m_strFirstMedia = value; }
         }

         [DataMember]
        public string strFirstPath
         {
             get { return m_strFirstPath; }
             set { m_strFirstPath = value; }
         }
        [DataMember]
        public string strSecondMedia
         {
             get { return m_strSecondMedia; }
             set { m_strSecondMedia = value; }
         }

        [DataMember]
        public string strSecondPath
         {
             get { return m_strSecondPath; }
             set { m_strSecondPath = value; }
         }

        [DataMember]
        public string strDataType
         {
             get { return m_strDataType; }
             set { m_strDataType = value; }
        }
    }
         /// <summary>
    /// 手术图像数据条目集合
         /// </summary>
    [CollectionDataContract]
  public  class IHDOperationItemDataList:IHDList<IHDOperationItemData>
    {
    }

}
