// Example of the act-index/remind client library: calls each public operation of CIHDActIndex and
// CIHDActRemind against the server named in App.config (the stand-in stubs/ActServer) and prints
// what comes back. Every run uses a patient ID of its own, so the queries see only its own data.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using TALLEREN.DataModel;
using TALLEREN.IHDASAccess;

namespace ActExample
{
    /// <summary>
    /// 活动索引客户端库示例
    /// </summary>
    internal class Program
    {
        /// <summary>
        /// The steps build on each other: later calls reuse clsTemp, the acts and reminders that
        /// earlier calls left in their lists (lActID, lRemindID, status), so reordering them
        /// changes what the queries find.
        /// </summary>
        private static void Main(string[] args)
        {
            // The ID comes from the clock time to the millisecond, e.g. 14:05:09.123 gives
            // "P140509123".
            string strPatientID = "P" + DateTime.Now.ToString("HHmmssfff");
            // Midnight today; each act time below is an hour offset from it, e.g. AddHours(9) is
            // 09:00.
            DateTime dtDay = DateTime.Today;
            CIHDActIndex clsActIndex = new CIHDActIndex();
            CIHDActRemind clsActRemind = new CIHDActRemind();

            // One act-index operation, reused by every write below; strActClientId carries the
            // patient ID so the stored temps can be filtered by it afterwards.
            IHDActIndexTemp clsTemp = new IHDActIndexTemp { strObjectId = strPatientID, strActCode = "ORD01", eActOperatorId = LANNEVELEnumActOperatorID.DOCTORORDER_ADD, strActClientId = strPatientID };
            clsActIndex.ActOperator(new IHDActIndexTempList { clsTemp });
            IHDActIndexTempList clsListTemp = new IHDActIndexTempList();
            // Reads every stored temp straight through the service client, so the count below
            // keeps only those whose strActClientId is this run's patient ID.
            new ActIndexServiceClient().GetActIndexTemp(ref clsListTemp);
            Console.WriteLine("ActOperator: stored temps of " + strPatientID + ": " + clsListTemp.FindAll(clsStoredTemp => clsStoredTemp.strActClientId == strPatientID).Count);

            // Three acts for visit 1: ORD01 at 08:00, VS01 at 09:00 and VS02 at 10:00, which the
            // time-window and name queries below are built around.
            IHDActIndexInfoList clsListInfo = new IHDActIndexInfoList
            {
                NewAct(strPatientID, "ORDER", "ORD01", "医嘱", dtDay.AddHours(8)),
                NewAct(strPatientID, "VITAL", "VS01", "体温", dtDay.AddHours(9)),
                NewAct(strPatientID, "VITAL", "VS02", "脉搏", dtDay.AddHours(10)),
            };
            IHDRemindList clsListInsertRemind = new IHDRemindList { NewRemind(strPatientID, "R1") };
            // The act list and the insert-remind list go by ref, and what gets printed is whatever
            // the call left in them; the update-remind and delete-remind lists are empty.
            int nRet = clsActIndex.InsertActIndexInfo(ref clsListInfo, new IHDActIndexTempList { clsTemp }, ref clsListInsertRemind, new IHDRemindList(), new IHDDeleteRemindList());
            ShowActs("InsertActIndexInfo", nRet, clsListInfo);
            ShowReminds("  with insert remind", nRet, clsListInsertRemind);

            IHDActIndexInfo clsInfo = NewAct(strPatientID, "ORDER", "ORD02", "会诊", dtDay.AddHours(11));
            // The same object is written twice: first with false, printed as the insert, then with
            // true after a title change, printed as the update, so the second call sees what the
            // first left in clsInfo by ref.
            nRet = clsActIndex.WriteClinicRecordActionIndex(false, ref clsInfo, clsTemp);
            ShowActs("WriteClinicRecordActionIndex(insert)", nRet, new[] { clsInfo });
            clsInfo.strActTitle = "会诊(改)";
            nRet = clsActIndex.WriteClinicRecordActionIndex(true, ref clsInfo, clsTemp);
            ShowActs("WriteClinicRecordActionIndex(update)", nRet, new[] { clsInfo });

            clsListInfo[0].strActStatusCode = "DONE";
            IHDRemindList clsListNone = new IHDRemindList();
            // Only ORD01, now with status DONE, is passed, with empty temp and remind lists; its
            // lActID is whatever InsertActIndexInfo left in the list.
            nRet = clsActIndex.UpdateActIndexInfo(new IHDActIndexInfoList { clsListInfo[0] }, new IHDActIndexTempList(), ref clsListNone, new IHDRemindList(), new IHDDeleteRemindList());
            Console.WriteLine("UpdateActIndexInfo: ret=" + nRet + " (lActID " + clsListInfo[0].lActID + " -> status DONE)");

            IHDActInfoDictList clsListDict = new IHDActInfoDictList();
            nRet = clsActIndex.GetActDict(ref clsListDict);
            Console.Write("GetActDict: ret=" + nRet + ", codes:");
            clsListDict.ForEach(clsDict => Console.Write(" " + clsDict.strActCode + "=" + clsDict.strActName));
            Console.WriteLine();

            IHDActIndexInfoList clsListFound = new IHDActIndexInfoList();
            // The query keeps this patient's acts with status DONE, which should be ORD01 after
            // the update above.
            nRet = clsActIndex.GetActIndex(null, new IHDActQry { strObjectID = strPatientID, strActStatusCode = "DONE" }, ref clsListFound);
            ShowActs("GetActIndex(status DONE)", nRet, clsListFound);
            BinaryFormatter clsFormatter = new BinaryFormatter();
            MemoryStream clsStream = new MemoryStream();
            // The found list is serialized into bytes with BinaryFormatter; GetActIndexList takes
            // those bytes and returns a list itself, so 0 is printed as its return code.
            clsFormatter.Serialize(clsStream, clsListFound);
            ShowActs("GetActIndexList(bytes of the list above)", 0, clsActIndex.GetActIndexList(clsStream.ToArray()));

            // clsListFound is passed by ref and reused for every query below, so each call leaves
            // its own result in it.
            nRet = clsActIndex.GetOrderByActIndex(null, new IHDActDetailQuery { strObjectID = strPatientID, strActSubClassCode = "ORDER" }, ref clsListFound);
            ShowActs("GetOrderByActIndex(ORDER)", nRet, clsListFound);
            // The window runs from 09:00 to 12:00 today: VS01 at 09:00 falls on its lower bound
            // and VS02 at 10:00 inside it.
            IHDActDetailQuery clsVitalQry = new IHDActDetailQuery { strObjectID = strPatientID, strActSubClassCode = "VITAL", dtActTimeFrom = dtDay.AddHours(9), dtActTimeTo = dtDay.AddHours(12) };
            nRet = clsActIndex.GetVitalSignByActIndex(clsVitalQry, ref clsListFound);
            ShowActs("GetVitalSignByActIndex(VITAL 9-12h)", nRet, clsListFound);
            // The name array holds the title given to VS02 in the list above.
            nRet = clsActIndex.GetVitalSignAndCustomizeSignInfo(null, clsVitalQry, new[] { "脉搏" }, ref clsListFound);
            ShowActs("GetVitalSignAndCustomizeSignInfo(脉搏)", nRet, clsListFound);
            // Two queries in one list, one for VS01 and one for ORD02.
            IHDActQueryList clsListQry = new IHDActQueryList
            {
                new IHDActQry { strObjectID = strPatientID, strActCode = "VS01" },
                new IHDActQry { strObjectID = strPatientID, strActCode = "ORD02" },
            };
            nRet = clsActIndex.GetActIndexByQueryList(clsListQry, ref clsListFound);
            ShowActs("GetActIndexByQueryList(VS01 or ORD02)", nRet, clsListFound);

            IHDRemindList clsListRemind = new IHDRemindList { NewRemind(strPatientID, "R2"), NewRemind(strPatientID, "R3") };
            nRet = clsActRemind.InsertRemind(ref clsListRemind);
            ShowReminds("InsertRemind", nRet, clsListRemind);
            clsListRemind[0].strRemindDepict = "R2(改)";
            nRet = clsActRemind.UpdateRemind(new IHDRemindList { clsListRemind[0] });
            Console.WriteLine("UpdateRemind: ret=" + nRet);
            // The delete uses the lRemindID of the second reminder as InsertRemind left it, so it
            // depends on the insert having run first.
            nRet = clsActRemind.DeleteRemind(new IHDDeleteRemind { strPatientID = strPatientID, lRemindID = clsListRemind[1].lRemindID });
            Console.WriteLine("DeleteRemind(lRemindID " + clsListRemind[1].lRemindID + "): ret=" + nRet);
            IHDRemindList clsListSave = new IHDRemindList { NewRemind(strPatientID, "R4") };
            // Only the insert list is given; the other two lists are passed as null.
            nRet = clsActRemind.SaveRemindInfo(ref clsListSave, null, null);
            ShowReminds("SaveRemindInfo(insert)", nRet, clsListSave);
            // nDeleteFlag 0 asks for reminders that are not deleted; the patient filter goes in
            // clsListPatientQry, and the result replaces clsListRemind.
            IHDRemindQry clsRemindQry = new IHDRemindQry { nDeleteFlag = 0 };
            clsRemindQry.clsListPatientQry.Add(new LANNEVELPatientQry { strPatientID = strPatientID });
            nRet = clsActRemind.SearchRemind(clsRemindQry, ref clsListRemind);
            ShowReminds("SearchRemind(not deleted)", nRet, clsListRemind);
        }

        private static IHDActIndexInfo NewAct(string strPatientID, string strSubClass, string strCode, string strTitle, DateTime dtActTime)
        {
            // Every act goes to visit 1 with class code MR, and the same text fills both
            // strActDepict and strActTitle.
            return new IHDActIndexInfo { strObjectID = strPatientID, nVisitID = 1, strActClassCode = "MR", strActSubClassCode = strSubClass, strActCode = strCode, strActDepict = strTitle, strActTitle = strTitle, dtActTime = dtActTime };
        }

        private static IHDRemind NewRemind(string strPatientID, string strDepict)
        {
            // Every reminder is for visit 1 with type MR_RECORDING; only the text differs.
            return new IHDRemind { strPatientID = strPatientID, nVisitID = 1, eRemindType = IHDEnumRemindType.MR_RECORDING, strRemindDepict = strDepict };
        }

        private static void ShowActs(string strOperation, int nRet, IEnumerable<IHDActIndexInfo> listAct)
        {
            Console.WriteLine(strOperation + ": ret=" + nRet);
            foreach (IHDActIndexInfo clsActIndexInfo in listAct)
            {
                // One line per act: lActID, sub-class/code, title, time as HH:mm and status.
                Console.WriteLine(string.Format("  lActID={0} {1}/{2} {3} {4:HH:mm} status={5}", clsActIndexInfo.lActID, clsActIndexInfo.strActSubClassCode, clsActIndexInfo.strActCode, clsActIndexInfo.strActTitle, clsActIndexInfo.dtActTime, clsActIndexInfo.strActStatusCode));
            }
        }

        private static void ShowReminds(string strOperation, int nRet, IEnumerable<IHDRemind> listRemind)
        {
            Console.WriteLine(strOperation + ": ret=" + nRet);
            foreach (IHDRemind clsRemind in listRemind)
            {
                // One line per reminder with its ID, text and delete flag.
                Console.WriteLine(string.Format("  lRemindID={0} {1} deleted={2}", clsRemind.lRemindID, clsRemind.strRemindDepict, clsRemind.nDeleteFlag));
            }
        }
    }
}
