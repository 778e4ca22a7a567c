-- Drug dictionary, stock, information, dispensing and incompatibilities (DataDeal.IHDMateriaTreat, issue 9)
CREATE TABLE IF NOT EXISTS drug_dict (
    drug_code varchar,
    drug_name varchar,
    drug_spec varchar,
    units varchar,
    drug_form varchar,
    toxi_property varchar,
    dose_per_unit numeric,
    dose_units varchar,
    drug_indicator integer,
    input_code varchar,
    administration varchar,
    frequency varchar,
    notes varchar,
    per_amount numeric,
    memos varchar
);
CREATE TABLE IF NOT EXISTS drug_stock (
    storage varchar,
    drug_code varchar,
    drug_spec varchar,
    units varchar,
    batch_no varchar,
    expire_date timestamp,
    firm_id varchar,
    quantity numeric,
    supply_indicator integer,
    purchase_price numeric,
    discount numeric,
    package_spec varchar,
    package_units varchar,
    package_amount numeric,
    sub_storage varchar,
    upper_level integer
);
CREATE TABLE IF NOT EXISTS drug_info (
    drug_code varchar PRIMARY KEY,
    drug_name varchar,
    drug_e_name varchar,
    action varchar,
    indication varchar,
    dosage varchar,
    form varchar,
    pharmacokinetics varchar,
    adverse_reaction varchar,
    attention varchar,
    contraindication varchar
);
CREATE TABLE IF NOT EXISTS drug_dispense_rec (
    pvos varchar,
    dispensary varchar,
    dispensary_datetime timestamp,
    orderedby varchar,
    patient_id varchar,
    visit_id integer,
    order_no integer,
    order_sub_no integer,
    drug_code varchar,
    drug_name varchar,
    drug_spec varchar,
    drug_units varchar,
    firm_id varchar,
    dispensary_amount integer,
    dispensary_provider varchar,
    costs numeric,
    charges numeric,
    charge_indicator integer
);
CREATE TABLE IF NOT EXISTS drug_dispense_req (
    ward_code varchar,
    dispensary varchar,
    req_date_time timestamp,
    patient_id varchar,
    visit_id integer,
    order_no integer,
    order_sub_no integer,
    drug_code varchar,
    drug_name varchar,
    dosage numeric,
    dosage_units varchar,
    administration varchar,
    frequency varchar
);
CREATE TABLE IF NOT EXISTS drug_incompatibility (
    drug_codes varchar PRIMARY KEY
);
