/*
 * Declares a one-operation WCF contract that returns the outpatient prescription classes through a
 * ref list, along with an int status.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Activation;
using TALLEREN.DataModel;
using TALLEREN.IHDASAccess;

namespace TALLEREN.IService
{
    /// <summary>
    /// TemplateAdminService 的服务契约
    /// </summary>
    [ServiceContract]
    public interface ITemplateAdminService
    {
        [OperationContract]
        int GetOutpPrescClass(ref IHDOutpPrescClassList clsListOutpPresClass);
    }
}
