/*
 * Fetches the first row of operation_name for a visit, ordered by oper id and then by operation
 * number. It hands that row back through ref, replacing the caller's object only when a row
 * exists.
 */
using System.Collections.Generic;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// OperationNameDAO：数据访问
    /// </summary>
    public class OperationNameDAO : DAOBase
    {
        public OperationNameDAO(ISession session) : base(session) { }

        /// <summary>
        /// 一次住院的第一个已执行手术名称（按手术、名称序号）；查到时换成读出的对象
        /// </summary>
        public int GetOperationInfo(string strPatientID, int nVisitID, ref IHDOperationNamePerformed clsInfo)
        {
            List<IHDOperationNamePerformed> clsList = new List<IHDOperationNamePerformed>();
            // LIMIT 1 returns at most one row. Fill puts it into a local list, from which it is
            // taken below.
            int nCount = Fill(clsList, Sql("SELECT oper_id, operation_no, operation, operation_code, operation_scale, wound_grade FROM operation_name"
                + " WHERE patient_id = :patient_id AND visit_id = :visit_id ORDER BY oper_id, operation_no LIMIT 1")
                .SetParam("patient_id", strPatientID).SetParam("visit_id", nVisitID), clsRow =>
            {
                IHDOperationNamePerformed clsOperationNamePerformed = new IHDOperationNamePerformed();
                // oper_id is read as a string into strOperationNo, while operation_no, the name's
                // position within the operation, goes into nItemNo.
                clsOperationNamePerformed.strOperationNo = ReadString(clsRow, "oper_id");
                clsOperationNamePerformed.nItemNo = ReadInt(clsRow, "operation_no");
                clsOperationNamePerformed.strOperation = ReadString(clsRow, "operation");
                clsOperationNamePerformed.strOperationCode = ReadString(clsRow, "operation_code");
                clsOperationNamePerformed.strOperationScale = ReadString(clsRow, "operation_scale");
                clsOperationNamePerformed.strWoundGrade = ReadString(clsRow, "wound_grade");
                return clsOperationNamePerformed;
            });
            // With no row, clsInfo keeps whatever the caller passed, which may be null, and 0 is
            // returned.
            if (nCount > 0)
            {
                clsInfo = clsList[0];
            }
            return nCount;
        }
    }
}
