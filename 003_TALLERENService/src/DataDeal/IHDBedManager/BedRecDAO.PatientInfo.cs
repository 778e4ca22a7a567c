using System;
using System.Collections;

namespace DataDeal.IHDBedManager
{
    public partial class BedRecDAO
    {
        /// <summary>
        /// 按病区与床标号取床号
        /// </summary>
        public int GetBedNoByWardCodeAndBedLabel(string strWardCode, string strBedLabel, ref int nBedNo)
        {
            IList list = Sql("SELECT bed_no FROM bed_rec WHERE ward_code = :ward_code AND bed_label = :bed_label")
                .SetParam("ward_code", strWardCode).SetParam("bed_label", strBedLabel).List();
            if (list.Count > 0)
            {
                nBedNo = Convert.ToInt32(list[0]);
            }
            return list.Count;
        }
    }
}
