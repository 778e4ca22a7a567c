using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDNurseTreat
{
    public partial class CriticaltendPlanTemplateDAO
    {
        /// <summary>
        /// 危重护理计划模板的一行
        /// </summary>
        internal static IHDCriticalTendPlanTemplate ReadCriticalTendPlanTemplate(IDictionary r)
        {
            return new IHDCriticalTendPlanTemplate
            {
                strWardName = S(r, "ward_name"),
                nSerialNo = N(r, "serial_no"),
                strSectionName = S(r, "section_name"),
                strTemplateName = S(r, "template_name"),
                strCreatorName = S(r, "creator_name"),
                strWardCode = S(r, "ward_code"),
                eShareLevel = E<IHDEnumShareLevel>(r, "share_level"),
                dtCreateTime = DT(r, "create_time"),
                dtModifyTime = DT(r, "modify_time"),
                strTemplateText = S(r, "template_text")
            };
        }

        /// <summary>
        /// 保存危重护理计划模板：同键的旧行先删去再插入
        /// </summary>
        public int InsertCriticalTendPlanTemplate(IHDCriticalTendPlanTemplate c)
        {
            Execute(Sql("DELETE FROM criticaltend_plan_template WHERE serial_no = :serial_no").P("serial_no", c.nSerialNo));
            return Execute(Sql("INSERT INTO criticaltend_plan_template (ward_name, serial_no, section_name, template_name, creator_name, ward_code, share_level, create_time,"
                + " modify_time, template_text)"
                + " VALUES (:ward_name, :serial_no, :section_name, :template_name, :creator_name, :ward_code, :share_level, :create_time,"
                + " :modify_time, :template_text)")
                .P("ward_name", c.strWardName).P("serial_no", c.nSerialNo).P("section_name", c.strSectionName).P("template_name", c.strTemplateName)
                .P("creator_name", c.strCreatorName).P("ward_code", c.strWardCode).P("share_level", c.eShareLevel).P("create_time", c.dtCreateTime)
                .P("modify_time", c.dtModifyTime).P("template_text", c.strTemplateText));
        }

        /// <summary>
        /// 按 serial_no 删危重护理计划模板
        /// </summary>
        public int DeleteCriticalTendPlanTemplate(int nSerialNo)
        {
            return Execute(Sql("DELETE FROM criticaltend_plan_template WHERE serial_no = :serial_no").P("serial_no", nSerialNo));
        }

        /// <summary>
        /// 取危重护理计划模板的新序号（序列 criticaltend_plan_template_seq），返回 1
        /// </summary>
        public int FetchCriticalTendPlanTemplateID(ref int nSerialNo)
        {
            nSerialNo = (int)NextVal("criticaltend_plan_template_seq");
            return 1;
        }
    }
}
