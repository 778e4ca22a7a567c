-- Outpatient doctor's work (DataDeal.IHDOutDocOperation)
CREATE TABLE IF NOT EXISTS outp_medrec (
    patient_id varchar NOT NULL,
    outp_id integer NOT NULL,
    PRIMARY KEY (patient_id, outp_id)
);
ALTER TABLE outp_medrec ADD COLUMN IF NOT EXISTS visit_date timestamp;
ALTER TABLE outp_medrec ADD COLUMN IF NOT EXISTS visit_time varchar;
ALTER TABLE outp_medrec ADD COLUMN IF NOT EXISTS symptom varchar;
ALTER TABLE outp_medrec ADD COLUMN IF NOT EXISTS result varchar;
ALTER TABLE outp_medrec ADD COLUMN IF NOT EXISTS diag_name varchar;
ALTER TABLE outp_medrec ADD COLUMN IF NOT EXISTS doctor varchar;
ALTER TABLE outp_medrec ADD COLUMN IF NOT EXISTS dept varchar;
ALTER TABLE outp_medrec ADD COLUMN IF NOT EXISTS notes varchar;
ALTER TABLE outp_medrec ADD COLUMN IF NOT EXISTS admit_dept varchar;
ALTER TABLE outp_medrec ADD COLUMN IF NOT EXISTS patient_condition varchar;
ALTER TABLE outp_medrec ADD COLUMN IF NOT EXISTS sicken_date timestamp;
CREATE TABLE IF NOT EXISTS disease_dict (dept_code varchar);
ALTER TABLE disease_dict ADD COLUMN IF NOT EXISTS disease varchar,
    ADD COLUMN IF NOT EXISTS symptom varchar;
CREATE TABLE IF NOT EXISTS outp_prepay_rcpt (patient_id varchar);
ALTER TABLE outp_prepay_rcpt ADD COLUMN IF NOT EXISTS amount numeric;
CREATE TABLE IF NOT EXISTS outp_bill_items (
    visit_date timestamp,
    visit_no integer,
    item_no integer,
    item_class varchar(1),
    item_code varchar(20),
    ordered_by varchar(16),
    doctor varchar(20),
    costs numeric(12, 4),
    charges numeric,
    rcpt_no varchar,
    class_on_rcpt varchar,
    item_name varchar,
    item_spec varchar,
    amount numeric,
    units varchar,
    performed_by varchar,
    special_charge numeric,
    purchase_price numeric,
    minus_flag varchar
);
CREATE TABLE IF NOT EXISTS clinic_type_dict (clinic_type varchar PRIMARY KEY);
ALTER TABLE clinic_type_dict ADD COLUMN IF NOT EXISTS serial_no integer,
    ADD COLUMN IF NOT EXISTS price numeric,
    ADD COLUMN IF NOT EXISTS clinic_price numeric,
    ADD COLUMN IF NOT EXISTS reg_class varchar,
    ADD COLUMN IF NOT EXISTS reg_rcpt_class varchar,
    ADD COLUMN IF NOT EXISTS reg_code varchar,
    ADD COLUMN IF NOT EXISTS reg_item_name varchar,
    ADD COLUMN IF NOT EXISTS reg_spec varchar,
    ADD COLUMN IF NOT EXISTS reg_unit varchar,
    ADD COLUMN IF NOT EXISTS clinic_class varchar,
    ADD COLUMN IF NOT EXISTS clinic_rcpt_class varchar,
    ADD COLUMN IF NOT EXISTS clinic_code varchar,
    ADD COLUMN IF NOT EXISTS clinic_item_name varchar,
    ADD COLUMN IF NOT EXISTS clinic_spec varchar,
    ADD COLUMN IF NOT EXISTS clinic_unit varchar,
    ADD COLUMN IF NOT EXISTS addfee_flag varchar,
    ADD COLUMN IF NOT EXISTS storage_type varchar;
-- registration prices by charge type; dept_code NULL is the ordinary clinic price
CREATE TABLE IF NOT EXISTS outp_regist_price (charge_type varchar);
ALTER TABLE outp_regist_price ADD COLUMN IF NOT EXISTS dept_code varchar,
    ADD COLUMN IF NOT EXISTS price numeric;
CREATE TABLE IF NOT EXISTS reform_price (clinic_code varchar);
ALTER TABLE reform_price ADD COLUMN IF NOT EXISTS charge_type varchar,
    ADD COLUMN IF NOT EXISTS clinic_price numeric,
    ADD COLUMN IF NOT EXISTS charge_price numeric;
CREATE TABLE IF NOT EXISTS outp_bill_items_temp (visit_date timestamp);
ALTER TABLE outp_bill_items_temp ADD COLUMN IF NOT EXISTS visit_no integer,
    ADD COLUMN IF NOT EXISTS item_no integer,
    ADD COLUMN IF NOT EXISTS item_class varchar,
    ADD COLUMN IF NOT EXISTS class_on_rcpt varchar,
    ADD COLUMN IF NOT EXISTS item_code varchar,
    ADD COLUMN IF NOT EXISTS item_name varchar,
    ADD COLUMN IF NOT EXISTS item_spec varchar,
    ADD COLUMN IF NOT EXISTS amount numeric,
    ADD COLUMN IF NOT EXISTS units varchar,
    ADD COLUMN IF NOT EXISTS performed_by varchar,
    ADD COLUMN IF NOT EXISTS costs numeric,
    ADD COLUMN IF NOT EXISTS charges numeric,
    ADD COLUMN IF NOT EXISTS rcpt_no varchar;
CREATE TABLE IF NOT EXISTS outp_doctor_presc_master (patient_id varchar);
ALTER TABLE outp_doctor_presc_master ADD COLUMN IF NOT EXISTS outp_id integer,
    ADD COLUMN IF NOT EXISTS visit_date timestamp,
    ADD COLUMN IF NOT EXISTS visit_time varchar,
    ADD COLUMN IF NOT EXISTS visit_no integer,
    ADD COLUMN IF NOT EXISTS name varchar,
    ADD COLUMN IF NOT EXISTS sex varchar,
    ADD COLUMN IF NOT EXISTS age integer,
    ADD COLUMN IF NOT EXISTS identity varchar,
    ADD COLUMN IF NOT EXISTS charge_type varchar,
    ADD COLUMN IF NOT EXISTS unit_in_contract varchar,
    ADD COLUMN IF NOT EXISTS ordered_by varchar,
    ADD COLUMN IF NOT EXISTS prescriber varchar,
    ADD COLUMN IF NOT EXISTS charge_flag integer;
CREATE TABLE IF NOT EXISTS outp_order_desc_temp (patient_id varchar);
ALTER TABLE outp_order_desc_temp ADD COLUMN IF NOT EXISTS outp_id integer,
    ADD COLUMN IF NOT EXISTS visit_date timestamp,
    ADD COLUMN IF NOT EXISTS visit_no integer,
    ADD COLUMN IF NOT EXISTS presc_indicator integer,
    ADD COLUMN IF NOT EXISTS ordered_by_dept varchar,
    ADD COLUMN IF NOT EXISTS ordered_by_doctor varchar;
CREATE TABLE IF NOT EXISTS outp_order_desc (visit_date timestamp);
ALTER TABLE outp_order_desc ADD COLUMN IF NOT EXISTS visit_no integer;
ALTER TABLE outp_order_desc ADD COLUMN IF NOT EXISTS patient_id varchar;
ALTER TABLE outp_order_desc ADD COLUMN IF NOT EXISTS presc_indicator integer;
ALTER TABLE outp_order_desc ADD COLUMN IF NOT EXISTS ordered_by_dept varchar;
ALTER TABLE outp_order_desc ADD COLUMN IF NOT EXISTS ordered_by_doctor varchar;
ALTER TABLE outp_order_desc ADD COLUMN IF NOT EXISTS rcpt_no varchar;
ALTER TABLE outp_order_desc ADD COLUMN IF NOT EXISTS outp_id integer;
ALTER TABLE outp_order_desc ADD COLUMN IF NOT EXISTS operator_no varchar;
ALTER TABLE outp_order_desc ADD COLUMN IF NOT EXISTS w_flag varchar;
ALTER TABLE outp_order_desc ADD COLUMN IF NOT EXISTS visit_id integer;
CREATE TABLE IF NOT EXISTS outp_doctor_order_items (visit_date timestamp);
ALTER TABLE outp_doctor_order_items ADD COLUMN IF NOT EXISTS visit_no integer,
    ADD COLUMN IF NOT EXISTS order_no integer,
    ADD COLUMN IF NOT EXISTS item_no integer,
    ADD COLUMN IF NOT EXISTS item_sub_no integer,
    ADD COLUMN IF NOT EXISTS pham_class varchar,
    ADD COLUMN IF NOT EXISTS pham_name varchar,
    ADD COLUMN IF NOT EXISTS pham_code varchar,
    ADD COLUMN IF NOT EXISTS pham_spec varchar,
    ADD COLUMN IF NOT EXISTS firm_id varchar,
    ADD COLUMN IF NOT EXISTS per_amount numeric,
    ADD COLUMN IF NOT EXISTS p_unit varchar,
    ADD COLUMN IF NOT EXISTS frequency varchar,
    ADD COLUMN IF NOT EXISTS days integer,
    ADD COLUMN IF NOT EXISTS amount numeric,
    ADD COLUMN IF NOT EXISTS repetition integer,
    ADD COLUMN IF NOT EXISTS unit varchar,
    ADD COLUMN IF NOT EXISTS numbers integer,
    ADD COLUMN IF NOT EXISTS n_unit varchar,
    ADD COLUMN IF NOT EXISTS number_per_package integer,
    ADD COLUMN IF NOT EXISTS administration varchar,
    ADD COLUMN IF NOT EXISTS performed_by varchar,
    ADD COLUMN IF NOT EXISTS costs numeric,
    ADD COLUMN IF NOT EXISTS payments numeric,
    ADD COLUMN IF NOT EXISTS notes varchar,
    ADD COLUMN IF NOT EXISTS poisanesth integer,
    ADD COLUMN IF NOT EXISTS own_flag integer,
    ADD COLUMN IF NOT EXISTS insur_class integer,
    ADD COLUMN IF NOT EXISTS specimen varchar,
    ADD COLUMN IF NOT EXISTS exam_class varchar,
    ADD COLUMN IF NOT EXISTS exam_sub_class varchar;
CREATE TABLE IF NOT EXISTS drug_constrained_level (charge_type varchar);
ALTER TABLE drug_constrained_level ADD COLUMN IF NOT EXISTS item_code varchar,
    ADD COLUMN IF NOT EXISTS item_spec varchar,
    ADD COLUMN IF NOT EXISTS constrained_level integer;
CREATE TABLE IF NOT EXISTS special_disease_item (item_code varchar);
ALTER TABLE special_disease_item ADD COLUMN IF NOT EXISTS item_spec varchar,
    ADD COLUMN IF NOT EXISTS units varchar,
    ADD COLUMN IF NOT EXISTS sm varchar;
CREATE TABLE IF NOT EXISTS outp_doctor_assistant (visit_date timestamp);
ALTER TABLE outp_doctor_assistant ADD COLUMN IF NOT EXISTS visit_no integer,
    ADD COLUMN IF NOT EXISTS patient_id varchar,
    ADD COLUMN IF NOT EXISTS doctor varchar,
    ADD COLUMN IF NOT EXISTS assistant varchar;
CREATE TABLE IF NOT EXISTS outp_doctor_presc_items (visit_date timestamp);
ALTER TABLE outp_doctor_presc_items ADD COLUMN IF NOT EXISTS visit_no integer,
    ADD COLUMN IF NOT EXISTS item_no integer,
    ADD COLUMN IF NOT EXISTS item_sub_no integer,
    ADD COLUMN IF NOT EXISTS pham_class varchar,
    ADD COLUMN IF NOT EXISTS pham_name varchar,
    ADD COLUMN IF NOT EXISTS pham_code varchar,
    ADD COLUMN IF NOT EXISTS pham_spec varchar,
    ADD COLUMN IF NOT EXISTS firm_id varchar,
    ADD COLUMN IF NOT EXISTS per_amount numeric,
    ADD COLUMN IF NOT EXISTS p_unit varchar,
    ADD COLUMN IF NOT EXISTS frequency varchar,
    ADD COLUMN IF NOT EXISTS days integer,
    ADD COLUMN IF NOT EXISTS amount numeric,
    ADD COLUMN IF NOT EXISTS repetition integer,
    ADD COLUMN IF NOT EXISTS unit varchar,
    ADD COLUMN IF NOT EXISTS numbers integer,
    ADD COLUMN IF NOT EXISTS n_unit varchar,
    ADD COLUMN IF NOT EXISTS number_per_package integer,
    ADD COLUMN IF NOT EXISTS administration varchar,
    ADD COLUMN IF NOT EXISTS performed_by varchar,
    ADD COLUMN IF NOT EXISTS costs numeric,
    ADD COLUMN IF NOT EXISTS payments numeric,
    ADD COLUMN IF NOT EXISTS notes varchar;
