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
CREATE TABLE IF NOT EXISTS disease_dict (
    dept_code varchar,
    disease varchar,
    symptom varchar
);
CREATE TABLE IF NOT EXISTS outp_prepay_rcpt (
    patient_id varchar,
    amount numeric
);
ALTER TABLE outp_bill_items ADD COLUMN IF NOT EXISTS patient_id varchar;
ALTER TABLE outp_bill_items ADD COLUMN IF NOT EXISTS charges numeric;
CREATE TABLE IF NOT EXISTS insurance_accounts (
    insurance_no varchar,
    patient_id varchar,
    name varchar,
    sex varchar,
    insurance_type varchar,
    identity_class varchar,
    unit varchar,
    account_balance numeric,
    expiration_date timestamp
);
CREATE TABLE IF NOT EXISTS clinic_type_dict (
    clinic_type varchar PRIMARY KEY,
    serial_no integer,
    price numeric,
    clinic_price numeric,
    reg_class varchar,
    reg_rcpt_class varchar,
    reg_code varchar,
    reg_item_name varchar,
    reg_spec varchar,
    reg_unit varchar,
    clinic_class varchar,
    clinic_rcpt_class varchar,
    clinic_code varchar,
    clinic_item_name varchar,
    clinic_spec varchar,
    clinic_unit varchar,
    addfee_flag varchar,
    storage_type varchar
);
-- registration prices by charge type; dept_code NULL is the ordinary clinic price
CREATE TABLE IF NOT EXISTS outp_regist_price (
    charge_type varchar,
    dept_code varchar,
    price numeric
);
CREATE TABLE IF NOT EXISTS reform_price (
    clinic_code varchar,
    charge_type varchar,
    clinic_price numeric,
    charge_price numeric
);
ALTER TABLE outp_bill_items ADD COLUMN IF NOT EXISTS rcpt_no varchar;
ALTER TABLE outp_bill_items ADD COLUMN IF NOT EXISTS class_on_rcpt varchar;
ALTER TABLE outp_bill_items ADD COLUMN IF NOT EXISTS item_name varchar;
ALTER TABLE outp_bill_items ADD COLUMN IF NOT EXISTS item_spec varchar;
ALTER TABLE outp_bill_items ADD COLUMN IF NOT EXISTS amount numeric;
ALTER TABLE outp_bill_items ADD COLUMN IF NOT EXISTS units varchar;
ALTER TABLE outp_bill_items ADD COLUMN IF NOT EXISTS performed_by varchar;
ALTER TABLE outp_bill_items ADD COLUMN IF NOT EXISTS special_charge numeric;
ALTER TABLE outp_bill_items ADD COLUMN IF NOT EXISTS purchase_price numeric;
ALTER TABLE outp_bill_items ADD COLUMN IF NOT EXISTS minus_flag varchar;
CREATE TABLE IF NOT EXISTS outp_bill_items_temp (
    visit_date timestamp,
    visit_no integer,
    item_no integer,
    item_class varchar,
    class_on_rcpt varchar,
    item_code varchar,
    item_name varchar,
    item_spec varchar,
    amount numeric,
    units varchar,
    performed_by varchar,
    costs numeric,
    charges numeric
);
CREATE TABLE IF NOT EXISTS outp_doctor_presc_master (
    patient_id varchar,
    outp_id integer,
    visit_date timestamp,
    visit_time varchar,
    visit_no integer,
    name varchar,
    sex varchar,
    age integer,
    identity varchar,
    charge_type varchar,
    unit_in_contract varchar,
    ordered_by varchar,
    prescriber varchar,
    charge_flag integer
);
CREATE TABLE IF NOT EXISTS outp_order_desc_temp (
    patient_id varchar,
    outp_id integer,
    visit_date timestamp,
    visit_no integer,
    presc_indicator integer,
    ordered_by_dept varchar,
    ordered_by_doctor varchar
);
CREATE TABLE IF NOT EXISTS outp_order_desc (
    visit_date timestamp,
    visit_no integer
);
ALTER TABLE outp_order_desc ADD COLUMN IF NOT EXISTS patient_id varchar;
ALTER TABLE outp_order_desc ADD COLUMN IF NOT EXISTS presc_indicator integer;
ALTER TABLE outp_order_desc ADD COLUMN IF NOT EXISTS ordered_by_dept varchar;
ALTER TABLE outp_order_desc ADD COLUMN IF NOT EXISTS ordered_by_doctor varchar;
ALTER TABLE outp_order_desc ADD COLUMN IF NOT EXISTS rcpt_no varchar;
ALTER TABLE outp_order_desc ADD COLUMN IF NOT EXISTS outp_id integer;
ALTER TABLE outp_order_desc ADD COLUMN IF NOT EXISTS operator_no varchar;
ALTER TABLE outp_order_desc ADD COLUMN IF NOT EXISTS w_flag varchar;
ALTER TABLE outp_order_desc ADD COLUMN IF NOT EXISTS visit_id integer;
CREATE TABLE IF NOT EXISTS outp_doctor_order_items (
    visit_date timestamp,
    visit_no integer,
    order_no integer,
    item_no integer,
    item_sub_no integer,
    pham_class varchar,
    pham_name varchar,
    pham_code varchar,
    pham_spec varchar,
    firm_id varchar,
    per_amount numeric,
    p_unit varchar,
    frequency varchar,
    days integer,
    amount numeric,
    repetition integer,
    unit varchar,
    numbers integer,
    n_unit varchar,
    number_per_package integer,
    administration varchar,
    performed_by varchar,
    costs numeric,
    payments numeric,
    notes varchar,
    poisanesth integer,
    own_flag integer,
    insur_class integer,
    specimen varchar,
    exam_class varchar,
    exam_sub_class varchar
);
CREATE TABLE IF NOT EXISTS drug_constrained_level (
    charge_type varchar,
    item_code varchar,
    item_spec varchar,
    constrained_level integer
);
ALTER TABLE charge_type_dict ADD COLUMN IF NOT EXISTS storage_type varchar;
CREATE TABLE IF NOT EXISTS drug_storage_dept (
    storage_code varchar PRIMARY KEY,
    storage_name varchar,
    storage_type varchar,
    limit_day integer
);
CREATE TABLE IF NOT EXISTS drug_stock (
    storage varchar,
    drug_code varchar,
    drug_name varchar,
    drug_spec varchar,
    units varchar,
    firm_id varchar,
    package_spec varchar,
    package_units varchar,
    quantity numeric,
    supply_indicator integer
);
CREATE TABLE IF NOT EXISTS special_disease_item (
    item_code varchar,
    item_spec varchar,
    units varchar,
    sm varchar
);
ALTER TABLE charge_price_schedule ADD COLUMN IF NOT EXISTS charge_special_indicator integer;
CREATE TABLE IF NOT EXISTS drug_name_dict (
    drug_code varchar,
    drug_name varchar,
    std_indicator integer,
    input_code varchar,
    item_class varchar(1),
    user_flag varchar(1)
);
