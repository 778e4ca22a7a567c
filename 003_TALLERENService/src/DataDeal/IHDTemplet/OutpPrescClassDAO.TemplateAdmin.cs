using System.Collections;
using TALLEREN.DataModel;

namespace DataDeal.IHDTemplet
{
    public partial class OutpPrescClassDAO
    {
        /// <summary>
        /// 门诊处方类别，按类别排序
        /// </summary>
        public int GetOutpPrescClass(ref IHDOutpPrescClassList clsListOutpPresClass)
        {
            return Fill(clsListOutpPresClass, Sql("SELECT presc_class, presc_alias, presc_name, memo FROM outp_presc_class ORDER BY presc_class"), r =>
            {
                IHDOutpPrescClass cls = new IHDOutpPrescClass();
                cls.strPrescClass = S(r, "presc_class");
                cls.strPrescAlias = S(r, "presc_alias");
                cls.strPrescName = S(r, "presc_name");
                cls.strMemo = S(r, "memo");
                return cls;
            });
        }
    }
}
