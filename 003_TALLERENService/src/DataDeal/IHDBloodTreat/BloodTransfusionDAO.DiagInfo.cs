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
                .SetParam("patient_id", strPatientID).SetParam("visit_id", nVisitID));
        }

        /// <summary>
        /// 插入一条输血反应记录
        /// </summary>
        public int InsertBloodTransfusion(IHDBloodTransfusion clsBloodTransfusion)
        {
            return Execute(Sql("INSERT INTO blood_transfusion (patient_id, visit_id, whole_blood, red_cell, pure_red_cell, platelet, cryoagglutinin, plasma,"
                + " auto_transfusion, whole_blood2, red_cell2, pure_red_cell2, platelet21, platelet22, plasma2, auto_transfusion2, others, other_blood_name)"
                + " VALUES (:patient_id, :visit_id, :whole_blood, :red_cell, :pure_red_cell, :platelet, :cryoagglutinin, :plasma,"
                + " :auto_transfusion, :whole_blood2, :red_cell2, :pure_red_cell2, :platelet21, :platelet22, :plasma2, :auto_transfusion2, :others, :other_blood_name)")
                .SetParam("patient_id", clsBloodTransfusion.strPatientId).SetParam("visit_id", clsBloodTransfusion.nVisitId).SetParam("whole_blood", clsBloodTransfusion.nWholeBlood).SetParam("red_cell", clsBloodTransfusion.nRedCell)
                .SetParam("pure_red_cell", clsBloodTransfusion.nPureRedCell).SetParam("platelet", clsBloodTransfusion.nPlatelet).SetParam("cryoagglutinin", clsBloodTransfusion.nCryoagglutinin).SetParam("plasma", clsBloodTransfusion.nPlasma)
                .SetParam("auto_transfusion", clsBloodTransfusion.nAutoTransfusion).SetParam("whole_blood2", clsBloodTransfusion.dWholeBlood2).SetParam("red_cell2", clsBloodTransfusion.dRedCell2)
                .SetParam("pure_red_cell2", clsBloodTransfusion.dPureRedCell2).SetParam("platelet21", clsBloodTransfusion.dPlatelet21).SetParam("platelet22", clsBloodTransfusion.dPlatelet22).SetParam("plasma2", clsBloodTransfusion.dPlasma2)
                .SetParam("auto_transfusion2", clsBloodTransfusion.dAutoTransfusion2).SetParam("others", clsBloodTransfusion.dOthers).SetParam("other_blood_name", clsBloodTransfusion.strOtherBloodName));
        }
    }
}
