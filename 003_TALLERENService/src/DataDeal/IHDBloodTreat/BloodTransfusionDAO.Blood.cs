using System.Collections.Generic;
using TALLEREN.DataModel;

namespace DataDeal.IHDBloodTreat
{
    public partial class BloodTransfusionDAO
    {
        /// <summary>
        /// 一次住院的输血情况；查到时换成读出的对象，查不到时不动
        /// </summary>
        public int GetBloodTransfusion(string strPatientID, int nVisitID, ref IHDBloodTransfusion clsBloodTransfusion)
        {
            List<IHDBloodTransfusion> clsList = new List<IHDBloodTransfusion>();
            int n = Fill(clsList, Sql("SELECT * FROM blood_transfusion WHERE patient_id = :patient_id AND visit_id = :visit_id")
                .P("patient_id", strPatientID).P("visit_id", nVisitID), r =>
            {
                IHDBloodTransfusion c = new IHDBloodTransfusion();
                c.strPatientId = S(r, "patient_id");
                c.nVisitId = N(r, "visit_id");
                c.nWholeBlood = N(r, "whole_blood");
                c.nRedCell = N(r, "red_cell");
                c.nPureRedCell = N(r, "pure_red_cell");
                c.nPlatelet = N(r, "platelet");
                c.nCryoagglutinin = N(r, "cryoagglutinin");
                c.nPlasma = N(r, "plasma");
                c.nAutoTransfusion = N(r, "auto_transfusion");
                c.dWholeBlood2 = D(r, "whole_blood2");
                c.dRedCell2 = D(r, "red_cell2");
                c.dPureRedCell2 = D(r, "pure_red_cell2");
                c.dPlatelet21 = D(r, "platelet21");
                c.dPlatelet22 = D(r, "platelet22");
                c.dPlasma2 = D(r, "plasma2");
                c.dAutoTransfusion2 = D(r, "auto_transfusion2");
                c.dOthers = D(r, "others");
                c.strOtherBloodName = S(r, "other_blood_name");
                return c;
            });
            if (n > 0)
            {
                clsBloodTransfusion = clsList[0];
            }
            return n;
        }
    }
}
