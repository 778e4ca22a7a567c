/*
 * Loads diag_comp_group_dict in serial_no order into the caller's IHDDiagCompList, one IHDDiagComp
 * per row, built by the lambda given to Fill.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// DiagCompGroupDictDAO：数据访问
    /// </summary>
    public class DiagCompGroupDictDAO : DAOBase
    {
        public DiagCompGroupDictDAO(ISession session) : base(session) { }

        /// <summary>
        /// 并发症分组字典，按序号排序
        /// </summary>
        public int GetDiagCompList(ref IHDDiagCompList clsListDiagComp)
        {
            return Fill(clsListDiagComp, Sql("SELECT serial_no, diag_comp_group_code, diag_comp_group_name, input_code FROM diag_comp_group_dict ORDER BY serial_no"), clsRow =>
            {
                IHDDiagComp cls = new IHDDiagComp();
                cls.nSerialNO = ReadInt(clsRow, "serial_no");
                // The group code is read with ReadChar into a character field, while the name and
                // input code stay strings.
                cls.chDiagCompGroupCode = ReadChar(clsRow, "diag_comp_group_code");
                cls.strDiagCompGroupName = ReadString(clsRow, "diag_comp_group_name");
                cls.strInputCode = ReadString(clsRow, "input_code");
                return cls;
            });
        }
    }
}
