/*
 * Reads a patient's operations or operation bookings into order records. Querying, paging and
 * counting are all handed to LANNEVELOperationListDAO, built on this DAO's own session.
 * ReadPatOperationOrder is passed in as the row reader: it fills the patient fields from each
 * returned row and attaches the operation object that the other DAO built for that row.
 */
using System;
using System.Collections;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOperationTreat
{
    /// <summary>
    /// LANNEVELPatOperationOrderListDAO：数据访问
    /// </summary>
    public class LANNEVELPatOperationOrderListDAO : DAOBase
    {
        public LANNEVELPatOperationOrderListDAO(ISession session) : base(session) { }

        /// <summary>
        /// 病人的手术（bSchedule 为真时是手术预约；nPageIndex 为 0 时不分页；页内排在 nPrecedingCount 个已执行的手术之后），
        /// 按 strOrderBy 排序
        /// </summary>
        public int SearchPatOperOrder(bool bSchedule, int nPageIndex, int nPageSize, int nPrecedingCount, IHDPatOperationQry clsPatOperationQry, string strOrderBy,
            ref IHDPatOperationOrderList clsList)
        {
            // The lambda hands each row and its operation to ReadPatOperationOrder. The return
            // value is whatever SearchOperation returns.
            return new LANNEVELOperationListDAO(m_clsSession).SearchOperation(bSchedule, clsPatOperationQry, nPageIndex, nPageSize, nPrecedingCount, strOrderBy, clsList,
                (clsRow, clsOperation) => ReadPatOperationOrder(clsRow, clsOperation));
        }

        /// <summary>
        /// 符合条件的已执行手术个数
        /// </summary>
        public int SearchPatOperOrderCount(IHDPatOperationQry clsPatOperationQry)
        {
            // Passing false counts only performed operations, not bookings.
            return new LANNEVELOperationListDAO(m_clsSession).CountOperation(false, clsPatOperationQry);
        }

        private static IHDPatOperationOrder ReadPatOperationOrder(IDictionary clsRow, IHDOperation clsReadOperation)
        {
            IHDPatOperationOrder clsPatOperationOrder = new IHDPatOperationOrder();
            clsPatOperationOrder.strName = ReadString(clsRow, "name");
            clsPatOperationOrder.strSex = ReadString(clsRow, "sex");
            clsPatOperationOrder.dtDateOfBirth = ReadDateTime(clsRow, "date_of_birth");
            // Age is left unset when the row has no birth date.
            if (clsPatOperationOrder.dtDateOfBirth.HasValue)
            {
                DateTime dtNow = DateTime.Today;
                int nAge = dtNow.Year - clsPatOperationOrder.dtDateOfBirth.Value.Year;
                // Subtracts one when the birthday has not yet come this year. For example, someone
                // born in June, checked in March 24 years later, gets 24 - 1 = 23.
                clsPatOperationOrder.nAge = clsPatOperationOrder.dtDateOfBirth.Value.Date > dtNow.AddYears(-nAge) ? nAge - 1 : nAge;
            }
            clsPatOperationOrder.strInpNo = ReadString(clsRow, "inp_no");
            clsPatOperationOrder.nBedNo = ReadInt(clsRow, "pat_bed_no");
            clsPatOperationOrder.strBedLabel = ReadString(clsRow, "bed_label");
            clsPatOperationOrder.strDiagnosis = ReadString(clsRow, "diagnosis");
            // The operation comes from the caller and is attached as given.
            clsPatOperationOrder.clsOperation = clsReadOperation;
            return clsPatOperationOrder;
        }
    }
}
