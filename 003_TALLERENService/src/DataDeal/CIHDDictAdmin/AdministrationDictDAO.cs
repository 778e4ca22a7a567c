/*
 * Reads the drug administration-route dictionary through the DAOBase helpers on the NHibernate
 * session passed in.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// AdministrationDictDAO：数据访问
    /// </summary>
    public class AdministrationDictDAO : DAOBase
    {
        public AdministrationDictDAO(ISession session) : base(session) { }

        /// <summary>
        /// 给药途径字典，按序号排序
        /// </summary>
        public int GetDrugAdminList(ref IHDDrugAdminList clsListDrugAdmin)
        {
            // Each row becomes one LANNEVELDrugAdmin; the column names read in the lambda must
            // match those in the SELECT, and serial_no order sets the list order. Fill's result is
            // returned as is.
            return Fill(clsListDrugAdmin, Sql("SELECT serial_no, administration_code, administration_name, input_code FROM administration_dict ORDER BY serial_no"), clsRow =>
            {
                LANNEVELDrugAdmin cls = new LANNEVELDrugAdmin();
                cls.nSerialNo = ReadInt(clsRow, "serial_no");
                cls.strAdministrationCode = ReadString(clsRow, "administration_code");
                cls.strAdministrationName = ReadString(clsRow, "administration_name");
                cls.strInputCode = ReadString(clsRow, "input_code");
                return cls;
            });
        }
    }
}
