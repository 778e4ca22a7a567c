/*
 * Handles rows of the operation table for one patient visit. It can delete all of them or one by
 * operation number, insert one, read all of them ordered by operation number, and draw a new
 * number from the operation_no_seq sequence. FetchNewOperationNo returns that number as a string,
 * while insert and read use the record's nOperationNo, so the caller converts between the two.
 * GetPatOperInfo reads the same thirteen columns that InsertPatOperInfo writes, so a row read back
 * after an insert fills the same fields.
 */
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// OperationDAO：数据访问
    /// </summary>
    public class OperationDAO : DAOBase
    {
        public OperationDAO(ISession session) : base(session) { }

        /// <summary>
        /// 删除病人就诊的手术，给了手术序号时按其过滤
        /// </summary>
        public int DeletePatOperInfo(IHDPatOperationInfo clsPatOperationInfo)
        {
            StringBuilder sb = new StringBuilder("DELETE FROM operation WHERE patient_id = :patient_id AND visit_id = :visit_id");
            // When nOperationNo is null the delete removes every operation of the visit; otherwise
            // it removes only the one with that number.
            if (clsPatOperationInfo.nOperationNo != null)
            {
                sb.Append(" AND operation_no = :operation_no");
            }
            ISQLQuery clsQuery = Sql(sb.ToString()).SetParam("patient_id", clsPatOperationInfo.strPatientID).SetParam("visit_id", clsPatOperationInfo.nVisitID);
            // The same test is repeated so that :operation_no is bound exactly when its clause was
            // appended.
            if (clsPatOperationInfo.nOperationNo != null)
            {
                clsQuery.SetParam("operation_no", clsPatOperationInfo.nOperationNo);
            }
            return Execute(clsQuery);
        }

        /// <summary>
        /// 插入一条手术
        /// </summary>
        public int InsertPatOperInfo(IHDPatOperationInfo clsPatOperationInfo)
        {
            // The column names mix anaesthesia_method with anesthesia_doctor, and the parameter
            // names must match these spellings exactly.
            return Execute(Sql("INSERT INTO operation (patient_id, visit_id, operation_no, operation_desc, operation_code, wound_grade, heal, operation_date,"
                + " anaesthesia_method, operator, first_assistant, second_assistant, anesthesia_doctor)"
                + " VALUES (:patient_id, :visit_id, :operation_no, :operation_desc, :operation_code, :wound_grade, :heal, :operation_date,"
                + " :anaesthesia_method, :operator, :first_assistant, :second_assistant, :anesthesia_doctor)")
                .SetParam("patient_id", clsPatOperationInfo.strPatientID).SetParam("visit_id", clsPatOperationInfo.nVisitID).SetParam("operation_no", clsPatOperationInfo.nOperationNo)
                .SetParam("operation_desc", clsPatOperationInfo.strOperationDesc).SetParam("operation_code", clsPatOperationInfo.strOperationCode).SetParam("wound_grade", clsPatOperationInfo.strWoundGrade)
                .SetParam("heal", clsPatOperationInfo.strHeal).SetParam("operation_date", clsPatOperationInfo.dtOperationDate).SetParam("anaesthesia_method", clsPatOperationInfo.strAnaesthesiaMethod)
                .SetParam("operator", clsPatOperationInfo.strOperator).SetParam("first_assistant", clsPatOperationInfo.strFirstAssistant).SetParam("second_assistant", clsPatOperationInfo.strSecondAssistant)
                .SetParam("anesthesia_doctor", clsPatOperationInfo.strAnesthesiaDoctor));
        }

        /// <summary>
        /// 新的手术号（序列）
        /// </summary>
        public int FetchNewOperationNo(ref string strSerialNo)
        {
            // The sequence value is turned into a string for strSerialNo, and the method returns 1
            // every time.
            strSerialNo = NextVal("operation_no_seq").ToString();
            return 1;
        }

        /// <summary>
        /// 一次住院的手术（按手术序号）
        /// </summary>
        public int GetPatOperInfo(string strPatientID, int nVisitID, ref IHDPatOperationInfoList clsList)
        {
            // SELECT * fetches every column, but only the thirteen read below are mapped; any
            // other column is ignored.
            return Fill(clsList, Sql("SELECT * FROM operation WHERE patient_id = :patient_id AND visit_id = :visit_id ORDER BY operation_no")
                .SetParam("patient_id", strPatientID).SetParam("visit_id", nVisitID), clsRow =>
            {
                IHDPatOperationInfo clsPatOperationInfo = new IHDPatOperationInfo();
                clsPatOperationInfo.strPatientID = ReadString(clsRow, "patient_id");
                clsPatOperationInfo.nVisitID = ReadInt(clsRow, "visit_id");
                clsPatOperationInfo.nOperationNo = ReadInt(clsRow, "operation_no");
                clsPatOperationInfo.strOperationDesc = ReadString(clsRow, "operation_desc");
                clsPatOperationInfo.strOperationCode = ReadString(clsRow, "operation_code");
                clsPatOperationInfo.strWoundGrade = ReadString(clsRow, "wound_grade");
                clsPatOperationInfo.strHeal = ReadString(clsRow, "heal");
                clsPatOperationInfo.dtOperationDate = ReadDateTime(clsRow, "operation_date");
                clsPatOperationInfo.strAnaesthesiaMethod = ReadString(clsRow, "anaesthesia_method");
                clsPatOperationInfo.strOperator = ReadString(clsRow, "operator");
                clsPatOperationInfo.strFirstAssistant = ReadString(clsRow, "first_assistant");
                clsPatOperationInfo.strSecondAssistant = ReadString(clsRow, "second_assistant");
                clsPatOperationInfo.strAnesthesiaDoctor = ReadString(clsRow, "anesthesia_doctor");
                return clsPatOperationInfo;
            });
        }
    }
}
