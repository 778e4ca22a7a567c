/*
 * Stores the summary record of normal nursing for a patient visit in normal_nurserecord_summary,
 * through the inherited session helpers. Saving is a replace keyed on patient_id and visit_id
 * together, so saving twice for the same visit leaves one row. ReadNormalNurseRecord is internal
 * and static, so it maps a row back to IHDNormalNurseRecord without an instance of this class; no
 * method in this class calls it. There is no search or delete here.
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
    /// NormalNurserecordSummaryDAO：数据访问
    /// </summary>
    public class NormalNurserecordSummaryDAO : DAOBase
    {
        /// <summary>
        /// The session is handed to DAOBase, whose Sql and Execute helpers the insert below uses.
        /// </summary>
        public NormalNurserecordSummaryDAO(ISession session) : base(session) { }

        /// <summary>
        /// 一般护理记录首页的一行
        /// </summary>
        internal static IHDNormalNurseRecord ReadNormalNurseRecord(IDictionary clsRow)
        {
            // Unlike the sheet table, this table's temperature, pulse, respire and blood_pressure
            // are all read as strings. Blood pressure is a single column here, where the sheet
            // table keeps high and low as two doubles. Several findings come as a value column
            // plus a _description or _body column, such as sensory with sensory_description and
            // limbs with limbs_body, and each half maps to its own field. print_indicator is the
            // only column read as an int.
            return new IHDNormalNurseRecord
            {
                strPatientId = ReadString(clsRow, "patient_id"),
                nVisitId = ReadInt(clsRow, "visit_id"),
                strCultrueLevel = ReadString(clsRow, "cultrue_level"),
                strAlergyRecord = ReadString(clsRow, "alergy_record"),
                strAnamnesis = ReadString(clsRow, "anamnesis"),
                strPatientClass = ReadString(clsRow, "patient_class"),
                strTemperature = ReadString(clsRow, "temperature"),
                strPulse = ReadString(clsRow, "pulse"),
                strRespire = ReadString(clsRow, "respire"),
                strBloodPressure = ReadString(clsRow, "blood_pressure"),
                strConsciousness = ReadString(clsRow, "consciousness"),
                strBrow = ReadString(clsRow, "brow"),
                strDiction = ReadString(clsRow, "diction"),
                strPosture = ReadString(clsRow, "posture"),
                strSkin = ReadString(clsRow, "skin"),
                strExactBody = ReadString(clsRow, "exact_body"),
                strSkinDamaged = ReadString(clsRow, "skin_damaged"),
                strDietaryPattern = ReadString(clsRow, "dietary_pattern"),
                strNutritionalStatus = ReadString(clsRow, "nutritional_status"),
                strLimbs = ReadString(clsRow, "limbs"),
                strSensory = ReadString(clsRow, "sensory"),
                strExcretionDefecation = ReadString(clsRow, "excretion_defecation"),
                strExcretionUrine = ReadString(clsRow, "excretion_urine"),
                strIntravenousInfusion = ReadString(clsRow, "intravenous_infusion"),
                strDrainageTube = ReadString(clsRow, "drainage_tube"),
                strOther = ReadString(clsRow, "other"),
                nPrintIndicator = ReadInt(clsRow, "print_indicator"),
                strPatientType = ReadString(clsRow, "patient_type"),
                strSensoryDescription = ReadString(clsRow, "sensory_description"),
                strExcretionDefecationDescription = ReadString(clsRow, "excretion_defecation_description"),
                strExcretionUrineDescription = ReadString(clsRow, "excretion_urine_description"),
                strLimbsBody = ReadString(clsRow, "limbs_body"),
                strIntravenousInfusionBody = ReadString(clsRow, "intravenous_infusion_body"),
                strDrainageTubeDescription = ReadString(clsRow, "drainage_tube_description")
            };
        }

        /// <summary>
        /// 保存一般护理记录首页：同键的旧行先删去再插入
        /// </summary>
        public int InsertNormalNurseRecordSummary(IHDNormalNurseRecord clsNormalNurseRecord)
        {
            // The key is the pair patient_id and visit_id, not a serial number. Saving patient P,
            // visit 2 removes the earlier summary of visit 2 only and leaves visit 1 in place. The
            // delete's count is discarded.
            Execute(Sql("DELETE FROM normal_nurserecord_summary WHERE patient_id = :patient_id AND visit_id = :visit_id").SetParam("patient_id", clsNormalNurseRecord.strPatientId).SetParam("visit_id", clsNormalNurseRecord.nVisitId));
            // Thirty-four columns, each with a placeholder and a SetParam call in the same order
            // as the reader above. A column added to one of these lists has to be added to the
            // others and to ReadNormalNurseRecord. The method returns only this insert's count.
            return Execute(Sql("INSERT INTO normal_nurserecord_summary (patient_id, visit_id, cultrue_level, alergy_record, anamnesis, patient_class, temperature, pulse,"
                + " respire, blood_pressure, consciousness, brow, diction, posture, skin, exact_body,"
                + " skin_damaged, dietary_pattern, nutritional_status, limbs, sensory, excretion_defecation, excretion_urine, intravenous_infusion,"
                + " drainage_tube, other, print_indicator, patient_type, sensory_description, excretion_defecation_description, excretion_urine_description, limbs_body,"
                + " intravenous_infusion_body, drainage_tube_description)"
                + " VALUES (:patient_id, :visit_id, :cultrue_level, :alergy_record, :anamnesis, :patient_class, :temperature, :pulse,"
                + " :respire, :blood_pressure, :consciousness, :brow, :diction, :posture, :skin, :exact_body,"
                + " :skin_damaged, :dietary_pattern, :nutritional_status, :limbs, :sensory, :excretion_defecation, :excretion_urine, :intravenous_infusion,"
                + " :drainage_tube, :other, :print_indicator, :patient_type, :sensory_description, :excretion_defecation_description, :excretion_urine_description, :limbs_body,"
                + " :intravenous_infusion_body, :drainage_tube_description)")
                .SetParam("patient_id", clsNormalNurseRecord.strPatientId).SetParam("visit_id", clsNormalNurseRecord.nVisitId).SetParam("cultrue_level", clsNormalNurseRecord.strCultrueLevel).SetParam("alergy_record", clsNormalNurseRecord.strAlergyRecord)
                .SetParam("anamnesis", clsNormalNurseRecord.strAnamnesis).SetParam("patient_class", clsNormalNurseRecord.strPatientClass).SetParam("temperature", clsNormalNurseRecord.strTemperature).SetParam("pulse", clsNormalNurseRecord.strPulse)
                .SetParam("respire", clsNormalNurseRecord.strRespire).SetParam("blood_pressure", clsNormalNurseRecord.strBloodPressure).SetParam("consciousness", clsNormalNurseRecord.strConsciousness).SetParam("brow", clsNormalNurseRecord.strBrow)
                .SetParam("diction", clsNormalNurseRecord.strDiction).SetParam("posture", clsNormalNurseRecord.strPosture).SetParam("skin", clsNormalNurseRecord.strSkin).SetParam("exact_body", clsNormalNurseRecord.strExactBody)
                .SetParam("skin_damaged", clsNormalNurseRecord.strSkinDamaged).SetParam("dietary_pattern", clsNormalNurseRecord.strDietaryPattern).SetParam("nutritional_status", clsNormalNurseRecord.strNutritionalStatus).SetParam("limbs", clsNormalNurseRecord.strLimbs)
                .SetParam("sensory", clsNormalNurseRecord.strSensory).SetParam("excretion_defecation", clsNormalNurseRecord.strExcretionDefecation).SetParam("excretion_urine", clsNormalNurseRecord.strExcretionUrine).SetParam("intravenous_infusion", clsNormalNurseRecord.strIntravenousInfusion)
                .SetParam("drainage_tube", clsNormalNurseRecord.strDrainageTube).SetParam("other", clsNormalNurseRecord.strOther).SetParam("print_indicator", clsNormalNurseRecord.nPrintIndicator).SetParam("patient_type", clsNormalNurseRecord.strPatientType)
                .SetParam("sensory_description", clsNormalNurseRecord.strSensoryDescription).SetParam("excretion_defecation_description", clsNormalNurseRecord.strExcretionDefecationDescription).SetParam("excretion_urine_description", clsNormalNurseRecord.strExcretionUrineDescription).SetParam("limbs_body", clsNormalNurseRecord.strLimbsBody)
                .SetParam("intravenous_infusion_body", clsNormalNurseRecord.strIntravenousInfusionBody).SetParam("drainage_tube_description", clsNormalNurseRecord.strDrainageTubeDescription));
        }
    }
}
