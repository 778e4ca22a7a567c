/*
 * Declares the WCF contract for trail items and their reminders. It inserts, reads, updates and
 * deletes trail items, either alone or together with reminder lists. It also reads an EMR time
 * line and removes reminders tied to a quality-control message.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Xml.Serialization;
using TALLEREN.DataModel;
using TALLEREN.IHDASAccess;

namespace TALLEREN.IService
{
    /// <summary>
    /// RemindService 的服务契约
    /// </summary>
    [ServiceContract]
    public interface IRemindService
    {
        /// <summary>
        /// The list is passed by ref on insert, so the reply carries it back. That is how the
        /// caller sees anything the service sets on the items.
        /// </summary>
        [OperationContract]
        int InsertTrailItems(ref IHDTrailItemsList clsListTrailItems);

        [OperationContract]
        int GetTrailItemsInfoByItemID(long lItemID, ref IHDTrailItems clsTrailItems);

        [OperationContract]
        int UpdateTrailItem(IHDTrailItems clsTrailItems);

        [OperationContract]
        int GetEMRTimeLine(string strEMRTypeID, ref IHDTimeLineList clsListTimeLine);

        /// <summary>
        /// Here both lists come back by ref, while the update and delete operations send theirs one
        /// way only.
        /// </summary>
        [OperationContract]
        int InsertTrailItemAndRemind(ref IHDTrailItemsList clsListTrailItems, ref IHDRemindList clsListRemind);

        [OperationContract]
        int UpdateTrailItemAndRemind(IHDTrailItems clsTrailItems, IHDRemindList clsListRemind);

        [OperationContract]
        int DeleteTrailItemAndRemind(IHDTrailItems clsTrailItems, IHDDeleteRemind clsDeleteRemind);

        [OperationContract]
        int DeleteMedicalQCMSGRemind(IHDMedicalQCMSG clsMedicalQCMSG, IHDRemindList clsListRemind);
    }
}
