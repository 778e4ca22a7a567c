/*
 * Reads and writes rows of criticaltend_plan_template through the DAOBase helpers Sql, SetParam,
 * Execute and NextVal on the session given at construction. ReadCriticalTendPlanTemplate maps one
 * result row, given as a dictionary keyed by column name, into an IHDCriticalTendPlanTemplate. It
 * is internal static so that IHDCriticalTendPlanTemplateListDAO can reuse it. Saving works as a
 * replace on serial_no: matching rows are deleted, then the new row is inserted, so saving the
 * same number twice leaves one row. New serial numbers come from a database sequence.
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
    /// CriticaltendPlanTemplateDAO：数据访问
    /// </summary>
    public class CriticaltendPlanTemplateDAO : DAOBase
    {
        /// <summary>
        /// The NHibernate session is passed to DAOBase, whose helpers run every statement below on
        /// it.
        /// </summary>
        public CriticaltendPlanTemplateDAO(ISession session) : base(session) { }

        /// <summary>
        /// 危重护理计划模板的一行
        /// </summary>
        internal static IHDCriticalTendPlanTemplate ReadCriticalTendPlanTemplate(IDictionary clsRow)
        {
            // Each column name here matches a column in the INSERT below, so a new column must be
            // added in both places. ReadEnum turns share_level into IHDEnumShareLevel.
            return new IHDCriticalTendPlanTemplate
            {
                strWardName = ReadString(clsRow, "ward_name"),
                nSerialNo = ReadInt(clsRow, "serial_no"),
                strSectionName = ReadString(clsRow, "section_name"),
                strTemplateName = ReadString(clsRow, "template_name"),
                strCreatorName = ReadString(clsRow, "creator_name"),
                strWardCode = ReadString(clsRow, "ward_code"),
                eShareLevel = ReadEnum<IHDEnumShareLevel>(clsRow, "share_level"),
                dtCreateTime = ReadDateTime(clsRow, "create_time"),
                dtModifyTime = ReadDateTime(clsRow, "modify_time"),
                strTemplateText = ReadString(clsRow, "template_text")
            };
        }

        /// <summary>
        /// 保存危重护理计划模板：同键的旧行先删去再插入
        /// </summary>
        public int InsertCriticalTendPlanTemplate(IHDCriticalTendPlanTemplate clsCriticalTendPlanTemplate)
        {
            // Deleting first makes a re-save replace the old row rather than add a second one with
            // the same serial_no. This count is discarded, so the method returns only the insert's
            // count.
            Execute(Sql("DELETE FROM criticaltend_plan_template WHERE serial_no = :serial_no").SetParam("serial_no", clsCriticalTendPlanTemplate.nSerialNo));
            // The SetParam names pair one to one with the placeholders. The enum eShareLevel is
            // bound as its enum value.
            return Execute(Sql("INSERT INTO criticaltend_plan_template (ward_name, serial_no, section_name, template_name, creator_name, ward_code, share_level, create_time,"
                + " modify_time, template_text)"
                + " VALUES (:ward_name, :serial_no, :section_name, :template_name, :creator_name, :ward_code, :share_level, :create_time,"
                + " :modify_time, :template_text)")
                .SetParam("ward_name", clsCriticalTendPlanTemplate.strWardName).SetParam("serial_no", clsCriticalTendPlanTemplate.nSerialNo).SetParam("section_name", clsCriticalTendPlanTemplate.strSectionName).SetParam("template_name", clsCriticalTendPlanTemplate.strTemplateName)
                .SetParam("creator_name", clsCriticalTendPlanTemplate.strCreatorName).SetParam("ward_code", clsCriticalTendPlanTemplate.strWardCode).SetParam("share_level", clsCriticalTendPlanTemplate.eShareLevel).SetParam("create_time", clsCriticalTendPlanTemplate.dtCreateTime)
                .SetParam("modify_time", clsCriticalTendPlanTemplate.dtModifyTime).SetParam("template_text", clsCriticalTendPlanTemplate.strTemplateText));
        }

        /// <summary>
        /// 按 serial_no 删危重护理计划模板
        /// </summary>
        public int DeleteCriticalTendPlanTemplate(int nSerialNo)
        {
            // The result is the number of rows deleted, which is 0 when no template has that
            // number.
            return Execute(Sql("DELETE FROM criticaltend_plan_template WHERE serial_no = :serial_no").SetParam("serial_no", nSerialNo));
        }

        /// <summary>
        /// 取危重护理计划模板的新序号（序列 criticaltend_plan_template_seq），返回 1
        /// </summary>
        public int FetchCriticalTendPlanTemplateID(ref int nSerialNo)
        {
            // The sequence value is narrowed to int by the cast before it reaches the caller
            // through the ref argument.
            nSerialNo = (int)NextVal("criticaltend_plan_template_seq");
            // The constant 1 is a success count, not the serial number.
            return 1;
        }
    }
}
