using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDNurseTreat
{
    public partial class NormalNurserecordSummaryDAO
    {
        /// <summary>
        /// 一般护理记录首页的一行
        /// </summary>
        internal static IHDNormalNurseRecord ReadNormalNurseRecord(IDictionary r)
        {
            return new IHDNormalNurseRecord
            {
                strPatientId = S(r, "patient_id"),
                nVisitId = N(r, "visit_id"),
                strCultrueLevel = S(r, "cultrue_level"),
                strAlergyRecord = S(r, "alergy_record"),
                strAnamnesis = S(r, "anamnesis"),
                strPatientClass = S(r, "patient_class"),
                strTemperature = S(r, "temperature"),
                strPulse = S(r, "pulse"),
                strRespire = S(r, "respire"),
                strBloodPressure = S(r, "blood_pressure"),
                strConsciousness = S(r, "consciousness"),
                strBrow = S(r, "brow"),
                strDiction = S(r, "diction"),
                strPosture = S(r, "posture"),
                strSkin = S(r, "skin"),
                strExactBody = S(r, "exact_body"),
                strSkinDamaged = S(r, "skin_damaged"),
                strDietaryPattern = S(r, "dietary_pattern"),
                strNutritionalStatus = S(r, "nutritional_status"),
                strLimbs = S(r, "limbs"),
                strSensory = S(r, "sensory"),
                strExcretionDefecation = S(r, "excretion_defecation"),
                strExcretionUrine = S(r, "excretion_urine"),
                strIntravenousInfusion = S(r, "intravenous_infusion"),
                strDrainageTube = S(r, "drainage_tube"),
                strOther = S(r, "other"),
                nPrintIndicator = N(r, "print_indicator"),
                strPatientType = S(r, "patient_type"),
                strSensoryDescription = S(r, "sensory_description"),
                strExcretionDefecationDescription = S(r, "excretion_defecation_description"),
                strExcretionUrineDescription = S(r, "excretion_urine_description"),
                strLimbsBody = S(r, "limbs_body"),
                strIntravenousInfusionBody = S(r, "intravenous_infusion_body"),
                strDrainageTubeDescription = S(r, "drainage_tube_description")
            };
        }

        /// <summary>
        /// 保存一般护理记录首页：同键的旧行先删去再插入
        /// </summary>
        public int InsertNormalNurseRecordSummary(IHDNormalNurseRecord c)
        {
            Execute(Sql("DELETE FROM normal_nurserecord_summary WHERE patient_id = :patient_id AND visit_id = :visit_id").P("patient_id", c.strPatientId).P("visit_id", c.nVisitId));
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
                .P("patient_id", c.strPatientId).P("visit_id", c.nVisitId).P("cultrue_level", c.strCultrueLevel).P("alergy_record", c.strAlergyRecord)
                .P("anamnesis", c.strAnamnesis).P("patient_class", c.strPatientClass).P("temperature", c.strTemperature).P("pulse", c.strPulse)
                .P("respire", c.strRespire).P("blood_pressure", c.strBloodPressure).P("consciousness", c.strConsciousness).P("brow", c.strBrow)
                .P("diction", c.strDiction).P("posture", c.strPosture).P("skin", c.strSkin).P("exact_body", c.strExactBody)
                .P("skin_damaged", c.strSkinDamaged).P("dietary_pattern", c.strDietaryPattern).P("nutritional_status", c.strNutritionalStatus).P("limbs", c.strLimbs)
                .P("sensory", c.strSensory).P("excretion_defecation", c.strExcretionDefecation).P("excretion_urine", c.strExcretionUrine).P("intravenous_infusion", c.strIntravenousInfusion)
                .P("drainage_tube", c.strDrainageTube).P("other", c.strOther).P("print_indicator", c.nPrintIndicator).P("patient_type", c.strPatientType)
                .P("sensory_description", c.strSensoryDescription).P("excretion_defecation_description", c.strExcretionDefecationDescription).P("excretion_urine_description", c.strExcretionUrineDescription).P("limbs_body", c.strLimbsBody)
                .P("intravenous_infusion_body", c.strIntravenousInfusionBody).P("drainage_tube_description", c.strDrainageTubeDescription));
        }
    }
}
