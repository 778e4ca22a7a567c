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
            int nCount = Fill(clsList, Sql("SELECT * FROM blood_transfusion WHERE patient_id = :patient_id AND visit_id = :visit_id")
                .SetParam("patient_id", strPatientID).SetParam("visit_id", nVisitID), clsRow =>
            {
                IHDBloodTransfusion clsTransfusion = new IHDBloodTransfusion();
                clsTransfusion.strPatientId = ReadString(clsRow, "patient_id");
                clsTransfusion.nVisitId = ReadInt(clsRow, "visit_id");
                clsTransfusion.nWholeBlood = ReadInt(clsRow, "whole_blood");
                clsTransfusion.nRedCell = ReadInt(clsRow, "red_cell");
                clsTransfusion.nPureRedCell = ReadInt(clsRow, "pure_red_cell");
                clsTransfusion.nPlatelet = ReadInt(clsRow, "platelet");
                clsTransfusion.nCryoagglutinin = ReadInt(clsRow, "cryoagglutinin");
                clsTransfusion.nPlasma = ReadInt(clsRow, "plasma");
                clsTransfusion.nAutoTransfusion = ReadInt(clsRow, "auto_transfusion");
                clsTransfusion.dWholeBlood2 = ReadDouble(clsRow, "whole_blood2");
                clsTransfusion.dRedCell2 = ReadDouble(clsRow, "red_cell2");
                clsTransfusion.dPureRedCell2 = ReadDouble(clsRow, "pure_red_cell2");
                clsTransfusion.dPlatelet21 = ReadDouble(clsRow, "platelet21");
                clsTransfusion.dPlatelet22 = ReadDouble(clsRow, "platelet22");
                clsTransfusion.dPlasma2 = ReadDouble(clsRow, "plasma2");
                clsTransfusion.dAutoTransfusion2 = ReadDouble(clsRow, "auto_transfusion2");
                clsTransfusion.dOthers = ReadDouble(clsRow, "others");
                clsTransfusion.strOtherBloodName = ReadString(clsRow, "other_blood_name");
                return clsTransfusion;
            });
            if (nCount > 0)
            {
                clsBloodTransfusion = clsList[0];
            }
            return nCount;
        }
    }
}
