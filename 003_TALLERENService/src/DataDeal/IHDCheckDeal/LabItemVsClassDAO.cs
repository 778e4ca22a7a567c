/*
 * Finds the class recorded in lab_item_vs_class for one lab item code.
 */
using System.Collections;
using System.Collections.Generic;
using NHibernate;

namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// LabItemVsClassDAO：数据访问
    /// </summary>
    public class LabItemVsClassDAO : DAOBase
    {
        public LabItemVsClassDAO(ISession session) : base(session) { }

        /// <summary>
        /// 检验项目的指标归类
        /// </summary>
        public int GetItemClassByItemCode(string strItemCode, ref string strItemClass)
        {
            IList<IDictionary> listRow = Select(Sql("SELECT item_class FROM lab_item_vs_class WHERE item_code = :item_code ORDER BY item_class")
                .SetParam("item_code", strItemCode));
            // When several classes match, the first in item_class order is taken, but the return
            // is the full count. For example, classes B and A give strItemClass A and a return of
            // 2. With no match, strItemClass keeps the caller's value.
            if (listRow.Count > 0)
            {
                strItemClass = ReadString(listRow[0], "item_class");
            }
            return listRow.Count;
        }
    }
}
