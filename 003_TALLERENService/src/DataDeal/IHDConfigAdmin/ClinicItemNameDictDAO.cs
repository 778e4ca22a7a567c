/*
 * Searches the clinic item name dictionary with filters that apply only when set, and maps each
 * row to IHDClinicItem through ReadClinicItem. The SQL text and the parameter bindings are built
 * in two passes guarded by the same tests, so a filter added to one pass must be added to the
 * other.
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
    /// ClinicItemNameDictDAO：数据访问
    /// </summary>
    public class ClinicItemNameDictDAO : DAOBase
    {
        public ClinicItemNameDictDAO(ISession session) : base(session) { }

        /// <summary>
        /// 诊疗项目名称：按类别（列表）、代码、名称与输入码前缀、正名/别名（未给的不作条件）
        /// </summary>
        public int GetClinicItemList(IHDClinicItemQry clsClinicItemQry, ref IHDClinicItemList clsListClinicItem)
        {
            // A null class list and an empty one both mean no class filter, which also keeps an IN
            // with no values out of the SQL.
            bool bClass = clsClinicItemQry.eListClinicItemClass != null && clsClinicItemQry.eListClinicItemClass.Count > 0;
            StringBuilder sb = new StringBuilder("SELECT clinic_item_class, item_name, item_code, input_code, std_indicator FROM clinic_item_name_dict WHERE 1 = 1");
            if (bClass)
            {
                sb.Append(" AND clinic_item_class IN (:classes)");
            }
            if (clsClinicItemQry.strItemCode != null)
            {
                sb.Append(" AND item_code = :item_code");
            }
            if (clsClinicItemQry.strItemName != null)
            {
                // Name and input code use LIKE, and the bound value gets a trailing %, so both
                // match as prefixes.
                sb.Append(" AND item_name LIKE :item_name");
            }
            if (clsClinicItemQry.strInputCode != null)
            {
                sb.Append(" AND input_code LIKE :input_code");
            }
            if (clsClinicItemQry.eStdIndicator != null)
            {
                sb.Append(" AND std_indicator = :std_indicator");
            }
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY clinic_item_class, item_code, item_name").ToString());
            if (bClass)
            {
                // The enum list is converted to ints and bound as a list parameter, which fills
                // the IN list with one value per class.
                clsQuery.SetParameterList("classes", clsClinicItemQry.eListClinicItemClass.ConvertAll(eValue => (int)eValue));
            }
            if (clsClinicItemQry.strItemCode != null)
            {
                clsQuery.SetParam("item_code", clsClinicItemQry.strItemCode);
            }
            if (clsClinicItemQry.strItemName != null)
            {
                // For example, strItemName "blood" becomes "blood%", which matches "blood count"
                // but not "whole blood".
                clsQuery.SetParam("item_name", clsClinicItemQry.strItemName + "%");
            }
            if (clsClinicItemQry.strInputCode != null)
            {
                clsQuery.SetParam("input_code", clsClinicItemQry.strInputCode + "%");
            }
            if (clsClinicItemQry.eStdIndicator != null)
            {
                // std_indicator is an exact match on the enum value.
                clsQuery.SetParam("std_indicator", clsClinicItemQry.eStdIndicator);
            }
            return Fill(clsListClinicItem, clsQuery, ReadClinicItem);
        }

        /// <summary>
        /// Internal static, so other classes in the assembly can map rows with it; besides the five
        /// selected columns it also reads patient_id, visit_id, order_no and order_sub_no, which
        /// the query in GetClinicItemList doesn't select.
        /// </summary>
        internal static IHDClinicItem ReadClinicItem(IDictionary clsRow)
        {
            IHDClinicItem clsClinicItem = new IHDClinicItem();
            clsClinicItem.eClinicItemClass = ReadEnum<IHDEnumClinicItemClass>(clsRow, "clinic_item_class");
            clsClinicItem.strItemName = ReadString(clsRow, "item_name");
            clsClinicItem.strItemCode = ReadString(clsRow, "item_code");
            clsClinicItem.strInputCode = ReadString(clsRow, "input_code");
            clsClinicItem.eStdIndicator = ReadEnum<IHDEnumStdIndicator>(clsRow, "std_indicator");
            clsClinicItem.strPatientID = ReadString(clsRow, "patient_id");
            clsClinicItem.nVisitID = ReadInt(clsRow, "visit_id");
            clsClinicItem.nOrderNo = ReadInt(clsRow, "order_no");
            clsClinicItem.nOrderSubNo = ReadInt(clsRow, "order_sub_no");
            return clsClinicItem;
        }
    }
}
