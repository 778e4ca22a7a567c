/*
 * Reads one client machine's DICOM settings from dicom_setting by IP, copying the first matching
 * row into the caller's object and returning the number of rows matched.
 */
using System.Collections;
using System.Collections.Generic;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDDataView
{
    /// <summary>
    /// DicomSettingInfoDAO：数据访问
    /// </summary>
    public class DicomSettingInfoDAO : DAOBase
    {
        public DicomSettingInfoDAO(ISession session) : base(session) { }

        /// <summary>
        /// 一台客户机（IP）的 DICOM 配置
        /// </summary>
        public int GetDicomSettingInfo(string strIP, ref IHDDicomSettingInfo clsDicomSettingInfo)
        {
            IList<IDictionary> listRow = Select(Sql("SELECT ip, ae_name, port, transfer_syntax FROM dicom_setting WHERE ip = :ip").SetParam("ip", strIP));
            if (listRow.Count > 0)
            {
                // A null caller object is replaced by a new one only when a row was found; with no
                // row the ref argument keeps whatever it held, possibly null.
                clsDicomSettingInfo = clsDicomSettingInfo ?? new IHDDicomSettingInfo();
                clsDicomSettingInfo.strIP = ReadString(listRow[0], "ip");
                clsDicomSettingInfo.strAEName = ReadString(listRow[0], "ae_name");
                clsDicomSettingInfo.nPort = ReadInt(listRow[0], "port");
                clsDicomSettingInfo.strTransferSyntax = ReadString(listRow[0], "transfer_syntax");
            }
            return listRow.Count;
        }
    }
}
