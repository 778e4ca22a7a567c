using System.Collections;
using System.Collections.Generic;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDNurseTreat
{
    public partial class IHDNormalOrSpecialImageSheetListDAO
    {
        /// <summary>
        /// 某类护理记录的页面排布，每行带上其序号所指的记录（一般：normal_nurserecord_sheet，特殊：special_nurserecord）
        /// </summary>
        public int SearchImageSheet(IHDEnumNurseRecordType eType, IHDNurseRecordImageSheetQry q, ref IHDNormalOrSpecialImageSheetList clsList)
        {
            StringBuilder sb = new StringBuilder("SELECT * FROM nurserecord_imagesheet WHERE nurse_record_type = :record_type");
            NurserecordImagesheetDAO.AppendConditions(sb, q);
            ISQLQuery s = Sql(sb.Append(" ORDER BY page_no, line_no").ToString()).P("record_type", eType);
            NurserecordImagesheetDAO.SetConditions(s, q);
            string strRecordSql = eType == IHDEnumNurseRecordType.NORMAL
                ? "SELECT * FROM normal_nurserecord_sheet WHERE serial_no = :serial_no"
                : "SELECT * FROM special_nurserecord WHERE serial_no = :serial_no";
            return Fill(clsList, s, r =>
            {
                IHDNormalOrSpecialImageSheet c = new IHDNormalOrSpecialImageSheet();
                c.clsNormalNurseRecordImageSheet = NurserecordImagesheetDAO.ReadNurseRecordImageSheet(r);
                IList<IDictionary> listRecord = Select(Sql(strRecordSql).P("serial_no", (long?)c.clsNormalNurseRecordImageSheet.nSerialNo));
                if (listRecord.Count > 0 && eType == IHDEnumNurseRecordType.NORMAL)
                {
                    c.clsNormalNurseRecordSheet = NormalNurserecordSheetDAO.ReadNormalNurseRecordSheet(listRecord[0]);
                }
                else if (listRecord.Count > 0)
                {
                    c.clsSpecialNurseRecord = SpecialNurserecordDAO.ReadSpecialNurseRecord(listRecord[0]);
                }
                return c;
            });
        }
    }
}
