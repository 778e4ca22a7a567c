/*
 * Maintains order_sheet_image rows, each giving a page and line position and pointing to an order
 * by order number and sub-number. Delete and search share Where, which builds the filter text, and
 * SetWhere, which binds it, so both always filter on patient id plus any other keys the query
 * sets. SearchOrderSheetImageData also loads, for each sheet row, its matching order from the
 * orders table.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDOrdersTreat
{
    /// <summary>
    /// OrderSheetImageDAO：数据访问
    /// </summary>
    public class OrderSheetImageDAO : DAOBase
    {
        public OrderSheetImageDAO(ISession session) : base(session) { }

        /// <summary>
        /// Maps one order_sheet_image row. The order sheet type is read as an enum.
        /// </summary>
        internal static IHDOrderSheetImage ReadOrderSheetImage(IDictionary clsRow)
        {
            IHDOrderSheetImage clsOrderSheetImage = new IHDOrderSheetImage();
            clsOrderSheetImage.strPatientId = ReadString(clsRow, "patient_id");
            clsOrderSheetImage.nVisitID = ReadInt(clsRow, "visit_id");
            clsOrderSheetImage.eOrderSheetType = ReadEnum<IHDEnumOrderSheetType>(clsRow, "order_sheet_type");
            clsOrderSheetImage.nPageNo = ReadInt(clsRow, "page_no");
            clsOrderSheetImage.nLineNo = ReadInt(clsRow, "line_no");
            clsOrderSheetImage.nOrderNo = ReadInt(clsRow, "order_no");
            clsOrderSheetImage.nOrderSubNo = ReadInt(clsRow, "order_sub_no");
            clsOrderSheetImage.nStartPageNO = ReadInt(clsRow, "start_page_no");
            clsOrderSheetImage.nStartLineNO = ReadInt(clsRow, "start_line_no");
            clsOrderSheetImage.strDescription = ReadString(clsRow, "description");
            return clsOrderSheetImage;
        }

        /// <summary>
        /// Builds the WHERE text. Patient id is always present, and each other key is added only
        /// when set. For example, a query with a visit and page 3 but no type or line yields
        /// patient_id, visit_id and page_no conditions.
        /// </summary>
        private static string Where(IHDOrderSheetImageQry clsOrderSheetImageQry)
        {
            return " WHERE patient_id = :patient_id" + (clsOrderSheetImageQry.nVisitID != null ? " AND visit_id = :visit_id" : "")
                + (clsOrderSheetImageQry.eOrderSheetType != null ? " AND order_sheet_type = :order_sheet_type" : "")
                + (clsOrderSheetImageQry.nPageNo != null ? " AND page_no = :page_no" : "") + (clsOrderSheetImageQry.nLineNo != null ? " AND line_no = :line_no" : "");
        }

        /// <summary>
        /// Binds exactly the placeholders Where emitted for the same query object, so the two must
        /// change together.
        /// </summary>
        private static ISQLQuery SetWhere(ISQLQuery clsQuery, IHDOrderSheetImageQry clsOrderSheetImageQry)
        {
            clsQuery.SetParam("patient_id", clsOrderSheetImageQry.strPatientId);
            if (clsOrderSheetImageQry.nVisitID != null)
            {
                clsQuery.SetParam("visit_id", clsOrderSheetImageQry.nVisitID);
            }
            if (clsOrderSheetImageQry.eOrderSheetType != null)
            {
                clsQuery.SetParam("order_sheet_type", clsOrderSheetImageQry.eOrderSheetType);
            }
            if (clsOrderSheetImageQry.nPageNo != null)
            {
                clsQuery.SetParam("page_no", clsOrderSheetImageQry.nPageNo);
            }
            if (clsOrderSheetImageQry.nLineNo != null)
            {
                clsQuery.SetParam("line_no", clsOrderSheetImageQry.nLineNo);
            }
            return clsQuery;
        }

        /// <summary>
        /// 删除医嘱单行（按给出的病人、就诊次、医嘱单类型、页、行）
        /// </summary>
        public int DeleteOrdersSheetImage(IHDOrderSheetImageQry clsOrderSheetImageQry)
        {
            // With only a patient id set, Where leaves just the patient condition, so this removes
            // that patient's rows across all visits, sheet types and pages.
            return Execute(SetWhere(Sql("DELETE FROM order_sheet_image" + Where(clsOrderSheetImageQry)), clsOrderSheetImageQry));
        }

        /// <summary>
        /// 插入一条医嘱单行
        /// </summary>
        public int InsertOrderSheetImage(IHDOrderSheetImage clsOrderSheetImage)
        {
            // Stores all ten columns from the object, including the start page and line values.
            return Execute(Sql("INSERT INTO order_sheet_image (patient_id, visit_id, order_sheet_type, page_no, line_no, order_no, order_sub_no, start_page_no, start_line_no, description)"
                + " VALUES (:patient_id, :visit_id, :order_sheet_type, :page_no, :line_no, :order_no, :order_sub_no, :start_page_no, :start_line_no, :description)")
                .SetParam("patient_id", clsOrderSheetImage.strPatientId)
                .SetParam("visit_id", clsOrderSheetImage.nVisitID)
                .SetParam("order_sheet_type", clsOrderSheetImage.eOrderSheetType)
                .SetParam("page_no", clsOrderSheetImage.nPageNo)
                .SetParam("line_no", clsOrderSheetImage.nLineNo)
                .SetParam("order_no", clsOrderSheetImage.nOrderNo)
                .SetParam("order_sub_no", clsOrderSheetImage.nOrderSubNo)
                .SetParam("start_page_no", clsOrderSheetImage.nStartPageNO)
                .SetParam("start_line_no", clsOrderSheetImage.nStartLineNO)
                .SetParam("description", clsOrderSheetImage.strDescription));
        }

        /// <summary>
        /// 查医嘱单行
        /// </summary>
        public int SearchOrderSheetImage(IHDOrderSheetImageQry clsOrderSheetImageQry, ref IHDOrderSheetImageList list)
        {
            // Uses the same filter as the delete, sorted by page and then line.
            return Fill(list, SetWhere(Sql("SELECT * FROM order_sheet_image" + Where(clsOrderSheetImageQry) + " ORDER BY page_no, line_no"), clsOrderSheetImageQry), clsRow => ReadOrderSheetImage(clsRow));
        }

        /// <summary>
        /// 查医嘱单行及其对应的医嘱（按病人、就诊次、医嘱单类型、页号列表）
        /// </summary>
        public int SearchOrderSheetImageData(IHDOrderSheetImageDataQry clsOrderSheetImageDataQry, ref IHDOrderSheetImageDataList list)
        {
            // Like Where, but takes a list of pages and has no line filter.
            StringBuilder sb = new StringBuilder("SELECT * FROM order_sheet_image WHERE patient_id = :patient_id");
            if (clsOrderSheetImageDataQry.nVisitID != null)
            {
                sb.Append(" AND visit_id = :visit_id");
            }
            if (clsOrderSheetImageDataQry.eOrderSheetType != null)
            {
                sb.Append(" AND order_sheet_type = :order_sheet_type");
            }
            // An empty page list adds no page filter, so every page of the matched sheets is
            // returned.
            if (clsOrderSheetImageDataQry.nListPageNo != null && clsOrderSheetImageDataQry.nListPageNo.Count > 0)
            {
                sb.Append(" AND page_no IN (:pages)");
            }
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY page_no, line_no").ToString()).SetParam("patient_id", clsOrderSheetImageDataQry.strPatientId);
            if (clsOrderSheetImageDataQry.nVisitID != null)
            {
                clsQuery.SetParam("visit_id", clsOrderSheetImageDataQry.nVisitID);
            }
            if (clsOrderSheetImageDataQry.eOrderSheetType != null)
            {
                clsQuery.SetParam("order_sheet_type", clsOrderSheetImageDataQry.eOrderSheetType);
            }
            if (clsOrderSheetImageDataQry.nListPageNo != null && clsOrderSheetImageDataQry.nListPageNo.Count > 0)
            {
                clsQuery.SetParameterList("pages", clsOrderSheetImageDataQry.nListPageNo);
            }
            // Each sheet row runs its own lookup in orders by patient, visit, order number and
            // sub-number. A result of N sheet rows therefore costs N further queries.
            return Fill(list, clsQuery, clsRow =>
            {
                IHDOrderSheetImageData clsOrderSheetImageData = new IHDOrderSheetImageData();
                clsOrderSheetImageData.clsOrderSheetImage = ReadOrderSheetImage(clsRow);
                IList<IDictionary> listOrder = Select(Sql("SELECT * FROM orders WHERE patient_id = :patient_id AND visit_id = :visit_id AND order_no = :order_no AND order_sub_no = :order_sub_no")
                    .SetParam("patient_id", clsOrderSheetImageData.clsOrderSheetImage.strPatientId).SetParam("visit_id", clsOrderSheetImageData.clsOrderSheetImage.nVisitID)
                    .SetParam("order_no", clsOrderSheetImageData.clsOrderSheetImage.nOrderNo).SetParam("order_sub_no", clsOrderSheetImageData.clsOrderSheetImage.nOrderSubNo));
                // Only the first matching order is used, filled through OrdersDAO.FillOrder. When
                // none matches, the order is null while the sheet row is still returned.
                clsOrderSheetImageData.clsOrder = listOrder.Count > 0 ? OrdersDAO.FillOrder(listOrder[0], new IHDOrder()) : null;
                return clsOrderSheetImageData;
            });
        }
    }
}
