/*
 * Declares the WCF contract for in-hospital prescriptions. It saves prescriptions together with
 * their temp rows, deletes them by prescription number, searches them by patient id and a list of
 * visit ids, fetches a new prescription id, and looks up the inpatient by patient id or inpatient
 * number.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using TALLEREN.DataModel;
using TALLEREN.IHDASAccess;

namespace TALLEREN.IService
{
    /// <summary>
    /// PrescService 的服务契约
    /// </summary>
    [ServiceContract]
    public interface IPrescService
    {
        [OperationContract]
        int SaveInHosPresc(IHDInHosPrescList clsListInHosPresc, IHDInHosPrescTempList clsListInHosPrescTemp);

        [OperationContract]
        int DeleteInHosPresc(List<string> strListPrescNo);

        [OperationContract]
        int SearchInpPresc(string strPatientId, List<int> nListVisitId, ref IHDInHosPrescList clsListInHosPresc);

        [OperationContract]
        int FetchNewInHosPrescID(ref int nPrescID);

        [OperationContract]
        int SearchPatsInfoByPID(string strPatientId, ref IHDInpPatInfo clsInpPatInfo);

        /// <summary>
        /// nInpNo is a nullable int, so the request can carry no number at all.
        /// </summary>
        [OperationContract]
        int SearchPatsInfoByInpNo(int? nInpNo, ref IHDInpPatInfo clsInpPatInfo);
    }
}
