/*
 * Declares the WCF contract for exam orders and appointments, exam bill items, doctor and nurse
 * messages, exam templates and their items, and ECG exam data. Results come back through ref
 * arguments beside an int status. Several operations have a variant whose first parameter is an
 * NHibernate ISession, with names ending in ForIntegration or given by the Name property. Order
 * writes take an IHDActIndexTempList and return an IHDActIndexInfoList by ref.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.ServiceModel;
using NHibernate;
using TALLEREN.DataModel;

namespace TALLEREN.IService
{
    /// <summary>
    /// ExamService 的服务契约
    /// </summary>
    [ServiceContract]
    public interface IExamService
    {
        [OperationContract]
        int GetPatExamList(IHDPatExamQry clsPatExamQry, ref IHDPatExamList clsListPatExam);

        [OperationContract]
        int SearchDoctorMessageInfoList(IHDMessageQry clsIHDMessageQry, ref IHDMessageInfoList clsListMessageInfo);

        [OperationContract]
        int SearchNurseMessageInfoList(IHDMessageQry clsIHDMessageQry, ref IHDMessageInfoList clsListMessageInfo);

        [OperationContract]
        int InsertPatExamOrder(IHDPatExamOrder clsPatExamOrder, IHDActIndexTempList clsListActIndexTemp, ref IHDActIndexInfoList clsListActIndex);

        [OperationContract]
        int InsertIntoExamBillItems(IHDPatExamOrder clsPatExamOrder);

        /// <summary>
        /// WCF needs a unique operation name for each overload, so Name gives this ISession
        /// overload a separate name on the wire.
        /// </summary>
        [OperationContract(Name = "InsertIntoExamBillItems2")]
        int InsertIntoExamBillItems(ISession session, IHDPatExamOrder clsPatExamOrder);

        [OperationContract]
        int GetExamBillItemsCostsByItemCode(string strExamItemCode, ref double? dCosts);

        [OperationContract]
        int CancelPatExamOrder(string strExamNo, IHDActIndexTempList clsListActIndexTemp, ref IHDActIndexInfoList clsListActIndex);

        /// <summary>
        /// Same as CancelPatExamOrder, with an NHibernate ISession added as the first parameter.
        /// </summary>
        [OperationContract]
        int CancelPatExamOrderForIntegration(ISession session,string strExamNo, IHDActIndexTempList clsListActIndexTemp, ref IHDActIndexInfoList clsListActIndex);

        /// <summary>
        /// nPageIndex, nPageSize and nRecordCount are sent in, and nPageCount comes back by ref.
        /// SearchPatExamAppointCount returns a count for the same query type.
        /// </summary>
        [OperationContract]
        int SearchPatExamAppoint(int nPageIndex, int nPageSize, int nRecordCount, ref int nPageCount, IHDPatExamAppointQry clsExamAppointQry, ref IHDPatExamAppointList clsListPatExamAppoint);

        [OperationContract]
        int FetchNewExamNo(ref string strExamNo);

        /// <summary>
        /// The status is a nullable enum passed by ref, so it can come back null.
        /// </summary>
        [OperationContract]
        int GetExamOrderStatus(string strExamNo, ref IHDEnumResultStatus? eResultStatus);

        /// <summary>
        /// The old exam number is sent apart from the order object.
        /// </summary>
        [OperationContract]
        int UpdatePatExamOrder(string strOldExamNo, IHDPatExamOrder clsPatExamOrder);

        [OperationContract]
        int GetExamTemplateList(string strDeptCode, ref IHDExamTemplateList clsListExamTemplate);

        [OperationContract]
        int GetExamTemplateItemList(long lExamTemplateID, ref IHDExamTemplateItemList clsListExamTemplateItem);

        [OperationContract]
        int ExistsExamTemplate(string strCreateDept, string strExamTemplateName, ref bool bExist);

        /// <summary>
        /// The new template ID comes back by ref as a long, the same type the other template
        /// operations take.
        /// </summary>
        [OperationContract]
        int FetchNewExamTemplateID(ref long lExamTemplateID);

        /// <summary>
        /// The template and its item list are sent together in one request.
        /// </summary>
        [OperationContract]
        int InsertExamTemplate(IHDExamTemplate clsExamTemplate, IHDExamTemplateItemList clsListExamTemplateItem);

        [OperationContract]
        int DeleteExamTemplate(long lExamTemplateID);

        /// <summary>
        /// Changes only the name. UpdateExamTemplateItem changes only the items, and
        /// UpdateExamTemplate and UpdateIHDExamTemplate change both.
        /// </summary>
        [OperationContract]
        int UpdateExamTemplateName(long lExamTemplateID,string strExamTemplateName);

        [OperationContract]
        int UpdateExamAppointsStatus(string strExamNo, string strStatus);

        [OperationContract]
        int UpdateExamTemplateItem(long lExamTemplateID, IHDExamTemplateItemList clsListExamTemplateItem);

        [OperationContract]
        int SearchPatExamAppointCount(IHDPatExamAppointQry clsExamAppointQry, ref int nCount);

        [OperationContract]
        int GetExamApplyAssist(IHDExamApplyAssistQryList clsListExamAppQry, ref IHDExamApplyAssistList clsListExamApplyAssist);

        [OperationContract]
        int GetExamResultStatusList(IHDExamNoList clsListExamNo, ref IHDExamResultStatusInfoList clsListExamResultStatusInfo);

        /// <summary>
        /// The order, treatments and act index lists go together. The outpatient order and
        /// clsListActIndex come back by ref.
        /// </summary>
        [OperationContract]
        int SaveOutpExamOrder(IHDPatExamOrder clsPatExamOrder, IHDOutpTreatList clsListOutpTreat , ref IHDOutpOrder clsOutpOrder, IHDActIndexTempList clsListActIndexTemp, ref IHDActIndexInfoList clsListActIndex);

        [OperationContract]
        int SearchDoctorOrderList(IHDDocOrderQry clsDocOrderQry, ref IHDDocOrderList clsListDocOrder);

        [OperationContract]
        int SaveInpExamOrder(IHDPatExamOrder clsPatExamOrder, ref IHDDocOrderList clsListDocOrder, IHDActIndexTempList clsListActIndexTemp, ref IHDActIndexInfoList clsListActIndex);

        /// <summary>
        /// Same as SaveInpExamOrder, with an NHibernate ISession added first.
        /// </summary>
        [OperationContract]
        int SaveInpExamOrderForIntegration(ISession session,IHDPatExamOrder clsPatExamOrder, ref IHDDocOrderList clsListDocOrder, IHDActIndexTempList clsListActIndexTemp, ref IHDActIndexInfoList clsListActIndex);

        [OperationContract]
        int UpdateExamTemplate(long lExamTemplateID, string strExamTemplateName, IHDExamTemplateItemList clsListExamTemplateItem);

        [OperationContract]
        int UpdateIHDExamTemplate(IHDExamTemplate IHDExamTemplate, IHDExamTemplateItemList clsListExamTemplateItem);

        [OperationContract]
        int GetFZPatExamMasterList(IHDPatExamQry clsPatExamQry, ref IHDPatExamList clsListPatExam);

        /// <summary>
        /// The string is the only parameter and goes by ref, so the service returns the exam
        /// number.
        /// </summary>
        [OperationContract]
        int GetEcgExamData(ref string strExamNo);

        [OperationContract]
        int InsertEcgPathInfo(string strExamNo, string strMedia, string strPath);

        /// <summary>
        /// Sets an int status for one exam number.
        /// </summary>
        [OperationContract]
        int UpdateEcgExamData(string strExamNo, int nStatus);
    }
}
