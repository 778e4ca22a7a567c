using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOperationTreat
{
    public partial class OperationItemDataDAO
    {
        /// <summary>
        /// 术中采集数据（路径、设备类别、排程号、申请序号，未填的不作条件），按序列号排序
        /// </summary>
        public int GetOperationItemData(IHDOperationItemDataQry clsQry, IHDOperationItemDataList clsList)
        {
            StringBuilder sb = new StringBuilder("SELECT * FROM operation_item_data WHERE 1 = 1");
            if (clsQry.strFirstPath != null) sb.Append(" AND first_path = :first_path");
            if (clsQry.strDicomMoDality != null) sb.Append(" AND dicom_modality = :dicom_modality");
            if (clsQry.strFilterScheduleId != null) sb.Append(" AND filter_schedule_id = :filter_schedule_id");
            if (clsQry.strRefSerialNo != null) sb.Append(" AND ref_serial_no = :ref_serial_no");
            ISQLQuery q = Sql(sb.Append(" ORDER BY serial_no").ToString());
            if (clsQry.strFirstPath != null) q.P("first_path", clsQry.strFirstPath);
            if (clsQry.strDicomMoDality != null) q.P("dicom_modality", clsQry.strDicomMoDality);
            if (clsQry.strFilterScheduleId != null) q.P("filter_schedule_id", clsQry.strFilterScheduleId);
            if (clsQry.strRefSerialNo != null) q.P("ref_serial_no", clsQry.strRefSerialNo);
            return Fill(clsList, q, r => new IHDOperationItemData
            {
                lSerialNo = L(r, "serial_no"),
                strRefSerialNo = S(r, "ref_serial_no"),
                strDicomMoDality = S(r, "dicom_modality"),
                strFilterScheduleId = S(r, "filter_schedule_id"),
                strFirstMedia = S(r, "first_media"),
                strFirstPath = S(r, "first_path"),
                strSecondMedia = S(r, "second_media"),
                strSecondPath = S(r, "second_path"),
                strDataType = S(r, "data_type")
            });
        }
    }
}
