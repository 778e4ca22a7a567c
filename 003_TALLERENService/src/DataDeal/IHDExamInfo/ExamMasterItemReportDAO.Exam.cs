namespace DataDeal.IHDExamInfo
{
    public partial class ExamMasterItemReportDAO
    {
        /// <summary>
        /// 从序列取新的检查项目序列号
        /// </summary>
        public int FetchNewSerialNo(ref long lSerialNo)
        {
            lSerialNo = NextVal("exam_master_items_serial_no_seq");
            return 1;
        }
    }
}
