/*
 * Lists page-layout rows from nurserecord_imagesheet for one nursing record type, with further
 * filters that NurserecordImagesheetDAO both appends and binds, ordered by page and line. For each
 * layout row, the mapper passed to Fill runs a second query for the record its serial number
 * points to. That record comes from normal_nurserecord_sheet for NORMAL and from
 * special_nurserecord for any other type, and is attached to the matching field. One call
 * therefore runs one query plus one more per layout row.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// IHDNormalOrSpecialImageSheetListDAO：数据访问
    /// </summary>
    public class IHDNormalOrSpecialImageSheetListDAO : DAOBase
    {
        public IHDNormalOrSpecialImageSheetListDAO(ISession session) : base(session) { }

        /// <summary>
        /// 某类护理记录的页面排布，每行带上其序号所指的记录（一般：normal_nurserecord_sheet，特殊：special_nurserecord）
        /// </summary>
        public int SearchImageSheet(IHDEnumNurseRecordType eType, IHDNurseRecordImageSheetQry clsNurseRecordImageSheetQry, ref IHDNormalOrSpecialImageSheetList clsList)
        {
            StringBuilder sb = new StringBuilder("SELECT * FROM nurserecord_imagesheet WHERE nurse_record_type = :record_type");
            // AppendConditions and SetConditions receive the same query object, so each
            // placeholder added here is bound by the matching call below.
            NurserecordImagesheetDAO.AppendConditions(sb, clsNurseRecordImageSheetQry);
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY page_no, line_no").ToString()).SetParam("record_type", eType);
            NurserecordImagesheetDAO.SetConditions(clsQuery, clsNurseRecordImageSheetQry);
            // The record table is chosen once, outside the mapper. Every type other than NORMAL
            // reads special_nurserecord.
            string strRecordSql = eType == IHDEnumNurseRecordType.NORMAL
                ? "SELECT * FROM normal_nurserecord_sheet WHERE serial_no = :serial_no"
                : "SELECT * FROM special_nurserecord WHERE serial_no = :serial_no";
            return Fill(clsList, clsQuery, clsRow =>
            {
                IHDNormalOrSpecialImageSheet clsNormalOrSpecialImageSheet = new IHDNormalOrSpecialImageSheet();
                clsNormalOrSpecialImageSheet.clsNormalNurseRecordImageSheet = NurserecordImagesheetDAO.ReadNurseRecordImageSheet(clsRow);
                // The lookup uses the serial number just read from the layout row, so it must run
                // after the line above.
                IList<IDictionary> listRecord = Select(Sql(strRecordSql).SetParam("serial_no", (long?)clsNormalOrSpecialImageSheet.clsNormalNurseRecordImageSheet.nSerialNo));
                // When no record matches, both record fields stay unset, but the layout row is
                // still returned.
                if (listRecord.Count > 0 && eType == IHDEnumNurseRecordType.NORMAL)
                {
                    clsNormalOrSpecialImageSheet.clsNormalNurseRecordSheet = NormalNurserecordSheetDAO.ReadNormalNurseRecordSheet(listRecord[0]);
                }
                else if (listRecord.Count > 0)
                {
                    clsNormalOrSpecialImageSheet.clsSpecialNurseRecord = SpecialNurserecordDAO.ReadSpecialNurseRecord(listRecord[0]);
                }
                return clsNormalOrSpecialImageSheet;
            });
        }
    }
}
