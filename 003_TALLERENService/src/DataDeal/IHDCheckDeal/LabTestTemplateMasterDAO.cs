/*
 * Keeps lab-test order template headers in lab_test_template_master. New IDs come from a database
 * sequence, and a header can be found by department and name, inserted, renamed or deleted by ID.
 * A new template takes its ID from FetchNewLabTestTemplateID before InsertLabTestTemplateMaster,
 * and the same ID keys its item rows in lab_test_template_items.
 */
using System.Collections;
using System.Collections.Generic;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// LabTestTemplateMasterDAO：数据访问
    /// </summary>
    public class LabTestTemplateMasterDAO : DAOBase
    {
        public LabTestTemplateMasterDAO(ISession session) : base(session) { }

        /// <summary>
        /// 删除检验医嘱模板主记录
        /// </summary>
        public int DeleteLabTestTemplateMaster(long lLabTestTemplateID)
        {
            return Execute(Sql("DELETE FROM lab_test_template_master WHERE lab_test_template_id = :id").SetParam("id", lLabTestTemplateID));
        }

        /// <summary>
        /// 新模板ID（序列 lab_test_template_id_seq）
        /// </summary>
        public int FetchNewLabTestTemplateID(ref long lLabTestTemplateID)
        {
            // The database sequence supplies the value, so IDs are drawn on the database side; the
            // method then returns 1 in every case.
            lLabTestTemplateID = NextVal("lab_test_template_id_seq");
            return 1;
        }

        /// <summary>
        /// 按科室与模板名称取模板ID
        /// </summary>
        public int GetLabTestTemplateID(string strDeptCode, string strTemplateName, ref long lLabTestTemplateID)
        {
            // Department and name are matched together; ORDER BY lab_test_template_id makes the
            // first row the one with the smallest ID when several templates share the pair.
            IList<IDictionary> listRow = Select(Sql("SELECT lab_test_template_id FROM lab_test_template_master WHERE create_dept = :dept AND lab_test_template_name = :name"
                + " ORDER BY lab_test_template_id").SetParam("dept", strDeptCode).SetParam("name", strTemplateName));
            // With no match the ref ID is left as the caller passed it, and a return of 0 is the
            // only signal.
            if (listRow.Count > 0)
            {
                lLabTestTemplateID = ReadLong(listRow[0], "lab_test_template_id").Value;
            }
            // The full match count is returned, for example 2 when two templates in one department
            // have the same name, though only the first ID is handed back.
            return listRow.Count;
        }

        /// <summary>
        /// 插入检验医嘱模板主记录
        /// </summary>
        public int InsertLabTestTemplateMaster(IHDLabTestTemplateMaster clsLabTestTemplateMaster)
        {
            // The ID must already be set, for example from FetchNewLabTestTemplateID; create_date
            // is taken from dtCreateDate, not set by the database.
            return Execute(Sql("INSERT INTO lab_test_template_master (lab_test_template_id, lab_test_template_name, create_dept, create_doctor, create_date)"
                + " VALUES (:id, :name, :dept, :doctor, :create_date)")
                .SetParam("id", clsLabTestTemplateMaster.lLabTestTemplateID).SetParam("name", clsLabTestTemplateMaster.strLabTestTemplateName).SetParam("dept", clsLabTestTemplateMaster.strCreateDept)
                .SetParam("doctor", clsLabTestTemplateMaster.strCreateDoctor).SetParam("create_date", clsLabTestTemplateMaster.dtCreateDate));
        }

        /// <summary>
        /// 改模板名称
        /// </summary>
        public int UpdateLabTestTemplateMasterName(long lLabTestTemplateID, string strLabTestTemplateName)
        {
            // Only the name column changes; the items and the other header columns stay as they
            // are.
            return Execute(Sql("UPDATE lab_test_template_master SET lab_test_template_name = :name WHERE lab_test_template_id = :id")
                .SetParam("name", strLabTestTemplateName).SetParam("id", lLabTestTemplateID));
        }
    }
}
