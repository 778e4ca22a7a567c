/*
 * Queries exam_rpt_pattern in two directions: from an exam class, with an optional sub class, to
 * its exam items, and from an item's descrtption_code back to the classes and sub classes it
 * belongs to. The reverse lookups are layered. GetExamClassAndSubClassList reads all pairs into
 * parallel arrays, GetExamClassAndSubClass keeps the first pair, and GetExamClassAndSubClassAry
 * repeats that with one query per code.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// ExamRptPatternDAO：数据访问
    /// </summary>
    public class ExamRptPatternDAO : DAOBase
    {
        public ExamRptPatternDAO(ISession session) : base(session) { }

        /// <summary>
        /// 检查类别（及子类）下的检查项目
        /// </summary>
        public int GetExamItemList(string strExamClass, string strExamSubClass, ref IHDExamItemList clsListExamItem)
        {
            StringBuilder sb = new StringBuilder("SELECT exam_class, exam_sub_class, desc_item, desc_name, description, descrtption_code, input_code FROM exam_rpt_pattern WHERE exam_class = :exam_class");
            // A null sub class adds no condition, so every sub class of the exam class is
            // returned, while an empty string still filters. The placeholder and the parameter
            // below are added under the same test and must stay in step.
            if (strExamSubClass != null)
            {
                sb.Append(" AND exam_sub_class = :exam_sub_class");
            }
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY exam_sub_class, descrtption_code").ToString()).SetParam("exam_class", strExamClass);
            if (strExamSubClass != null)
            {
                clsQuery.SetParam("exam_sub_class", strExamSubClass);
            }
            return Fill(clsListExamItem, clsQuery, clsRow =>
            {
                LANNEVELExamItem cls = new LANNEVELExamItem();
                cls.strExamClass = ReadString(clsRow, "exam_class");
                cls.strExamSubClass = ReadString(clsRow, "exam_sub_class");
                cls.strDescItem = ReadString(clsRow, "desc_item");
                cls.strDescName = ReadString(clsRow, "desc_name");
                cls.strDescription = ReadString(clsRow, "description");
                cls.strDescrtptionCode = ReadString(clsRow, "descrtption_code");
                cls.strInputCode = ReadString(clsRow, "input_code");
                return cls;
            });
        }

        /// <summary>
        /// 检查类别下的检查项目，作为字典项（代码、名称、输入码）
        /// </summary>
        public int GetExamItemListByExamClass(string strExamClass, ref IHDDictList clsListExamItem)
        {
            // Returns the same rows as GetExamItemList for a whole class, mapped to generic
            // dictionary entries: descrtption_code becomes the item code and description becomes
            // the item name.
            return Fill(clsListExamItem, Sql("SELECT descrtption_code, description, input_code FROM exam_rpt_pattern WHERE exam_class = :exam_class ORDER BY descrtption_code")
                .SetParam("exam_class", strExamClass), clsRow =>
            {
                IHDDict cls = new IHDDict();
                cls.strItemCode = ReadString(clsRow, "descrtption_code");
                cls.strItemName = ReadString(clsRow, "description");
                cls.strInputCode = ReadString(clsRow, "input_code");
                return cls;
            });
        }

        /// <summary>
        /// 检查项目代码所属的类别和子类，每行一对
        /// </summary>
        public int GetExamClassAndSubClassList(string strExamCode, ref string[] aryExamClass, ref string[] aryExamSubClass)
        {
            IList<IDictionary> listRow = Select(Sql("SELECT exam_class, exam_sub_class FROM exam_rpt_pattern WHERE descrtption_code = :code ORDER BY exam_class, exam_sub_class").SetParam("code", strExamCode));
            // The arrays are replaced even when nothing matches, so the caller gets two empty
            // arrays rather than null. Index i in both arrays belongs to the same row.
            aryExamClass = new string[listRow.Count];
            aryExamSubClass = new string[listRow.Count];
            for (int i = 0; i < listRow.Count; i++)
            {
                aryExamClass[i] = ReadString(listRow[i], "exam_class");
                aryExamSubClass[i] = ReadString(listRow[i], "exam_sub_class");
            }
            return listRow.Count;
        }

        /// <summary>
        /// 检查项目代码所属的（第一个）类别和子类
        /// </summary>
        public int GetExamClassAndSubClass(string strExamCode, ref string strExamClass, ref string strExamSubClass)
        {
            string[] aryExamClass = null;
            string[] aryExamSubClass = null;
            int nCount = GetExamClassAndSubClassList(strExamCode, ref aryExamClass, ref aryExamSubClass);
            // Rows are sorted by class then sub class, so the first pair in that order is kept.
            // With no match, both outputs keep the caller's values and 0 is returned.
            if (nCount > 0)
            {
                strExamClass = aryExamClass[0];
                strExamSubClass = aryExamSubClass[0];
            }
            return nCount;
        }

        /// <summary>
        /// 各检查项目代码所属的类别和子类，与代码一一对应（查不到的为 null），返回查到的代码数
        /// </summary>
        public int GetExamClassAndSubClassAry(string[] aryExamCode, ref string[] aryExamClass, ref string[] aryExamSubClass)
        {
            // Fresh arrays start full of nulls, so any code without a match leaves null at its
            // index. For codes A, B and C with only A and C found, the result is 2 and both arrays
            // hold null at index 1. An empty input gives empty arrays and 0.
            aryExamClass = new string[aryExamCode.Length];
            aryExamSubClass = new string[aryExamCode.Length];
            int nFound = 0;
            for (int i = 0; i < aryExamCode.Length; i++)
            {
                if (GetExamClassAndSubClass(aryExamCode[i], ref aryExamClass[i], ref aryExamSubClass[i]) > 0)
                {
                    nFound++;
                }
            }
            return nFound;
        }
    }
}
