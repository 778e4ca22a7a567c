using System.Collections.Generic;
using TALLEREN.DataModel;

namespace DataDeal.IHDOperationTreat
{
    public partial class OperationNameDAO
    {
        /// <summary>
        /// 一次住院的第一个已执行手术名称（按手术、名称序号）；查到时换成读出的对象
        /// </summary>
        public int GetOperationInfo(string strPatientID, int nVisitID, ref IHDOperationNamePerformed clsInfo)
        {
            List<IHDOperationNamePerformed> clsList = new List<IHDOperationNamePerformed>();
            int n = Fill(clsList, Sql("SELECT oper_id, operation_no, operation, operation_code, operation_scale, wound_grade FROM operation_name"
                + " WHERE patient_id = :patient_id AND visit_id = :visit_id ORDER BY oper_id, operation_no LIMIT 1")
                .P("patient_id", strPatientID).P("visit_id", nVisitID), r =>
            {
                IHDOperationNamePerformed c = new IHDOperationNamePerformed();
                c.strOperationNo = S(r, "oper_id");
                c.nItemNo = N(r, "operation_no");
                c.strOperation = S(r, "operation");
                c.strOperationCode = S(r, "operation_code");
                c.strOperationScale = S(r, "operation_scale");
                c.strWoundGrade = S(r, "wound_grade");
                return c;
            });
            if (n > 0)
            {
                clsInfo = clsList[0];
            }
            return n;
        }
    }
}
