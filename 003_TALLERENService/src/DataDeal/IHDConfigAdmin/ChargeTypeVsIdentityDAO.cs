/*
 * Lists the charge types allowed for a patient identity.
 */
using System.Collections.Generic;
using NHibernate;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// ChargeTypeVsIdentityDAO：数据访问
    /// </summary>
    public class ChargeTypeVsIdentityDAO : DAOBase
    {
        public ChargeTypeVsIdentityDAO(ISession session) : base(session) { }

        /// <summary>
        /// 身份可用的费别
        /// </summary>
        public int GetChargeTypeByIdentity(string strIdentity, ref List<string> strListChargeType)
        {
            // Matches the identity exactly and puts the charge types, sorted, into the caller's
            // list, one string per row.
            return Fill(strListChargeType, Sql("SELECT charge_type FROM charge_type_vs_identity WHERE identity = :identity ORDER BY charge_type").SetParam("identity", strIdentity), clsRow => ReadString(clsRow, "charge_type"));
        }
    }
}
