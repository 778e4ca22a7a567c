using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDDataView
{
    public partial class ExamMasterItemDataDAO
    {
        /// <summary>
        /// 检查项目数据（检查号、病人ID，未填的不作条件），按序列号排序
        /// </summary>
        public int GetExamMasterItemDataList(IHDExamMasterItemDataQry clsQry, IHDExamMasterItemDataList clsList)
        {
            StringBuilder sb = new StringBuilder("SELECT * FROM exam_master_item_data WHERE 1 = 1");
            if (clsQry.strExamNo != null) sb.Append(" AND exam_no = :exam_no");
            if (clsQry.strPatientLocalID != null) sb.Append(" AND patient_local_id = :patient_local_id");
            ISQLQuery q = Sql(sb.Append(" ORDER BY serial_no").ToString());
            if (clsQry.strExamNo != null) q.P("exam_no", clsQry.strExamNo);
            if (clsQry.strPatientLocalID != null) q.P("patient_local_id", clsQry.strPatientLocalID);
            return Fill(clsList, q, Read);
        }

        /// <summary>
        /// 一行检查项目数据
        /// </summary>
        internal static IHDExamMasterItemData Read(System.Collections.IDictionary r)
        {
            return new IHDExamMasterItemData
            {
                lSerialNo = L(r, "serial_no"),
                strExamNo = S(r, "exam_no"),
                strPatientLocalID = S(r, "patient_local_id"),
                strDicomModality = S(r, "dicom_modality"),
                strDataType = S(r, "data_type"),
                strFirstMediaType = S(r, "first_media_type"),
                strFirstPath = S(r, "first_path"),
                strSecondMediaType = S(r, "second_media_type"),
                strSecondPath = S(r, "second_path"),
                strItemID = S(r, "item_id"),
                strStudyUID = S(r, "study_uid"),
                strSeriesNO = S(r, "series_no"),
                strInstanceNO = S(r, "instance_no"),
                strSopinsTanceUID = S(r, "sop_instance_uid")
            };
        }
    }
}
