using TALLEREN.DataModel;

namespace DataDeal.IHDBloodTreat
{
    public partial class BloodTransfusionDAO
    {
        /// <summary>
        /// 删除病人就诊的输血反应记录
        /// </summary>
        public int DeleteBloodTransfusion(string strPatientID, int nVisitID)
        {
            return Execute(Sql("DELETE FROM blood_transfusion WHERE patient_id = :patient_id AND visit_id = :visit_id")
                .P("patient_id", strPatientID).P("visit_id", nVisitID));
        }

        /// <summary>
        /// 插入一条输血反应记录
        /// </summary>
        public int InsertBloodTransfusion(IHDBloodTransfusion c)
        {
            return Execute(Sql("INSERT INTO blood_transfusion (patient_id, visit_id, whole_blood, red_cell, pure_red_cell, platelet, cryoagglutinin, plasma,"
                + " auto_transfusion, whole_blood2, red_cell2, pure_red_cell2, platelet21, platelet22, plasma2, auto_transfusion2, others, other_blood_name)"
                + " VALUES (:patient_id, :visit_id, :whole_blood, :red_cell, :pure_red_cell, :platelet, :cryoagglutinin, :plasma,"
                + " :auto_transfusion, :whole_blood2, :red_cell2, :pure_red_cell2, :platelet21, :platelet22, :plasma2, :auto_transfusion2, :others, :other_blood_name)")
                .P("patient_id", c.strPatientId).P("visit_id", c.nVisitId).P("whole_blood", c.nWholeBlood).P("red_cell", c.nRedCell)
                .P("pure_red_cell", c.nPureRedCell).P("platelet", c.nPlatelet).P("cryoagglutinin", c.nCryoagglutinin).P("plasma", c.nPlasma)
                .P("auto_transfusion", c.nAutoTransfusion).P("whole_blood2", c.dWholeBlood2).P("red_cell2", c.dRedCell2)
                .P("pure_red_cell2", c.dPureRedCell2).P("platelet21", c.dPlatelet21).P("platelet22", c.dPlatelet22).P("plasma2", c.dPlasma2)
                .P("auto_transfusion2", c.dAutoTransfusion2).P("others", c.dOthers).P("other_blood_name", c.strOtherBloodName));
        }
    }
}
