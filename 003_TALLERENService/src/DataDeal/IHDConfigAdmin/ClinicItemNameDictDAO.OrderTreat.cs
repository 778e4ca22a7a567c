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
