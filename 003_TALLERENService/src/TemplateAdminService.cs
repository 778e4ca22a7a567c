// <summary>TALLEREN.Service</summary>
// <remarks>TALLEREN.Service是与自动病历系统主界面及表格处理界面进行交互的WCF契约实现者 </remarks>
#region using

using System;
using System.ServiceModel;
using System.ServiceModel.Activation;
using TALLEREN.DataModel;
using NHibernate;
using TALLEREN.IService;
using DataDeal;
using NHibernate.Criterion;
using CAServerAdapter;
using ModelMapping;
using TALLEREN.IHDASAccess;
using DataDeal.IHDTemplet;

#endregion

namespace TALLEREN.Service
{
    /// <summary>
    /// Lets the service run when ASP.NET compatibility mode is on in the host, without requiring
    /// it.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class TemplateAdminService : IHDWSBase, ITemplateAdminService
    {
        /// <summary>
        /// Fills clsListOutpPresClass with outpatient prescription classes by ref. It returns 0
        /// when the rule reports a positive count and 1 otherwise, including when no class is
        /// found. Errors are logged and wrapped, and the session is always disconnected.
        /// </summary>
        public int GetOutpPrescClass(ref IHDOutpPrescClassList clsListOutpPresClass)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int rtn = 1;

                OutpPrescClassRules clsOutpPrescClassRules = new OutpPrescClassRules(new OutpPrescClassDAO(session));
                // The validator is attached after the rules object is built and before the query
                // runs.
                clsOutpPrescClassRules.SetValidate(new OutpPrescClassValidate());

                int nGetClsCnt = clsOutpPrescClassRules.GetOutpPrescClass(ref clsListOutpPresClass);

                if (nGetClsCnt > 0)
                {
                    rtn = 0;
                }
                StopSW("OutpService.TemplateAdminService.GetOutpPrescClass");
                return rtn;
            }
            catch (Exception e)
            {
                AddErrorLog(e);
                throw new Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                session.Disconnect();
            }
        }
    }
}
