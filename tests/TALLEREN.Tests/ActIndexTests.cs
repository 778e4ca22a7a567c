using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Threading;
using TALLEREN.DataModel;
using TALLEREN.IHDASAccess;
using TALLEREN.Service.ActIndex;
using Xunit;

namespace TALLEREN.Tests
{
    /// <summary>
    /// CIHDActIndex、CIHDActRemind、CIHDActConfig 与 ActServiceAccess，对 stubs/ActServer 替身（App.config 的 8801）
    /// </summary>
    public class ActIndexTests
    {
        private readonly string m_strPatientID = Guid.NewGuid().ToString("N");
        private readonly CIHDActIndex m_clsActIndex = new CIHDActIndex();
        private readonly CIHDActRemind m_clsActRemind = new CIHDActRemind();

        [Fact]
        public void WriteActIndex_HandsTempsToActOperator()
        {
            ActServiceAccess.Instance.WriteActIndex(new IHDActIndexTempList { new IHDActIndexTemp { strActClientId = m_strPatientID } });
            IHDActIndexTempList clsList = null;
            new ActIndexServiceClient().GetActIndexTemp(ref clsList);
            Assert.NotNull(Assert.Single(clsList, t => t.strActClientId == m_strPatientID).lSerialNo);
        }

        [Fact]
        public void InsertActIndexInfo_NumbersActsAndReminds()
        {
            IHDActIndexInfoList clsList = new IHDActIndexInfoList { Act("OR1", 8), Act("VS1", 9) };
            IHDRemindList clsListRemind = new IHDRemindList { Remind("r") };
            Assert.Equal(0, m_clsActIndex.InsertActIndexInfo(ref clsList, new IHDActIndexTempList(), ref clsListRemind, new IHDRemindList(), new IHDDeleteRemindList()));
            Assert.NotNull(clsListRemind[0].lRemindID);
            Assert.Equal(clsList[1].lActID, Assert.Single(Query(new IHDActQry { strActCode = "VS1" })).lActID);
        }

        [Fact]
        public void UpdateActIndexInfo_ChangesStoredAct()
        {
            IHDActIndexInfoList clsList = Insert(Act("OR1", 8));
            clsList[0].strActStatusCode = "DONE";
            IHDRemindList clsListRemind = new IHDRemindList();
            Assert.Equal(0, m_clsActIndex.UpdateActIndexInfo(clsList, new IHDActIndexTempList(), ref clsListRemind, new IHDRemindList(), new IHDDeleteRemindList()));
            IHDActIndexInfoList clsFound = null;
            m_clsActIndex.GetActIndexByQueryList(new IHDActQueryList { new IHDActQry { strObjectID = m_strPatientID, strActStatusCode = "DONE" } }, ref clsFound);
            Assert.Equal(clsList[0].lActID, Assert.Single(clsFound).lActID);
        }

        [Fact]
        public void WriteClinicRecordActionIndex_InsertsThenUpdates()
        {
            IHDActIndexInfo clsAct = Act("MR1", 8);
            Assert.Equal(0, m_clsActIndex.WriteClinicRecordActionIndex(false, ref clsAct, new IHDActIndexTemp()));
            clsAct.strActTitle = "changed";
            Assert.Equal(0, m_clsActIndex.WriteClinicRecordActionIndex(true, ref clsAct, null));
            Assert.Equal("changed", Assert.Single(Query(new IHDActQry { lActID = clsAct.lActID })).strActTitle);
        }

        [Fact]
        public void GetActDict_HoldsCodesOfStoredActs()
        {
            Insert(Act(m_strPatientID, 8));
            IHDActInfoDictList clsList = null;
            Assert.Equal(0, m_clsActIndex.GetActDict(ref clsList));
            Assert.Single(clsList, d => d.strActCode == m_strPatientID);
        }

        [Fact]
        public void DetailQueries_FilterStoredActs()
        {
            Insert(Act("OR1", 8), Act("VS1", 9), Act("VS2", 10));
            IHDActIndexInfoList clsList = null;
            m_clsActIndex.GetOrderByActIndex(null, new IHDActDetailQuery { strObjectID = m_strPatientID, strActSubClassCode = "OR" }, ref clsList);
            Assert.Equal("OR1", Assert.Single(clsList).strActCode);
            IHDActDetailQuery clsQry = new IHDActDetailQuery { strObjectID = m_strPatientID, strActSubClassCode = "VS", dtActTimeFrom = DateTime.Today.AddHours(9.5) };
            m_clsActIndex.GetVitalSignByActIndex(clsQry, ref clsList);
            Assert.Equal("VS2", Assert.Single(clsList).strActCode);
            clsQry.dtActTimeFrom = null;
            Assert.Equal(0, m_clsActIndex.GetVitalSignAndCustomizeSignInfo(null, clsQry, new[] { "VS1" }, ref clsList));
            Assert.Equal("VS1", Assert.Single(clsList).strActCode);
        }

        [Fact]
        public void GetActIndexList_ReadsSerializedListOrGivesEmpty()
        {
            MemoryStream clsStream = new MemoryStream();
            new BinaryFormatter().Serialize(clsStream, new IHDActIndexInfoList { Act("OR1", 8) });
            Assert.Equal("OR1", Assert.Single(m_clsActIndex.GetActIndexList(clsStream.ToArray())).strActCode);
            Assert.Empty(m_clsActIndex.GetActIndexList(null));
            Assert.Empty(m_clsActIndex.GetActIndexList(new byte[] { 1, 2, 3 }));
        }

        [Fact]
        public void Reminds_InsertUpdateDeleteSaveSearch()
        {
            IHDRemindList clsList = new IHDRemindList { Remind("a"), Remind("b") };
            Assert.Equal(0, m_clsActRemind.InsertRemind(ref clsList));
            clsList[0].strRemindDepict = "a2";
            Assert.Equal(0, m_clsActRemind.UpdateRemind(new IHDRemindList { clsList[0] }));
            Assert.Equal(0, m_clsActRemind.DeleteRemind(new IHDDeleteRemind { lRemindID = clsList[1].lRemindID }));
            IHDRemindList clsListSave = new IHDRemindList { Remind("c") };
            Assert.Equal(0, m_clsActRemind.SaveRemindInfo(ref clsListSave, null, null));
            IHDRemindQry clsQry = new IHDRemindQry { nDeleteFlag = 0 };
            clsQry.clsListPatientQry.Add(new LANNEVELPatientQry { strPatientID = m_strPatientID });
            Assert.Equal(0, m_clsActRemind.SearchRemind(clsQry, ref clsList));
            Assert.Equal(new[] { "a2", "c" }, clsList.ConvertAll(r => r.strRemindDepict));
        }

        [Fact]
        public void NullArguments_RaiseCIHDWSException()
        {
            IHDActIndexInfoList clsListInfo = null;
            IHDRemindList clsListRemind = new IHDRemindList();
            IHDRemindList clsListNull = null;
            Assert.Throws<CIHDWSException>(() => m_clsActIndex.ActOperator(null));
            Assert.Throws<CIHDWSException>(() => m_clsActIndex.InsertActIndexInfo(ref clsListInfo, null, ref clsListRemind, null, null));
            Assert.Throws<CIHDWSException>(() => m_clsActIndex.UpdateActIndexInfo(new IHDActIndexInfoList(), new IHDActIndexTempList(), ref clsListRemind, new IHDRemindList(), null));
            Assert.Throws<CIHDWSException>(() => m_clsActIndex.GetActIndexByQueryList(null, ref clsListInfo));
            Assert.Throws<CIHDWSException>(() => m_clsActRemind.InsertRemind(ref clsListNull));
            Assert.Throws<CIHDWSException>(() => m_clsActRemind.UpdateRemind(null));
            Assert.Throws<CIHDWSException>(() => m_clsActRemind.SaveRemindInfo(ref clsListNull, null, null));
        }

        /// <summary>
        /// 在另一应用程序域中（其配置指向本地假服务，该服务以给定故障回复并计数）调用 UpdateRemind，
        /// AgainConnect 与 ConnectCount 经 ConfigPath 的文件给出
        /// </summary>
        [Theory]
        [InlineData("ORA-12571: TNS:packet writer failure", "true", 3)]
        [InlineData("ORA-12571: TNS:packet writer failure", "false", 1)]
        [InlineData("ORA-00942: table or view does not exist", "true", 1)]
        public void AgainConnect_RetriesDroppedConnectionsOnly(string strFault, string strAgainConnect, int nCalls)
        {
            int nCount = 0;
            TcpListener clsFreePort = new TcpListener(IPAddress.Loopback, 0);
            clsFreePort.Start();
            string strAddress = "http://127.0.0.1:" + ((IPEndPoint)clsFreePort.LocalEndpoint).Port + "/";
            clsFreePort.Stop();
            HttpListener clsListener = new HttpListener();
            clsListener.Prefixes.Add(strAddress);
            clsListener.Start();
            byte[] bFault = Encoding.UTF8.GetBytes("<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><s:Fault><faultcode>s:Server</faultcode><faultstring>"
                + strFault + "</faultstring></s:Fault></s:Body></s:Envelope>");
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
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
            File.WriteAllText(strAppConfig, "<configuration><system.serviceModel><client><endpoint address=\"" + strAddress + "\" binding=\"basicHttpBinding\" contract=\"IActRemindService\" />"
                + "</client></system.serviceModel></configuration>");
            AppDomain clsDomain = AppDomain.CreateDomain("AgainConnect", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = strAppConfig });
            clsDomain.SetData("ConfigPath", WriteConfig("AgainConnect", strAgainConnect, "ConnectCount", "3"));
            clsDomain.DoCallBack(CallUpdateRemind);
            string strMessage = (string)clsDomain.GetData("Message");
            AppDomain.Unload(clsDomain);
            clsListener.Abort();
            Assert.Equal(strFault, strMessage);
            Assert.Equal(nCalls, nCount);
        }

        [Fact]
        public void Config_ReadsKeysFromFileOrAppSettings()
        {
            CIHDActConfig clsConfig = new CIHDActConfig(WriteConfig("VALID", "TRUE", "AgainConnect", "False", "ConnectCount", "5", "LogLevel", "INFO", "LOG_BAK", "bak"));
            Assert.True(clsConfig.bValid);
            Assert.False(clsConfig.bAgainConnect);
            Assert.Equal(5, clsConfig.nConnectCount);
            Assert.Equal("INFO", clsConfig.strLogLevel);
            Assert.Equal("bak", clsConfig.strLogBak);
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
            CIHDActConfig clsConfig = new CIHDActConfig(strValue == null ? WriteConfig() : WriteConfig(strKey, strValue));
            Func<object> read = strKey == "VALID" ? () => clsConfig.bValid : strKey == "AgainConnect" ? () => clsConfig.bAgainConnect : (Func<object>)(() => clsConfig.nConnectCount);
            Assert.Equal(strMessage, Assert.Throws<CIHDWSException>(read).Message);
        }

        private static void CallUpdateRemind()
        {
            try
            {
                new CIHDActRemind { ConfigPath = (string)AppDomain.CurrentDomain.GetData("ConfigPath") }.UpdateRemind(new IHDRemindList());
            }
            catch (CIHDWSException e)
            {
                AppDomain.CurrentDomain.SetData("Message", e.Message);
            }
        }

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

        private IHDActIndexInfo Act(string strCode, int nHour)
        {
            return new IHDActIndexInfo { strObjectID = m_strPatientID, strActSubClassCode = strCode.Substring(0, 2), strActCode = strCode, strActTitle = strCode, dtActTime = DateTime.Today.AddHours(nHour) };
        }

        private IHDRemind Remind(string strDepict)
        {
            return new IHDRemind { strPatientID = m_strPatientID, strRemindDepict = strDepict };
        }

        private IHDActIndexInfoList Insert(params IHDActIndexInfo[] listAct)
        {
            IHDActIndexInfoList clsList = new IHDActIndexInfoList();
            clsList.AddRange(listAct);
            IHDRemindList clsListRemind = new IHDRemindList();
            m_clsActIndex.InsertActIndexInfo(ref clsList, new IHDActIndexTempList(), ref clsListRemind, new IHDRemindList(), new IHDDeleteRemindList());
            return clsList;
        }

        private IHDActIndexInfoList Query(IHDActQry clsQry)
        {
            IHDActIndexInfoList clsList = null;
            clsQry.strObjectID = m_strPatientID;
            m_clsActIndex.GetActIndex(null, clsQry, ref clsList);
            return clsList;
        }
    }
}
