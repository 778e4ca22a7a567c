/*
 * Matches each order in doctor_orders_temp to the clinic item name entries whose class and name
 * equal the order's class and text.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// IHDClinicItemDAO：数据访问
    /// </summary>
    public class IHDClinicItemDAO : DAOBase
    {
        public IHDClinicItemDAO(ISession session) : base(session) { }

        /// <summary>
        /// 本事务临时医嘱表中各医嘱（按类别与名称）对应的诊疗项目，带医嘱主键
        /// </summary>
        public int GetClinicItemList(ref IHDClinicItemList list)
        {
            // The inner join drops orders with no matching entry and repeats any order that
            // matches several. Rows are sorted by patient, visit, order number and sub number.
            return Fill(list, Sql("SELECT n.*, t.patient_id, t.visit_id, t.order_no, t.order_sub_no FROM doctor_orders_temp t"
                + " JOIN clinic_item_name_dict n ON n.clinic_item_class = t.order_class AND n.item_name = t.order_text"
                + " ORDER BY t.patient_id, t.visit_id, t.order_no, t.order_sub_no"), clsRow => ClinicItemNameDictDAO.ReadClinicItem(clsRow));
        }
    }
}
