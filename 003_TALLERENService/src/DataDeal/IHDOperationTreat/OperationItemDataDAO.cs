/*
 * Queries operation_item_data with up to four optional equality filters taken from the query
 * object, each one applied only when its field is non-null. Rows are ordered by serial_no and
 * mapped into IHDOperationItemData through Fill. As in the other DAOs here, the clauses and their
 * bindings come from two parallel passes over the same checks.
 */
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// OperationItemDataDAO：数据访问
    /// </summary>
    public class OperationItemDataDAO : DAOBase
    {
        public OperationItemDataDAO(ISession session) : base(session) { }

        /// <summary>
        /// 术中采集数据（路径、设备类别、排程号、申请序号，未填的不作条件），按序列号排序
        /// </summary>
        public int GetOperationItemData(IHDOperationItemDataQry clsQry, IHDOperationItemDataList clsList)
        {
            // When every filter field is null, no condition is added and the whole table is
            // returned.
            StringBuilder sb = new StringBuilder("SELECT * FROM operation_item_data WHERE 1 = 1");
            if (clsQry.strFirstPath != null)
            {
                sb.Append(" AND first_path = :first_path");
            }
            if (clsQry.strDicomMoDality != null)
            {
                sb.Append(" AND dicom_modality = :dicom_modality");
            }
            if (clsQry.strFilterScheduleId != null)
            {
                sb.Append(" AND filter_schedule_id = :filter_schedule_id");
            }
            if (clsQry.strRefSerialNo != null)
            {
                sb.Append(" AND ref_serial_no = :ref_serial_no");
            }
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY serial_no").ToString());
            // These four checks must stay paired with the four above so the bound names match the
            // appended ones.
            if (clsQry.strFirstPath != null)
            {
                clsQuery.SetParam("first_path", clsQry.strFirstPath);
            }
            if (clsQry.strDicomMoDality != null)
            {
                clsQuery.SetParam("dicom_modality", clsQry.strDicomMoDality);
            }
            if (clsQry.strFilterScheduleId != null)
            {
                clsQuery.SetParam("filter_schedule_id", clsQry.strFilterScheduleId);
            }
            if (clsQry.strRefSerialNo != null)
            {
                clsQuery.SetParam("ref_serial_no", clsQry.strRefSerialNo);
            }
            // serial_no is read as a long, and every filter column, filter_schedule_id included,
            // is read as a string.
            return Fill(clsList, clsQuery, clsRow => new IHDOperationItemData
            {
                lSerialNo = ReadLong(clsRow, "serial_no"),
                strRefSerialNo = ReadString(clsRow, "ref_serial_no"),
                strDicomMoDality = ReadString(clsRow, "dicom_modality"),
                strFilterScheduleId = ReadString(clsRow, "filter_schedule_id"),
                strFirstMedia = ReadString(clsRow, "first_media"),
                strFirstPath = ReadString(clsRow, "first_path"),
                strSecondMedia = ReadString(clsRow, "second_media"),
                strSecondPath = ReadString(clsRow, "second_path"),
                strDataType = ReadString(clsRow, "data_type")
            });
        }
    }
}
