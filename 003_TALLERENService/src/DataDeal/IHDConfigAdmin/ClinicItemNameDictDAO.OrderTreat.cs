using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    public partial class ClinicItemNameDictDAO
    {
        internal static IHDClinicItem ReadClinicItem(IDictionary r)
        {
            IHDClinicItem c = new IHDClinicItem();
            c.eClinicItemClass = E<IHDEnumClinicItemClass>(r, "clinic_item_class");
            c.strItemName = S(r, "item_name");
            c.strItemCode = S(r, "item_code");
            c.strInputCode = S(r, "input_code");
            c.eStdIndicator = E<IHDEnumStdIndicator>(r, "std_indicator");
            c.strPatientID = S(r, "patient_id");
            c.nVisitID = N(r, "visit_id");
            c.nOrderNo = N(r, "order_no");
            c.nOrderSubNo = N(r, "order_sub_no");
            return c;
        }

        /// <summary>
        /// 查诊疗项目名称字典：名称、代码、输入码、类别列表、标准标志
        /// </summary>
        public int GetClinicItemList(IHDClinicItemQry q, ref IHDClinicItemList list)
        {
            StringBuilder sb = new StringBuilder("SELECT * FROM clinic_item_name_dict WHERE 1 = 1");
            if (q.strItemName != null) sb.Append(" AND item_name = :item_name");
            if (q.strItemCode != null) sb.Append(" AND item_code = :item_code");
            if (q.strInputCode != null) sb.Append(" AND input_code = :input_code");
            if (q.eListClinicItemClass != null && q.eListClinicItemClass.Count > 0) sb.Append(" AND item_class IN (:classes)");
            if (q.eStdIndicator != null) sb.Append(" AND std_indicator = :std_indicator");
            ISQLQuery s = Sql(sb.Append(" ORDER BY item_class, item_code").ToString());
            if (q.strItemName != null) s.P("item_name", q.strItemName);
            if (q.strItemCode != null) s.P("item_code", q.strItemCode);
            if (q.strInputCode != null) s.P("input_code", q.strInputCode);
            if (q.eListClinicItemClass != null && q.eListClinicItemClass.Count > 0) s.SetParameterList("classes", q.eListClinicItemClass.Select(e => (int)e).ToList());
            if (q.eStdIndicator != null) s.P("std_indicator", q.eStdIndicator);
            return Fill(list, s, r => ReadClinicItem(r));
        }
    }
}
