/*
 * Base class for the service implementations: it gives them shared configuration, logging,
 * pricing, media lookup and path-building helpers. Hospital, remote-access, index and PDF settings
 * are read from the application configuration into static fields, so every instance shares them.
 * Database work runs on an NHibernate session that the caller passes in, and this class never
 * opens or closes it. Media lookups feed a caller-owned list that acts as a cache, and audit calls
 * keep a per-instance list of patient IDs. The media information then turns stored relative file
 * paths into absolute locations.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ServiceModel;
using System.Reflection;
using NHibernate;
using DataDeal;
using TALLEREN.DataModel;
using DataDeal.CIHDDictAdmin;
using DataDeal.IHDChargeInfo;
using DataDeal.IHDCheckDeal;
using ModelMapping;
using System.Diagnostics;
using CAServerAdapter;
using TALLEREN.IService;
using System.Configuration;
using TALLEREN.ActCommon;
using System.Xml.Serialization;
using TALLEREN.IHDASAccess;


namespace TALLEREN.Service
{
    /// <summary>
    /// 服务基类，读取医院配置
    /// </summary>
    public class IHDWSBase
    {
        public MessageHeader clsWSSoapHeader = new MessageHeader();
        /// <summary>
        /// Static, so it is read once for the whole process; if the PDFPath key is absent,
        /// AppSettings yields null and strPdfPath returns null.
        /// </summary>
        private static string m_strPdfPath = ConfigurationManager.AppSettings["PDFPath"];
        public string strPdfPath { get { return m_strPdfPath; } }

        //是否允许Save操作
        private bool m_bSaveInsert = false;
        private bool m_bSaveUpdate = false;
        private bool m_bSaveDelete = false;
        private bool m_bSaveSelect = false;

        private void ValidPassport()
        {
        }

        /// <summary>
        /// These static settings are read once, when the class is first used, and are shared by all
        /// derived services; each one is null when its key is missing from the configuration.
        /// </summary>
        protected static string m_strLocalHospital = ConfigurationManager.AppSettings["LocalHospital"];
        protected static string m_strLocalHospitalName = ConfigurationManager.AppSettings["LocalHospitalName"];
        protected static string m_strLocalViceHospitalName = ConfigurationManager.AppSettings["LocalViceHospitalName"];
        protected static string m_strLocalPassDLLPath = ConfigurationManager.AppSettings["LocalPassDLLPath"];

        protected static string m_strRemoteHospital = ConfigurationManager.AppSettings["RemoteHospital"];
        protected static string m_strRemoteAccess = ConfigurationManager.AppSettings["RemoteAccess"];

        protected static string m_strIndexAccess = ConfigurationManager.AppSettings["IndexAccess"];      

        /// <summary>
        /// 性能测试用测时
        /// </summary>
        public Stopwatch sw = null;
        /// <summary>
        /// The stopwatch is created only when the configured log level compares at or above DEBUG,
        /// so at lower levels sw stays null and timing costs nothing.
        /// </summary>
        public void StartSW()
        {
            if (IHDWSEventLog.m_eLogLevel >= eLogLevel.DEBUG)
            { 
                sw = new Stopwatch();
                sw.Reset();
                sw.Start();
            }
        }

        /// <summary>
        /// Must follow a StartSW call made under the same log level, because it stops the stopwatch
        /// created there and logs the elapsed milliseconds together with the message.
        /// </summary>
        public void StopSW(string strMessage)
        {
            if (IHDWSEventLog.m_eLogLevel >= eLogLevel.DEBUG)
            {
                sw.Stop();
                IHDWSEventLog.WriteLog(strMessage, sw.ElapsedMilliseconds, "", eLogLevel.DEBUG);
            }
        }

        public void AddErrorLog(Exception e)
        {
            if (IHDWSEventLog.m_eLogLevel >= eLogLevel.ERROR)
            {
                // Passes strClientID so the error entry is tagged with the client that this
                // instance serves.
                IHDWSEventLog.WriteLog(e, eLogLevel.ERROR, "", strClientID);
            }
        }

        public void AddCAErrorLog(Exception e)
        {
            if (IHDWSEventLog.m_eLogLevel >= eLogLevel.ERROR)
            {
                // Writes to the CA log instead of the general event log and, unlike AddErrorLog,
                // attaches no client ID.
                IHDWSEventLog.WriteCALog(e, eLogLevel.ERROR, "");
            }
        }

        public string strClientID = string.Empty;

        /// <summary>
        /// 更新审计
        /// </summary>
        /// <param name="eType"></param>
        /// <param name="strPatientID"></param>
        public void TrailSave(IHDEnumBusinessDetailType eType, string strPatientID)
        {
            bool bIsDataExist = false;
            // Linear scan over strPatientIDList, so each patient ID is handled only once per
            // instance no matter how often the method is called with it.
            foreach (string strID in strPatientIDList)
            {
                if (strPatientID == strID)
                {
                    bIsDataExist = true;
                    break;
                }
            }

            if (!bIsDataExist)
            {
                strPatientIDList.Add(strPatientID);
                // Builds a detail log entry from the business type, this instance's client ID and
                // the patient ID.
                IHDBusinessEventDetailLog clsTail = new IHDBusinessEventDetailLog();
                clsTail.eBusinessDetailType = eType;
                clsTail.strClientID = strClientID;
                clsTail.strPtientId = strPatientID;
            }
        }

        public List<string> strPatientIDList = new List<string>();


        public void CalculatePriceList(ISession session,
                                    string strChargeType,
                                    ref IHDChargeItemPriceList clsListChargeItemPrice,
                                    ref bool bIsDataExist)
        {
            // Starts as true and is cleared as soon as any item cannot be priced, so on return it
            // is true only if every item in the list got a price; an empty list leaves it true.
            bIsDataExist = true;
            int nReturn;

            // One DAO and rules object is built per call on the caller's session and reused for
            // every item in the list.
            IHDChargeInfoDAO clsChargeInfoDAO = new IHDChargeInfoDAO(session);
            IHDChargeInfoRules clsChargeInfoRules = new IHDChargeInfoRules(clsChargeInfoDAO);
            clsChargeInfoRules.SetValidate(new IHDChargeInfoValidate());

            foreach (IHDChargeItemPrice clsChargeItemPrice in clsListChargeItemPrice)
            {
                //编码错了 或 为空
                if (string.IsNullOrEmpty(clsChargeItemPrice.strItemCode) ||
                   string.IsNullOrEmpty(clsChargeItemPrice.strItemSpec) ||
                   string.IsNullOrEmpty(clsChargeItemPrice.strUnits))
                {
                    clsChargeItemPrice.dBasicPrice = 0;
                    clsChargeItemPrice.dPriceOut = 0;
                    bIsDataExist = false;
                }
                else
                {
                    double price_base = 0;
                    double price_out = 0;
                    int nItemType = -1;
                    // eChargeItemClass is read with .Value, so any item that has code, spec and
                    // units must also have a charge item class set, or this throws.
                    nReturn = clsChargeInfoRules.CalcChargePrice(strChargeType, clsChargeItemPrice.eChargeItemClass.Value, clsChargeItemPrice.strItemCode,
                                                  clsChargeItemPrice.strItemSpec, clsChargeItemPrice.strUnits, ref price_base, ref price_out, ref nItemType);

                    // Prices are taken only when the lookup reports the priced item type; any
                    // other type zeroes both prices, so items never keep prices left over from
                    // before the call.
                    if (nItemType != IHDChargeInfoDAO.PRICED_ITEM_TYPE)
                    {
                        clsChargeItemPrice.dBasicPrice = 0;
                        clsChargeItemPrice.dPriceOut = 0;
                        bIsDataExist = false;
                    }
                    else
                    {
                        clsChargeItemPrice.dBasicPrice = price_base;
                        clsChargeItemPrice.dPriceOut = price_out;
                    }
                }
            }

        }

        /// <summary>
        /// 双精度浮点数取整，向上取整
        /// </summary>
        /// <param name="num"></param>
        /// <param name="eps"></param>
        /// <returns></returns>
        public int CeilWithEps(double num, double eps)
        {
            // Works on the magnitude and restores the sign afterwards, so negative values round
            // away from zero: -2.3 with eps 0.001 becomes -(ceil(2.299)) = -3.
            int sign = 1;
            if (num < 0)
            {
                num = -num;
                sign = -1;
            }
            // Subtracting eps stops tiny floating-point excess from bumping the result up: 2.0005
            // with eps 0.001 gives ceil(1.9995) = 2, while 2.3 gives ceil(2.299) = 3.
            return sign * (int)Math.Ceiling(num - eps);
        }

        /// <summary>
        /// 根据媒质获取媒质对应的信息
        /// </summary>
        /// <param name="session"></param>
        /// <param name="strMediaName"></param>
        /// <param name="clsListMediaInfo"></param>
        /// <returns></returns>
        public IHDMediaInfo GetMediaInfo(ISession session, string strMediaName, ref IHDMediaInfoList clsListMediaInfo)
        {
            bool bIsExist = false;
            IHDMediaInfo clsMediaInfo = new IHDMediaInfo();
            if (!string.IsNullOrEmpty(strMediaName))
            {
                // First checks the caller's list, which serves as a cache across calls, so a
                // medium that is already known needs no database query.
                foreach (IHDMediaInfo clsTempMediaInfo in clsListMediaInfo)
                {
                    if (clsTempMediaInfo.strMediaName == strMediaName)
                    {
                        bIsExist = true;
                        clsMediaInfo = clsTempMediaInfo;
                        break;
                    }
                }
                if (!bIsExist)
                {
                    MediaDictRules clsMediaDictRules = new MediaDictRules(new MediaDictDAO(session));
                    clsMediaDictRules.SetValidate(new MediaDictValidate());
                    // On a cache miss the medium is looked up in the media dictionary, and the
                    // result is added to the caller's list when the rules call returns a nonzero
                    // value.
                    int ret_GetMediaInfoByMediaName = clsMediaDictRules.GetMediaInfoByMediaName(strMediaName, out clsMediaInfo);
                    if (0 != ret_GetMediaInfoByMediaName)
                    {
                        clsListMediaInfo.Add(clsMediaInfo);
                    }
                }
            }

            // A null or empty media name skips the lookup and returns a fresh, empty IHDMediaInfo
            // rather than null.
            return clsMediaInfo;
        }

        /// CD正确的完整相对路径形式 mrfiles/mr/12/00000012/12345678.pdf  经过本方法变换 变成 12/mrfiles/mr/12/00000012/12345678.pdf,真正的路径 C:/CDServer/12/../**
        /// <summary>
        /// 由数据库存储的相对路径 及 路径信息媒质信息 变成磁盘中的绝对路径
        /// </summary>
        /// <param name="strRelativePath"></param>
        /// <param name="clsMedia"></param>
        /// <returns></returns>
        public string GetAbsolutePath(string strRelativePath, IHDMediaInfo clsMedia)
        {
            String strMrfileAbsolutePath = String.Empty;

            if (null != clsMedia)
            {
                if (!String.IsNullOrEmpty(strRelativePath))
                {
                    // Leading slashes are stripped so that the relative part joins each format
                    // template without a leading '/'.
                    strRelativePath = strRelativePath.TrimStart(new char[] { '/' });//去掉前导'/'
                }

                // Only DICOM, FTP, CD and network-share media are handled; any other media type,
                // or a null clsMedia, returns an empty string.
                if (IHDWSConst.MEDIATYPE_DICOM == clsMedia.strMediaType)
                {
                    strMrfileAbsolutePath = String.Format(IHDWSConst.DICOM_PATH, clsMedia.strMediaName, clsMedia.strHostName, clsMedia.strPort, strRelativePath);
                }
                else if (IHDWSConst.MEDIATYPE_FTP == clsMedia.strMediaType)
                {
                    strMrfileAbsolutePath = String.Format(IHDWSConst.FTP_PATH, clsMedia.strUserName, clsMedia.strUserPWD, clsMedia.strHostName, clsMedia.strPort, strRelativePath);
                }
                else if (IHDWSConst.MEDIATYPE_CD == clsMedia.strMediaType)
                {
                    strMrfileAbsolutePath = String.Format(IHDWSConst.CD_PATH, clsMedia.strMediaName, strRelativePath);
                }
                else if (IHDWSConst.MEDIATYPE_NETSHARE == clsMedia.strMediaType)
                {
                    strMrfileAbsolutePath = String.Format(IHDWSConst.NETSHARE_PATH, clsMedia.strHostName, strRelativePath);
                }
            }

            return strMrfileAbsolutePath;
        }
        public string GetMrFileAbsolutePath(IHDDBMrFileIndex clsDBMrFileIndex)
        {
            String strMrfileAbsolutePath = String.Empty;
            if (null == clsDBMrFileIndex)
                throw new IHDWSException("clsDBMrFileIndex不允许为NULL");

            //文件名去掉最左边的 '/'
            String strMrFileName;
            if (!String.IsNullOrEmpty(clsDBMrFileIndex.strFileName))
            {
                strMrFileName = clsDBMrFileIndex.strFileName.TrimStart(new char[] { '/' });
            }
            else
            {
                strMrFileName = clsDBMrFileIndex.strFileName;
            }

            //患者id后两位做文件夹 前面补0补全成10位
            String strClassDir, strPatientIdDir;
            // Splits the patient ID into the last two characters and the rest padded to 8 digits:
            // "12345678" gives class dir "78" and patient dir "00123456", while an ID of 2
            // characters or fewer (such as "5") is used whole as the class dir, with "00000000" as
            // the patient dir.
            if (clsDBMrFileIndex.strPatientId.Length > 2)
            {
                strClassDir = clsDBMrFileIndex.strPatientId.Substring(clsDBMrFileIndex.strPatientId.Length - 2);
                strPatientIdDir = clsDBMrFileIndex.strPatientId.Substring(0, clsDBMrFileIndex.strPatientId.Length - 2).PadLeft(8, '0');
            }
            else
            {
                strClassDir = clsDBMrFileIndex.strPatientId;
                strPatientIdDir = "00000000";
            }

            // Only FTP paths use the class and patient directories; DICOM and CD use the file name
            // alone. Any other media type, the network share included, leaves the result empty.
            switch (clsDBMrFileIndex.strMediaType)
            {
                case IHDWSConst.MEDIATYPE_FTP:
                    strMrfileAbsolutePath = String.Format(IHDWSConst.WORD_MR_FTP_PATH,
                        clsDBMrFileIndex.strUserName, clsDBMrFileIndex.strUserPwd, clsDBMrFileIndex.strHostName
                        , clsDBMrFileIndex.strPort, strClassDir, strPatientIdDir, strMrFileName);
                    break;
                case IHDWSConst.MEDIATYPE_DICOM:
                    strMrfileAbsolutePath = String.Format(IHDWSConst.DICOM_PATH, clsDBMrFileIndex.strMediaName, clsDBMrFileIndex.strHostName
                        , clsDBMrFileIndex.strPort, strMrFileName);
                    break;
                case IHDWSConst.MEDIATYPE_CD:
                    strMrfileAbsolutePath = String.Format(IHDWSConst.CD_PATH, clsDBMrFileIndex.strMediaName, strMrFileName);
                    break;
            }

            return strMrfileAbsolutePath;
        }


        public string FormatDataTime(DateTime dt)
        {
            // The slashes are added as char literals rather than in the format string, so the
            // current culture's date separator cannot replace them.
            return dt.ToString("yyyy") + '/' + dt.ToString("MM") + '/' + dt.ToString("dd");
        }


        public string ShowStructToString(int nIndex, object clsObj)
        {
            StringBuilder objShowString = new StringBuilder();
            // clsObj must not be null, since GetType is called on it directly.
            Type objType = clsObj.GetType();
            // DeclaredOnly limits the dump to fields declared on the object's own type, public or
            // not and static or instance; fields inherited from base classes are left out.
            FieldInfo[] aryFields = objType.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Public);
            for (int i = 0; i < aryFields.GetLength(0); i++)
            {
                FieldInfo objField = aryFields[i];
                object value = objField.GetValue(clsObj);
                string strValue;
                if (null == value) strValue = "NULL";
                else strValue = value.ToString();
                String strTemp;
                // A nonzero nIndex prefixes each line with the index and a tab, so dumps of
                // several objects in a list can be told apart; 0 means no prefix.
                if (0 != nIndex) strTemp = String.Format("{0}\t{1} = {2}", nIndex, objField.Name, strValue);
                else strTemp = String.Format("{0} = {1}", objField.Name, strValue);
                // Removes every "Field" substring in the whole line, value text included: a field
                // strNameField with value "FieldA" prints as "strName = A".
                String strTemp2 = strTemp.Replace("Field", "");
                objShowString.AppendLine(strTemp2);
            }
            return objShowString.ToString();
        }

        public string ShowStructToString(object clsObj)
        {
            // Convenience overload that dumps the fields without an index prefix.
            return ShowStructToString(0, clsObj);
        }
    }

}
