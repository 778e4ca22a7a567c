using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOrdersTreat
{
    public partial class OrderSheetImageDAO
    {
        internal static IHDOrderSheetImage ReadOrderSheetImage(IDictionary r)
        {
            IHDOrderSheetImage c = new IHDOrderSheetImage();
            c.strPatientId = S(r, "patient_id");
            c.nVisitID = N(r, "visit_id");
            c.eOrderSheetType = E<IHDEnumOrderSheetType>(r, "order_sheet_type");
            c.nPageNo = N(r, "page_no");
            c.nLineNo = N(r, "line_no");
            c.nOrderNo = N(r, "order_no");
            c.nOrderSubNo = N(r, "order_sub_no");
            c.nStartPageNO = N(r, "start_page_no");
            c.nStartLineNO = N(r, "start_line_no");
            c.strDescription = S(r, "description");
            return c;
        }

        private static string Where(IHDOrderSheetImageQry q)
        {
            return " WHERE patient_id = :patient_id" + (q.nVisitID != null ? " AND visit_id = :visit_id" : "")
                + (q.eOrderSheetType != null ? " AND order_sheet_type = :order_sheet_type" : "")
                + (q.nPageNo != null ? " AND page_no = :page_no" : "") + (q.nLineNo != null ? " AND line_no = :line_no" : "");
        }

        private static ISQLQuery SetWhere(ISQLQuery s, IHDOrderSheetImageQry q)
        {
            s.P("patient_id", q.strPatientId);
            if (q.nVisitID != null) s.P("visit_id", q.nVisitID);
            if (q.eOrderSheetType != null) s.P("order_sheet_type", q.eOrderSheetType);
            if (q.nPageNo != null) s.P("page_no", q.nPageNo);
            if (q.nLineNo != null) s.P("line_no", q.nLineNo);
            return s;
        }

        /// <summary>
        /// 删除医嘱单行（按给出的病人、就诊次、医嘱单类型、页、行）
        /// </summary>
        public int DeleteOrdersSheetImage(IHDOrderSheetImageQry q)
        {
            return Execute(SetWhere(Sql("DELETE FROM order_sheet_image" + Where(q)), q));
        }

        /// <summary>
        /// 插入一条医嘱单行
        /// </summary>
        public int InsertOrderSheetImage(IHDOrderSheetImage c)
        {
            return Execute(Sql("INSERT INTO order_sheet_image (patient_id, visit_id, order_sheet_type, page_no, line_no, order_no, order_sub_no, start_page_no, start_line_no, description)"
                + " VALUES (:patient_id, :visit_id, :order_sheet_type, :page_no, :line_no, :order_no, :order_sub_no, :start_page_no, :start_line_no, :description)")
                .P("patient_id", c.strPatientId)
                .P("visit_id", c.nVisitID)
                .P("order_sheet_type", c.eOrderSheetType)
                .P("page_no", c.nPageNo)
                .P("line_no", c.nLineNo)
                .P("order_no", c.nOrderNo)
                .P("order_sub_no", c.nOrderSubNo)
                .P("start_page_no", c.nStartPageNO)
                .P("start_line_no", c.nStartLineNO)
                .P("description", c.strDescription));
        }

        /// <summary>
        /// 查医嘱单行
        /// </summary>
        public int SearchOrderSheetImage(IHDOrderSheetImageQry q, ref IHDOrderSheetImageList list)
        {
            return Fill(list, SetWhere(Sql("SELECT * FROM order_sheet_image" + Where(q) + " ORDER BY page_no, line_no"), q), r => ReadOrderSheetImage(r));
        }

        /// <summary>
        /// 查医嘱单行及其对应的医嘱（按病人、就诊次、医嘱单类型、页号列表）
        /// </summary>
        public int SearchOrderSheetImageData(IHDOrderSheetImageDataQry q, ref IHDOrderSheetImageDataList list)
        {
            StringBuilder sb = new StringBuilder("SELECT * FROM order_sheet_image WHERE patient_id = :patient_id");
            if (q.nVisitID != null) sb.Append(" AND visit_id = :visit_id");
            if (q.eOrderSheetType != null) sb.Append(" AND order_sheet_type = :order_sheet_type");
            if (q.nListPageNo != null && q.nListPageNo.Count > 0) sb.Append(" AND page_no IN (:pages)");
            ISQLQuery s = Sql(sb.Append(" ORDER BY page_no, line_no").ToString()).P("patient_id", q.strPatientId);
            if (q.nVisitID != null) s.P("visit_id", q.nVisitID);
            if (q.eOrderSheetType != null) s.P("order_sheet_type", q.eOrderSheetType);
            if (q.nListPageNo != null && q.nListPageNo.Count > 0) s.SetParameterList("pages", q.nListPageNo);
            return Fill(list, s, r =>
            {
                IHDOrderSheetImageData c = new IHDOrderSheetImageData();
                c.clsOrderSheetImage = ReadOrderSheetImage(r);
                IList<IDictionary> listOrder = Select(Sql("SELECT * FROM orders WHERE patient_id = :patient_id AND visit_id = :visit_id AND order_no = :order_no AND order_sub_no = :order_sub_no")
                    .P("patient_id", c.clsOrderSheetImage.strPatientId).P("visit_id", c.clsOrderSheetImage.nVisitID)
                    .P("order_no", c.clsOrderSheetImage.nOrderNo).P("order_sub_no", c.clsOrderSheetImage.nOrderSubNo));
                c.clsOrder = listOrder.Count > 0 ? OrdersDAO.FillOrder(listOrder[0], new IHDOrder()) : null;
                return c;
            });
        }
    }
}
