/*
 * Keeps nurse record templates in nurse_record_template, keyed on seiral_no, a number drawn from
 * the sequence nurse_record_template_seq. Saving replaces any row with the same key, and deleting
 * removes by that key. Listing always filters on share_lever and also on create_dept when a
 * department is given. Rows are mapped back with ReadNurseRecordTemplate.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDNurseTreat
{
    /// <summary>
    /// NurseRecordTemplateDAO：数据访问
    /// </summary>
    public class NurseRecordTemplateDAO : DAOBase
    {
        public NurseRecordTemplateDAO(ISession session) : base(session) { }

        /// <summary>
        /// 护理记录模板的一行
        /// </summary>
        internal static IHDNurseRecordTemplate ReadNurseRecordTemplate(IDictionary clsRow)
        {
            // Field and column names keep the spellings seiral_no and share_lever, and the SQL
            // below uses the same spellings, so renaming one means changing both.
            return new IHDNurseRecordTemplate
            {
                lSeiralNo = ReadLong(clsRow, "seiral_no"),
                strTemplateName = ReadString(clsRow, "template_name"),
                strTemplateValue = ReadString(clsRow, "template_value"),
                strCreateDept = ReadString(clsRow, "create_dept"),
                strCreateUser = ReadString(clsRow, "create_user"),
                dtCreateTime = ReadDateTime(clsRow, "create_time"),
                nShareLever = ReadInt(clsRow, "share_lever"),
                strModifyUser = ReadString(clsRow, "modify_user"),
                dtModifyTime = ReadDateTime(clsRow, "modify_time")
            };
        }

        /// <summary>
        /// 保存护理记录模板：同键的旧行先删去再插入
        /// </summary>
        public int InsertNurseRecordTemplate(IHDNurseRecordTemplate clsNurseRecordTemplate)
        {
            // Delete-then-insert on seiral_no makes the save a replace. The method returns only
            // the insert's count.
            Execute(Sql("DELETE FROM nurse_record_template WHERE seiral_no = :seiral_no").SetParam("seiral_no", clsNurseRecordTemplate.lSeiralNo));
            return Execute(Sql("INSERT INTO nurse_record_template (seiral_no, template_name, template_value, create_dept, create_user, create_time, share_lever, modify_user,"
                + " modify_time)"
                + " VALUES (:seiral_no, :template_name, :template_value, :create_dept, :create_user, :create_time, :share_lever, :modify_user,"
                + " :modify_time)")
                .SetParam("seiral_no", clsNurseRecordTemplate.lSeiralNo).SetParam("template_name", clsNurseRecordTemplate.strTemplateName).SetParam("template_value", clsNurseRecordTemplate.strTemplateValue).SetParam("create_dept", clsNurseRecordTemplate.strCreateDept)
                .SetParam("create_user", clsNurseRecordTemplate.strCreateUser).SetParam("create_time", clsNurseRecordTemplate.dtCreateTime).SetParam("share_lever", clsNurseRecordTemplate.nShareLever).SetParam("modify_user", clsNurseRecordTemplate.strModifyUser)
                .SetParam("modify_time", clsNurseRecordTemplate.dtModifyTime));
        }

        /// <summary>
        /// 按 seiral_no 删护理记录模板
        /// </summary>
        public int DeleteNurseRecordTemplate(long lSeiralNo)
        {
            // Returns the number of rows removed, 0 for an unknown number.
            return Execute(Sql("DELETE FROM nurse_record_template WHERE seiral_no = :seiral_no").SetParam("seiral_no", lSeiralNo));
        }

        /// <summary>
        /// 取护理记录模板的新序号（序列 nurse_record_template_seq），返回 1
        /// </summary>
        public int FetchNurseRecordTemplateSerialNo(ref long lSerialId)
        {
            lSerialId = NextVal("nurse_record_template_seq");
            // The constant 1 is returned; the number itself comes back through lSerialId.
            return 1;
        }

        /// <summary>
        /// 科室（给了时）在某共享级别下的护理记录模板
        /// </summary>
        public int GetNurseRecordTemplateList(string strDeptCode, int nShareLevel, ref IHDNurseRecordTemplateList clsList)
        {
            // share_lever is always filtered, so templates at other share levels never appear,
            // whatever department is given. The argument is named nShareLevel but is bound to the
            // share_lever column.
            StringBuilder sb = new StringBuilder("SELECT * FROM nurse_record_template WHERE share_lever = :share_lever");
            // A null department drops the create_dept filter: share level 1 with a null department
            // returns level-1 templates of every department.
            if (strDeptCode != null)
            {
                sb.Append(" AND create_dept = :create_dept");
            }
            // Sorted by name, with seiral_no breaking ties between templates of the same name.
            ISQLQuery clsQuery = Sql(sb.Append(" ORDER BY template_name, seiral_no").ToString()).SetParam("share_lever", nShareLevel);
            if (strDeptCode != null)
            {
                clsQuery.SetParam("create_dept", strDeptCode);
            }
            return Fill(clsList, clsQuery, ReadNurseRecordTemplate);
        }
    }
}
