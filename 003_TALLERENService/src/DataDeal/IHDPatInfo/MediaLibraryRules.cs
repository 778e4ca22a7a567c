/*
 * Checks arguments before each media library DAO call and otherwise forwards arguments and results
 * unchanged. Insert requires the object, its serial number and its patient ID; update requires
 * only the object and its serial number; delete and search require their containers; fetching a
 * serial number has nothing to check.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDPatInfo
{
    /// <summary>
    /// MediaLibraryRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class MediaLibraryRules : RulesBase<MediaLibraryDAO, MediaLibraryValidate>
    {
        public MediaLibraryRules(MediaLibraryDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 多媒体库的新流水号
        /// </summary>
        public int FetchMediaLibrarySerialNo(ref long lSerialNO)
        {
            // No check is made, because the only argument is the output serial number.
            return m_clsDAO.FetchMediaLibrarySerialNo(ref lSerialNO);
        }

        /// <summary>
        /// 插入多媒体库记录：流水号与病人ID必填
        /// </summary>
        public int InsertMediaLibrary(IHDMediaLibraryInfo clsInfo)
        {
            // The object is checked before its fields are read by the next two checks. A serial
            // number is required because the DAO inserts the given one rather than drawing its
            // own, so it comes from FetchMediaLibrarySerialNo first.
            m_clsValidate.CheckRequired(clsInfo, "clsMediaLibraryInfo");
            m_clsValidate.CheckRequired(clsInfo.nSerialNO, "clsMediaLibraryInfo.nSerialNO");
            m_clsValidate.CheckRequired(clsInfo.strPatientID, "clsMediaLibraryInfo.strPatientID");
            return m_clsDAO.InsertMediaLibrary(clsInfo);
        }

        /// <summary>
        /// 删多媒体库记录
        /// </summary>
        public int DeleteMediaLibrary(IHDMediaLibraryInfoList clsList)
        {
            // Only the list itself is checked, not its entries; the DAO reads just their serial
            // numbers.
            m_clsValidate.CheckRequired(clsList, "clsDeleteMediaLibInfoList");
            return m_clsDAO.DeleteMediaLibrary(clsList);
        }

        /// <summary>
        /// 改多媒体库记录：流水号必填
        /// </summary>
        public int UpdateMediaLibrary(IHDMediaLibraryInfo clsInfo)
        {
            m_clsValidate.CheckRequired(clsInfo, "clsMediaLibraryInfo");
            // Unlike insert, no patient ID is required here, even though the DAO writes patient_id
            // from the object as well.
            m_clsValidate.CheckRequired(clsInfo.nSerialNO, "clsMediaLibraryInfo.nSerialNO");
            return m_clsDAO.UpdateMediaLibrary(clsInfo);
        }

        /// <summary>
        /// 查多媒体库
        /// </summary>
        public int SearchMediaLibrary(IHDMediaLibraryQry clsQry, ref IHDMediaLibraryInfoList clsList)
        {
            m_clsValidate.CheckRequired(clsQry, "clsMediaLibraryQry");
            m_clsValidate.CheckRequired(clsList, "clsListMediaLibraryInfo");
            return m_clsDAO.SearchMediaLibrary(clsQry, ref clsList);
        }
    }
}
