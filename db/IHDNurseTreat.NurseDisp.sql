-- Nursing records, plans, templates, nursing orders and vital signs (DataDeal.IHDNurseTreat, NurseDispService)
-- critical nurse record sheets
CREATE TABLE IF NOT EXISTS critical_nurserecord_sheet (
    status varchar(1),
    sign_time timestamp,
    other_user varchar,
    other_time timestamp,
    serial_no bigint,
    patient_id varchar,
    visit_id integer,
    record_time timestamp,
    temperature numeric,
    pulse numeric,
    respire varchar,
    heart_rate numeric,
    blood_pressure_high numeric,
    blood_pressure_low numeric,
    cvp numeric,
    spo2 numeric,
    conscious varchar,
    pupil_size_left numeric,
    pupil_size_right numeric,
    pupil_photoreaction_left varchar,
    pupil_photoreaction_right varchar,
    input_fluid_or_food_name varchar,
    administration varchar,
    dosage numeric,
    input_fluid_or_food_cumulant numeric,
    transpiration_name varchar,
    transpiration_color varchar,
    transpiration_amount numeric,
    transpiration_cumulant numeric,
    oxygen numeric,
    treatment varchar,
    db_user varchar,
    user_name varchar,
    order_no integer,
    sub_order_no integer
);
CREATE SEQUENCE IF NOT EXISTS critical_nurserecord_sheet_seq;
-- ill patient nursing plans
CREATE TABLE IF NOT EXISTS illpatient_nurserecord_plan (
    print_indicator integer,
    status varchar(1),
    sign_time timestamp,
    other_time timestamp,
    other_user varchar,
    db_user varchar,
    serial_no bigint,
    patient_id varchar,
    visit_id integer,
    record_time timestamp,
    diagnose_opsname varchar,
    abstract_condition varchar,
    care_diagnose varchar,
    observations_points varchar,
    care_measures varchar,
    makers varchar,
    charge_nurse varchar,
    hear_nurse varchar
);
CREATE SEQUENCE IF NOT EXISTS illpatient_nurserecord_plan_seq;
-- normal nurse record sheets
CREATE TABLE IF NOT EXISTS normal_nurserecord_sheet (
    patient_id varchar,
    visit_id integer,
    record_time timestamp,
    record varchar,
    user_name varchar,
    serial_no bigint,
    print_indicator integer,
    status varchar(1),
    sign_time timestamp,
    other_time timestamp,
    other_user varchar,
    db_user varchar,
    temperature numeric,
    pulse numeric,
    respire varchar,
    heart_rate numeric,
    blood_pressure_high numeric,
    blood_pressure_low numeric,
    default1 numeric,
    default2 numeric,
    default_name1 varchar,
    default_name2 varchar
);
CREATE SEQUENCE IF NOT EXISTS normal_nurserecord_sheet_seq;
-- special nurse records
CREATE TABLE IF NOT EXISTS special_nurserecord (
    status varchar(1),
    sign_time timestamp,
    other_time timestamp,
    other_user varchar,
    db_user varchar,
    print_flag integer,
    serial_no bigint,
    patient_id varchar,
    visit_id integer,
    record_time timestamp,
    order_text varchar,
    dosage numeric,
    dosage_units varchar,
    administration varchar,
    order_no integer,
    order_sub_no integer,
    reserve_dosage numeric,
    actual_dosage numeric,
    volume_name varchar,
    volume_nuit numeric,
    urine numeric,
    defecation numeric,
    temprature_type integer,
    temprature_value numeric,
    pulse varchar,
    respire varchar,
    blood_pressure1 varchar,
    blood_pressure2 varchar,
    illness_treatment varchar,
    user_name varchar,
    sao2 varchar
);
CREATE SEQUENCE IF NOT EXISTS special_nurserecord_seq;
-- critical tend plan templates
CREATE TABLE IF NOT EXISTS criticaltend_plan_template (
    ward_name varchar,
    serial_no integer,
    section_name varchar,
    template_name varchar,
    creator_name varchar,
    ward_code varchar,
    share_level integer,
    create_time timestamp,
    modify_time timestamp,
    template_text varchar
);
CREATE SEQUENCE IF NOT EXISTS criticaltend_plan_template_seq;
-- nurse record templates
CREATE TABLE IF NOT EXISTS nurse_record_template (
    seiral_no bigint,
    template_name varchar,
    template_value varchar,
    create_dept varchar,
    create_user varchar,
    create_time timestamp,
    share_lever integer,
    modify_user varchar,
    modify_time timestamp
);
CREATE SEQUENCE IF NOT EXISTS nurse_record_template_seq;
-- nursing orders
CREATE TABLE IF NOT EXISTS nursing_order_dict (
    seiral_no bigint,
    item_class varchar,
    item_name varchar,
    item_code varchar,
    input_code varchar
);
CREATE SEQUENCE IF NOT EXISTS nursing_order_dict_seq;
-- normal nurse record summary (one a visit)
CREATE TABLE IF NOT EXISTS normal_nurserecord_summary (
    patient_id varchar,
    visit_id integer,
    cultrue_level varchar,
    alergy_record varchar,
    anamnesis varchar,
    patient_class varchar,
    temperature varchar,
    pulse varchar,
    respire varchar,
    blood_pressure varchar,
    consciousness varchar,
    brow varchar,
    diction varchar,
    posture varchar,
    skin varchar,
    exact_body varchar,
    skin_damaged varchar,
    dietary_pattern varchar,
    nutritional_status varchar,
    limbs varchar,
    sensory varchar,
    excretion_defecation varchar,
    excretion_urine varchar,
    intravenous_infusion varchar,
    drainage_tube varchar,
    other varchar,
    print_indicator integer,
    patient_type varchar,
    sensory_description varchar,
    excretion_defecation_description varchar,
    excretion_urine_description varchar,
    limbs_body varchar,
    intravenous_infusion_body varchar,
    drainage_tube_description varchar
);
-- nurse record image sheets
CREATE TABLE IF NOT EXISTS nurserecord_imagesheet (
    patient_id varchar,
    visit_id integer,
    line_no integer,
    page_no integer,
    nurse_record_type integer,
    date timestamp,
    serial_no integer,
    start_page_no integer,
    start_line_no integer,
    description varchar
);
-- vital signs and customised signs (columns as IHDVitalSignsRec)
CREATE TABLE IF NOT EXISTS vital_signs_rec (
    patient_id varchar,
    visit_id integer,
    recoding_date timestamp,
    time_point timestamp,
    vital_signs varchar,
    vital_signs_values numeric,
    units varchar
);
CREATE TABLE IF NOT EXISTS customize_sign_info (patient_id varchar, visit_id integer);
ALTER TABLE customize_sign_info ADD COLUMN IF NOT EXISTS recoding_date timestamp;
ALTER TABLE customize_sign_info ADD COLUMN IF NOT EXISTS time_point timestamp;
ALTER TABLE customize_sign_info ADD COLUMN IF NOT EXISTS vital_signs varchar;
ALTER TABLE customize_sign_info ADD COLUMN IF NOT EXISTS vital_signs_values numeric;
ALTER TABLE customize_sign_info ADD COLUMN IF NOT EXISTS units varchar;
