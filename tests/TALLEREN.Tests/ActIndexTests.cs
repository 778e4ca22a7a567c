/*
 * Exercises the act-index, remind and config classes of the access library from the client side.
 * The first tests write and read acts and reminders through CIHDActIndex and CIHDActRemind, keying
 * each test's rows by a fresh patient ID. The retry theory runs UpdateRemind inside a separate
 * application domain whose configuration points at a local HTTP listener that answers every
 * request with a SOAP fault and counts the requests. The config tests write throwaway appSettings
 * files to temporary paths and read them through CIHDActConfig.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Threading;
using TALLEREN.DataModel;
using TALLEREN.IHDASAccess;
using Xunit;

namespace TALLEREN.Tests
{
    /// <summary>
    /// CIHDActIndex、CIHDActRemind 与 CIHDActConfig，对 stubs/ActServer 替身（App.config 的 8801）；
    /// 与打开服务的测试同组：Mono 下与服务打开同时发出的首个调用会超时
    /// </summary>
    [Collection("host")]
    public class ActIndexTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own 32-hex-digit ID
        /// and cannot match rows left by other tests or earlier runs.
        /// </summary>
        private readonly string m_strPatientID = Guid.NewGuid().ToString("N");
        private readonly CIHDActIndex m_clsActIndex = new CIHDActIndex();
        private readonly CIHDActRemind m_clsActRemind = new CIHDActRemind();

        [Fact]
        public void ActAndRemind_WrittenThroughTheLibraryReadBack()
        {
            // Act("OR1") gives an act with code and title OR1 and subclass OR; the temp list,
            // second remind list and delete list are passed empty.
            IHDActIndexInfoList clsList = new IHDActIndexInfoList { Act("OR1") };
            IHDRemindList clsListRemind = new IHDRemindList { Remind("r") };
            Assert.Equal(0, m_clsActIndex.InsertActIndexInfo(ref clsList, new IHDActIndexTempList(), ref clsListRemind, new IHDRemindList(), new IHDDeleteRemindList()));
            IHDActIndexInfoList clsFound = null;
            Assert.Equal(0, m_clsActIndex.GetActIndex(null, new IHDActQry { strObjectID = m_strPatientID }, ref clsFound));
            Assert.Equal("OR1", Assert.Single(clsFound).strActTitle);
            IHDRemindQry clsQry = new IHDRemindQry();
            clsQry.clsListPatientQry.Add(new LANNEVELPatientQry { strPatientID = m_strPatientID });
            IHDRemindList clsListFound = null;
            Assert.Equal(0, m_clsActRemind.SearchRemind(clsQry, ref clsListFound));
            Assert.Equal("r", Assert.Single(clsListFound).strRemindDepict);
        }

        [Fact]
        public void GetActIndexList_ReadsSerializedListOrGivesEmpty()
        {
            MemoryStream clsStream = new MemoryStream();
            new BinaryFormatter().Serialize(clsStream, new IHDActIndexInfoList { Act("OR1") });
            // Bytes produced by BinaryFormatter round-trip to the list, while null input and bytes
            // that are not a serialized list both yield an empty list instead of an exception.
            Assert.Equal("OR1", Assert.Single(m_clsActIndex.GetActIndexList(clsStream.ToArray())).strActCode);
            Assert.Empty(m_clsActIndex.GetActIndexList(null));
            Assert.Empty(m_clsActIndex.GetActIndexList(new byte[] { 1, 2, 3 }));
        }

        [Fact]
        public void NullArguments_RaiseCIHDWSException()
        {
            IHDActIndexInfoList clsListInfo = null;
            IHDRemindList clsListRemind = new IHDRemindList();
            IHDRemindList clsListNull = null;
            Assert.Throws<CIHDWSException>(() => m_clsActIndex.ActOperator(null));
            Assert.Throws<CIHDWSException>(() => m_clsActIndex.InsertActIndexInfo(ref clsListInfo, null, ref clsListRemind, null, null));
            // Only the last argument is null here, so a null delete list alone is enough to make
            // UpdateActIndexInfo throw.
            Assert.Throws<CIHDWSException>(() => m_clsActIndex.UpdateActIndexInfo(new IHDActIndexInfoList(), new IHDActIndexTempList(), ref clsListRemind, new IHDRemindList(), null));
            Assert.Throws<CIHDWSException>(() => m_clsActIndex.GetActIndexByQueryList(null, ref clsListInfo));
            Assert.Throws<CIHDWSException>(() => m_clsActRemind.InsertRemind(ref clsListNull));
            Assert.Throws<CIHDWSException>(() => m_clsActRemind.UpdateRemind(null));
            Assert.Throws<CIHDWSException>(() => m_clsActRemind.SaveRemindInfo(ref clsListNull, null, null));
        }

        /// <summary>
        /// 在另一应用程序域中（其配置指向本地假服务，该服务以给定故障回复并计数）调用 UpdateRemind，
        /// AgainConnect 与 ConnectCount 在该域的配置文件的 appSettings 中（库未给配置路径时从那里读）
        /// </summary>
        [Theory]
        [InlineData("ORA-12571: TNS:packet writer failure", "true", 3)]
        [InlineData("ORA-12571: TNS:packet writer failure", "false", 1)]
        [InlineData("ORA-00942: table or view does not exist", "true", 1)]
        public void AgainConnect_RetriesDroppedConnectionsOnly(string strFault, string strAgainConnect, int nCalls)
        {
            int nCount = 0;
            // Binding to port 0 lets the OS pick a free port; the listener is stopped at once so
            // HttpListener can claim that port for the fake service.
            TcpListener clsFreePort = new TcpListener(IPAddress.Loopback, 0);
            clsFreePort.Start();
            string strAddress = "http://127.0.0.1:" + ((IPEndPoint)clsFreePort.LocalEndpoint).Port + "/";
            clsFreePort.Stop();
            HttpListener clsListener = new HttpListener();
            clsListener.Prefixes.Add(strAddress);
            clsListener.Start();
            // A SOAP fault whose faultstring is the given Oracle message; the final asserts expect
            // that exact text back as the exception message.
            byte[] bFault = Encoding.UTF8.GetBytes("<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><s:Fault><faultcode>s:Server</faultcode><faultstring>"
                + strFault + "</faultstring></s:Fault></s:Body></s:Envelope>");
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        // GetContext blocks until a request arrives; every request, first or
                        // retried, is counted and answered with HTTP 500 and the same fault.
                        HttpListenerContext clsContext = clsListener.GetContext();
                        nCount++;
                        clsContext.Response.StatusCode = 500;
                        clsContext.Response.ContentType = "text/xml; charset=utf-8";
                        clsContext.Response.OutputStream.Write(bFault, 0, bFault.Length);
                        clsContext.Response.Close();
                    }
                }
                catch (Exception)
                {
                    // Abort ends GetContext, and with it this thread
                }
            }) { IsBackground = true }.Start();
            string strAppConfig = Path.GetTempFileName();
            // ConnectCount is fixed at 3, so with AgainConnect true the dropped-connection fault
            // is sent three times in all (first row, nCount 3); the second row turns retry off and
            // expects 1, and the third keeps retry on but uses an error that must not be retried.
            File.WriteAllText(strAppConfig, "<configuration><appSettings><add key=\"AgainConnect\" value=\"" + strAgainConnect + "\" /><add key=\"ConnectCount\" value=\"3\" /></appSettings>"
                + "<system.serviceModel><client><endpoint address=\"" + strAddress + "\" binding=\"basicHttpBinding\" contract=\"IActRemindService\" />"
                + "</client></system.serviceModel></configuration>");
            // ApplicationBase stays the test folder so the library assemblies load in the new
            // domain, while ConfigurationFile makes it read the file written above.
            AppDomain clsDomain = AppDomain.CreateDomain("AgainConnect", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = strAppConfig });
            // DoCallBack runs CallUpdateRemind in the new domain; the message comes back through
            // the domain's data slot, so it is read before the domain is unloaded.
            clsDomain.DoCallBack(CallUpdateRemind);
            string strMessage = (string)clsDomain.GetData("Message");
            AppDomain.Unload(clsDomain);
            clsListener.Abort();
            Assert.Equal(strFault, strMessage);
            // The request count is what tells the cases apart, since the message is the same
            // whether the call was made once or three times.
            Assert.Equal(nCalls, nCount);
        }

        [Fact]
        public void Config_ReadsKeysFromFileOrAppSettings()
        {
            // Values mix cases (TRUE, False), so the boolean keys must be parsed without regard to
            // case; LogLevel and LOG_BAK come back as written.
            CIHDActConfig clsConfig = new CIHDActConfig(WriteConfig("VALID", "TRUE", "AgainConnect", "False", "ConnectCount", "5", "LogLevel", "INFO", "LOG_BAK", "bak"));
            Assert.True(clsConfig.bValid);
            Assert.False(clsConfig.bAgainConnect);
            Assert.Equal(5, clsConfig.nConnectCount);
            Assert.Equal("INFO", clsConfig.strLogLevel);
            Assert.Equal("bak", clsConfig.strLogBak);
            // Without a path the settings come from the test project's own configuration, where
            // LogLevel is expected to be ERROR.
            clsConfig = new CIHDActConfig();
            Assert.True(clsConfig.bValid && clsConfig.bAgainConnect);
            Assert.Equal(3, clsConfig.nConnectCount);
            Assert.Equal("ERROR", clsConfig.strLogLevel);
        }

        [Theory]
        [InlineData("VALID", "yes", "VALID结点配置信息错误!")]
        [InlineData("VALID", null, "配置文件中VALID结点不存在!")]
        [InlineData("AgainConnect", "1", "AgainConnect配置信息错误!")]
        [InlineData("AgainConnect", null, "配置文件中AgainConnect结点不存在!")]
        [InlineData("ConnectCount", "three", "ConnectCount配置信息错误!")]
        [InlineData("ConnectCount", null, "配置文件中ConnectCount结点不存在!")]
        public void Config_RejectsBadOrMissingKeys(string strKey, string strValue, string strMessage)
        {
            // A null value writes a file with no keys, giving the missing-key case; otherwise only
            // the key under test is present.
            CIHDActConfig clsConfig = new CIHDActConfig(strValue == null ? WriteConfig() : WriteConfig(strKey, strValue));
            // The error is raised when the property is read, not in the constructor, so the read
            // is wrapped in a delegate for Assert.Throws; the cast on the last lambda gives the
            // nested conditional its type.
            Func<object> read = strKey == "VALID" ? () => clsConfig.bValid : strKey == "AgainConnect" ? () => clsConfig.bAgainConnect : (Func<object>)(() => clsConfig.nConnectCount);
            Assert.Equal(strMessage, Assert.Throws<CIHDWSException>(read).Message);
        }

        /// <summary>
        /// A call that returns normally leaves Message unset, so the equality assert fails; only
        /// CIHDWSException is caught here.
        /// </summary>
        private static void CallUpdateRemind()
        {
            try
            {
                new CIHDActRemind().UpdateRemind(new IHDRemindList());
            }
            catch (CIHDWSException e)
            {
                AppDomain.CurrentDomain.SetData("Message", e.Message);
            }
        }

        /// <summary>
        /// Takes alternating keys and values, e.g. ("VALID", "TRUE") writes one add element; an odd
        /// count indexes past the end, and values are not XML-escaped. Each call returns a new temp
        /// file path.
        /// </summary>
        private static string WriteConfig(params string[] listKeyValue)
        {
            StringBuilder sb = new StringBuilder("<configuration><appSettings>");
            for (int i = 0; i < listKeyValue.Length; i += 2)
            {
                sb.AppendFormat("<add key=\"{0}\" value=\"{1}\" />", listKeyValue[i], listKeyValue[i + 1]);
            }
            string strPath = Path.GetTempFileName();
            File.WriteAllText(strPath, sb.Append("</appSettings></configuration>").ToString());
            return strPath;
        }

        private IHDActIndexInfo Act(string strCode)
        {
            // The subclass code is the first two characters of the code, so "OR1" gives OR and a
            // code shorter than two characters throws.
            return new IHDActIndexInfo { strObjectID = m_strPatientID, strActSubClassCode = strCode.Substring(0, 2), strActCode = strCode, strActTitle = strCode, dtActTime = DateTime.Today };
        }

        private IHDRemind Remind(string strDepict)
        {
            return new IHDRemind { strPatientID = m_strPatientID, strRemindDepict = strDepict };
        }
    }
}
