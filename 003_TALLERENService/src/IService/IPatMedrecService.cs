/*
 * Declares the WCF contract for a patient's outpatient medical records and for department
 * templates built on the disease dictionary type. Records are read by patient id and outpatient
 * id, and templates are read by department code.
 */
using System;
using System.ServiceModel;
using TALLEREN.DataModel;

namespace TALLEREN.IService
{
    /// <summary>
    /// PatMedrecService 的服务契约
    /// </summary>
    [ServiceContract]
    public interface IPatMedrecService
    {
        [OperationContract]
        int GetPatMedrec(string strPatientId, int nOutpId, ref IHDOutpMedrec clsOutpMedrec);

        [OperationContract]
        int SavePatMedrec(IHDOutpMedrec clsOutpMedrec);

        [OperationContract]
        int UpdatePatMedrec(IHDOutpMedrec clsOutpMedrec);

        [OperationContract]
        int GetPatMedrecList(string strPatientId, ref IHDOutpMedrecList clsOutpMedrecList);

        [OperationContract]
        int SaveMedrecTemplet(IHDDiseaseDict clsDiseaseDict);

        [OperationContract]
        int GetMedrecTemplets(string strDeptCode, ref IHDDiseaseDictList clsDiseaseDictList);

        [OperationContract]
        int DeleteMedrecTemplet(IHDDiseaseDict clsDiseaseDict);

        /// <summary>
        /// Unlike the save and delete operations, the update sends a symptom string separately from
        /// the template object.
        /// </summary>
        [OperationContract]
        int UpdateMedrecTemplet(IHDDiseaseDict clsDiseaseDict, string strSymptom);
    }
}
