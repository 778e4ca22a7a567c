/*
 * Lists exam item data rows from exam_master_item_data, building the WHERE clause from whichever
 * query fields are set and mapping each row through Read into the caller's list.
 */
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDDataView
{
    /// <summary>
    /// ExamMasterItemDataDAO：数据访问
    /// </summary>
    public class ExamMasterItemDataDAO : DAOBase
    {
        public ExamMasterItemDataDAO(ISession session) : base(session) { }

        /// <summary>
        /// 检查项目数据（检查号、病人ID，未填的不作条件），按序列号排序
        /// </summary>
        public int GetExamMasterItemDataList(IHDExamMasterItemDataQry clsQry, IHDExamMasterItemDataList clsList)
        {
            // WHERE 1 = 1 lets every optional filter start with AND; filters test only for null,
            // so an empty string still filters on an empty value.
            StringBuilder sb = new StringBuilder("SELECT * FROM exam_master_item_data WHERE 1 = 1");
            if (clsQry.strExamNo != null)
            {
                sb.Append(" AND exam_no = :exam_no");
            }
            if (clsQry.strPatientLocalID != null)
            {
                sb.Append(" AND patient_local_id = :patient_local_id");
            }
            // Each filter is tested twice, once to add its clause and once to bind its value; the
            // tests must stay identical or a placeholder is left without a value. Example:
            // strExamNo "E1" and strPatientLocalID null give WHERE 1 = 1 AND exam_no = :exam_no
            // ORDER BY serial_no, and both null return the whole table.
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY serial_no").ToString());
            if (clsQry.strExamNo != null)
            {
                clsQuery.SetParam("exam_no", clsQry.strExamNo);
            }
            if (clsQry.strPatientLocalID != null)
            {
                clsQuery.SetParam("patient_local_id", clsQry.strPatientLocalID);
            }
            return Fill(clsList, clsQuery, Read);
        }

        /// <summary>
        /// 一行检查项目数据
        /// </summary>
        internal static IHDExamMasterItemData Read(System.Collections.IDictionary clsRow)
        {
            // Reads columns by name from SELECT *, so a renamed column must be changed here too;
            // being static, it needs no DAO instance.
            return new IHDExamMasterItemData
            {
                lSerialNo = ReadLong(clsRow, "serial_no"),
                strExamNo = ReadString(clsRow, "exam_no"),
                strPatientLocalID = ReadString(clsRow, "patient_local_id"),
                strDicomModality = ReadString(clsRow, "dicom_modality"),
                strDataType = ReadString(clsRow, "data_type"),
                strFirstMediaType = ReadString(clsRow, "first_media_type"),
                strFirstPath = ReadString(clsRow, "first_path"),
                strSecondMediaType = ReadString(clsRow, "second_media_type"),
                strSecondPath = ReadString(clsRow, "second_path"),
                strItemID = ReadString(clsRow, "item_id"),
                strStudyUID = ReadString(clsRow, "study_uid"),
                strSeriesNO = ReadString(clsRow, "series_no"),
                strInstanceNO = ReadString(clsRow, "instance_no"),
                strSopinsTanceUID = ReadString(clsRow, "sop_instance_uid")
            };
        }
    }
}
