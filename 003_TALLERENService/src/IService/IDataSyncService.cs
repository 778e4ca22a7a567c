/*
 * Declares the WCF contract for dictionary tables addressed by name. GetDictInfo returns a table's
 * rows by ref, and UpdateDictInfo sends a list for the named table by value.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using TALLEREN.DataModel;

namespace TALLEREN.IService
{
    /// <summary>
    /// DataSyncService 的服务契约
    /// </summary>
    [ServiceContract]
    public interface IDataSyncService
    {
        [OperationContract]
        int GetDictInfo(string strTableName, ref DictInfoList clsListDictInfo);

        [OperationContract]
        int UpdateDictInfo(string strTableName, DictInfoList clsListDictInfo);
    }
}
