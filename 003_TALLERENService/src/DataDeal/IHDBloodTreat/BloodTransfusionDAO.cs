/*
 * Reads, deletes and inserts blood_transfusion rows for one patient visit, matched on patient_id
 * and visit_id together. The read maps eighteen columns onto an IHDBloodTransfusion and copies the
 * first match into the caller's reference. The insert binds the same eighteen fields inline, and
 * the delete clears every row of the visit.
 */
using System.Collections.Generic;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDBloodTreat
{
    /// <summary>
    /// BloodTransfusionDAO：数据访问
    /// </summary>
    public class BloodTransfusionDAO : DAOBase
    {
        public BloodTransfusionDAO(ISession session) : base(session) { }

        /// <summary>
        /// 一次住院的输血情况；查到时换成读出的对象，查不到时不动
        /// </summary>
        public int GetBloodTransfusion(string strPatientID, int nVisitID, ref IHDBloodTransfusion clsBloodTransfusion)
        {
            // Rows go into a local list. When the same visit has several rows, nCount shows it but
            // only the first is kept; with no ORDER BY, that is whichever row the database yields
            // first.
            List<IHDBloodTransfusion> clsList = new List<IHDBloodTransfusion>();
            int nCount = Fill(clsList, Sql("SELECT * FROM blood_transfusion WHERE patient_id = :patient_id AND visit_id = :visit_id")
                .SetParam("patient_id", strPatientID).SetParam("visit_id", nVisitID), clsRow =>
            {
                IHDBloodTransfusion clsTransfusion = new IHDBloodTransfusion();
                clsTransfusion.strPatientId = ReadString(clsRow, "patient_id");
                clsTransfusion.nVisitId = ReadInt(clsRow, "visit_id");
                // The integer fields come through ReadInt, and the fields ending in 2, 21 or 22
                // come through ReadDouble. The insert binds them back under the same column names,
                // so the read and write lists must change together.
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

        /// <summary>
        /// 删除病人就诊的输血反应记录
        /// </summary>
        public int DeleteBloodTransfusion(string strPatientID, int nVisitID)
        {
            // Both keys must match, so other visits of the same patient are kept; a visit with
            // several rows loses all of them.
            return Execute(Sql("DELETE FROM blood_transfusion WHERE patient_id = :patient_id AND visit_id = :visit_id")
                .SetParam("patient_id", strPatientID).SetParam("visit_id", nVisitID));
        }

        /// <summary>
        /// 插入一条输血反应记录
        /// </summary>
        public int InsertBloodTransfusion(IHDBloodTransfusion clsBloodTransfusion)
        {
            // The column list, the VALUES list and the SetParam calls run in the same order,
            // eighteen entries each. A new column needs an entry in all three and in the read
            // mapping above. Values are taken straight from the object's fields, with no defaults
            // filled in.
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
