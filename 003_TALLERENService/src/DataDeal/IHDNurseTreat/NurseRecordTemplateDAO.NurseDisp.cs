using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDNurseTreat
{
    public partial class NurseRecordTemplateDAO
    {
        /// <summary>
        /// 护理记录模板的一行
        /// </summary>
        internal static IHDNurseRecordTemplate ReadNurseRecordTemplate(IDictionary r)
        {
            return new IHDNurseRecordTemplate
            {
                lSeiralNo = L(r, "seiral_no"),
                strTemplateName = S(r, "template_name"),
                strTemplateValue = S(r, "template_value"),
                strCreateDept = S(r, "create_dept"),
                strCreateUser = S(r, "create_user"),
                dtCreateTime = DT(r, "create_time"),
                nShareLever = N(r, "share_lever"),
                strModifyUser = S(r, "modify_user"),
                dtModifyTime = DT(r, "modify_time")
            };
        }

        /// <summary>
        /// 保存护理记录模板：同键的旧行先删去再插入
        /// </summary>
        public int InsertNurseRecordTemplate(IHDNurseRecordTemplate c)
        {
            Execute(Sql("DELETE FROM nurse_record_template WHERE seiral_no = :seiral_no").P("seiral_no", c.lSeiralNo));
            return Execute(Sql("INSERT INTO nurse_record_template (seiral_no, template_name, template_value, create_dept, create_user, create_time, share_lever, modify_user,"
                + " modify_time)"
                + " VALUES (:seiral_no, :template_name, :template_value, :create_dept, :create_user, :create_time, :share_lever, :modify_user,"
                + " :modify_time)")
                .P("seiral_no", c.lSeiralNo).P("template_name", c.strTemplateName).P("template_value", c.strTemplateValue).P("create_dept", c.strCreateDept)
                .P("create_user", c.strCreateUser).P("create_time", c.dtCreateTime).P("share_lever", c.nShareLever).P("modify_user", c.strModifyUser)
                .P("modify_time", c.dtModifyTime));
        }

        /// <summary>
        /// 按 seiral_no 删护理记录模板
        /// </summary>
        public int DeleteNurseRecordTemplate(long lSeiralNo)
        {
            return Execute(Sql("DELETE FROM nurse_record_template WHERE seiral_no = :seiral_no").P("seiral_no", lSeiralNo));
        }

        /// <summary>
        /// 取护理记录模板的新序号（序列 nurse_record_template_seq），返回 1
        /// </summary>
        public int FetchNurseRecordTemplateSerialNo(ref long lSerialId)
        {
            lSerialId = NextVal("nurse_record_template_seq");
            return 1;
        }

        /// <summary>
        /// 科室（给了时）在某共享级别下的护理记录模板
        /// </summary>
        public int GetNurseRecordTemplateList(string strDeptCode, int nShareLevel, ref IHDNurseRecordTemplateList clsList)
        {
            StringBuilder sb = new StringBuilder("SELECT * FROM nurse_record_template WHERE share_lever = :share_lever");
            if (strDeptCode != null) sb.Append(" AND create_dept = :create_dept");
            ISQLQuery s = Sql(sb.Append(" ORDER BY template_name, seiral_no").ToString()).P("share_lever", nShareLevel);
            if (strDeptCode != null) s.P("create_dept", strDeptCode);
            return Fill(clsList, s, ReadNurseRecordTemplate);
        }
    }
}
