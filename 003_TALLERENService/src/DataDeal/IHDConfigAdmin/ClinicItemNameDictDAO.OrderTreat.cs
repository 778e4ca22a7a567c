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
    }
}
