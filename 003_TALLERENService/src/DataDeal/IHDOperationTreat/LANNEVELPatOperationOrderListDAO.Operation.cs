using System;
using System.Collections;
using TALLEREN.DataModel;

namespace DataDeal.IHDOperationTreat
{
    public partial class LANNEVELPatOperationOrderListDAO
    {
        /// <summary>
        /// 病人的手术（bSchedule 为真时是手术预约；nPageIndex 为 0 时不分页），按 strOrderBy 排序
        /// </summary>
        public int SearchPatOperOrder(bool bSchedule, int nPageIndex, int nPageSize, IHDPatOperationQry q, string strOrderBy,
            ref IHDPatOperationOrderList clsList)
        {
            return new LANNEVELOperationListDAO(m_clsSession).SearchOperation(bSchedule, q, nPageIndex, nPageSize, strOrderBy, clsList,
                (r, o) => ReadPatOperationOrder(r, o));
        }

        /// <summary>
        /// 符合条件的已执行手术个数
        /// </summary>
        public int SearchPatOperOrderCount(IHDPatOperationQry q)
        {
            return new LANNEVELOperationListDAO(m_clsSession).CountOperation(false, q);
        }

        private static IHDPatOperationOrder ReadPatOperationOrder(IDictionary r, IHDOperation o)
        {
            IHDPatOperationOrder c = new IHDPatOperationOrder();
            c.strName = S(r, "name");
            c.strSex = S(r, "sex");
            c.dtDateOfBirth = DT(r, "date_of_birth");
            if (c.dtDateOfBirth.HasValue)
            {
                DateTime dtNow = DateTime.Today;
                int nAge = dtNow.Year - c.dtDateOfBirth.Value.Year;
                c.nAge = c.dtDateOfBirth.Value.Date > dtNow.AddYears(-nAge) ? nAge - 1 : nAge;
            }
            c.strInpNo = S(r, "inp_no");
            c.nBedNo = N(r, "pat_bed_no");
            c.strBedLabel = S(r, "bed_label");
            c.strDiagnosis = S(r, "diagnosis");
            c.clsOperation = o;
            return c;
        }
    }
}
