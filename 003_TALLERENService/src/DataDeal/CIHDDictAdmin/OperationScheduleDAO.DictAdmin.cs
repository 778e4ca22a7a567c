using System.Collections.Generic;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class OperationScheduleDAO
    {
        /// <summary>
        /// 手术注意事项，按序号排序
        /// </summary>
        public int GetNoteonOperation(ref List<string> strListNote)
        {
            return Fill(strListNote, Sql("SELECT note FROM operation_note ORDER BY serial_no"), clsRow => ReadString(clsRow, "note"));
        }
    }
}
