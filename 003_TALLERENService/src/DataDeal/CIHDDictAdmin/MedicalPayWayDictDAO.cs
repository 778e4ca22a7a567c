/*
 * Loads the medical payment method dictionary into a caller's list as IHDMedicalPayWay objects,
 * ordered by serial number.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// MedicalPayWayDictDAO：数据访问
    /// </summary>
    public class MedicalPayWayDictDAO : DAOBase
    {
        public MedicalPayWayDictDAO(ISession session) : base(session) { }

        /// <summary>
        /// 医疗付款方式字典，按序号排序
        /// </summary>
        public int GetMedicalPayWayDictList(ref IHDMedicalPayWayList clsListMedicalPayWay)
        {
            // Each row gives one object with its serial number, name and input code. The method
            // returns the count that Fill reports.
            return Fill(clsListMedicalPayWay, Sql("SELECT serial_no, pay_way_name, input_code FROM medical_pay_way_dict ORDER BY serial_no"), clsRow =>
            {
                IHDMedicalPayWay cls = new IHDMedicalPayWay();
                cls.nSerialNo = ReadInt(clsRow, "serial_no");
                cls.strPayWayName = ReadString(clsRow, "pay_way_name");
                cls.strInputCode = ReadString(clsRow, "input_code");
                return cls;
            });
        }
    }
}
