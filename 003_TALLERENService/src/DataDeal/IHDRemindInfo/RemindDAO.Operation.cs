using TALLEREN.DataModel;

namespace DataDeal.IHDRemindInfo
{
    public partial class RemindDAO
    {
        /// <summary>
        /// 删除病人一次就诊中索引为 strRemindIndex 的提醒
        /// </summary>
        public int DeleteRemind(IHDRemind c)
        {
            return Execute(Sql("DELETE FROM remind WHERE patient_id = :patient_id AND visit_id = :visit_id AND remind_index = :remind_index")
                .P("patient_id", c.strPatientID).P("visit_id", c.nVisitID).P("remind_index", c.strRemindIndex));
        }
    }
}
