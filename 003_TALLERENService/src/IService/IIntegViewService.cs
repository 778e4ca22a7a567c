/*
 * Declares a WCF contract for lookups that return int and deliver lists or a patient record
 * through ref parameters, plus a parameterless Initialize operation. Several lookups are keyed by
 * a PatientInfo object together with a visit ID string.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using TALLEREN.DataModel;

namespace TALLEREN.IService
{
    /// <summary>
    /// IntegViewService 的服务契约
    /// </summary>
    [ServiceContract]
    public interface IIntegViewService
    {
        [OperationContract]
        int GetPatientConditionList(DisplayLevel eEventLevel, PatientInfo patientInfo, string visitID, ref PatConditionList patConditonList);

        [OperationContract]
        int GetExamInfoList(PatientInfo patientInfo, string visitID, ref ExamInfoList examInfoList);

        [OperationContract]
        int GetLabTestInfoList(PatientInfo patientInfo, string visitID, ref LabTestInfoList labTestInfoList);

        /// <summary>
        /// Takes the hospital code and the local patient ID as strings and fills patientInfo, which
        /// is the same type the list operations above take as input.
        /// </summary>
        [OperationContract]
        int GetPatientInfo(string HospitalCode, string PatLocalID, ref PatientInfo patientInfo);

        [OperationContract]
        int GetEventInfo(ActIndexQry actIndexQry, ref EventInfoList eventInfoList);

        [OperationContract]
        int SearchActIndex(ActIndexQry actIndexQry, ref ActIndexList actIndexList);

        [OperationContract]
        int GetActDetail(IntegViewActIndex actIndex, ref ActDetailList actDetailList);

        [OperationContract]
        int GetADTLogList(ADTLogQry qry, ref ADTLogList list);

        [OperationContract]
        int Initialize();
    }
}
