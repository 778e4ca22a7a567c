/*
 * Reads the whole outpatient prescription class table into the caller's list, one item per row
 * ordered by presc_class, and returns the row count that Fill reports.
 */
using System.Collections;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDTemplet
{
    /// <summary>
    /// OutpPrescClassDAO：数据访问
    /// </summary>
    public class OutpPrescClassDAO : DAOBase
    {
        public OutpPrescClassDAO(ISession session) : base(session) { }

        /// <summary>
        /// 门诊处方类别，按类别排序
        /// </summary>
        public int GetOutpPrescClass(ref IHDOutpPrescClassList clsListOutpPresClass)
        {
            return Fill(clsListOutpPresClass, Sql("SELECT presc_class, presc_alias, presc_name, memo FROM outp_presc_class ORDER BY presc_class"), clsRow =>
            {
                // Each row maps its four columns by name onto a fresh item, so a column renamed in
                // the SELECT must be renamed here too.
                IHDOutpPrescClass cls = new IHDOutpPrescClass();
                cls.strPrescClass = ReadString(clsRow, "presc_class");
                cls.strPrescAlias = ReadString(clsRow, "presc_alias");
                cls.strPrescName = ReadString(clsRow, "presc_name");
                cls.strMemo = ReadString(clsRow, "memo");
                return cls;
            });
        }
    }
}
