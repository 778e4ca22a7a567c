-- Configuration (DataDeal.IHDConfigAdmin): ConfigAdminService, and the dept/ward lookups of UserAdminService
ALTER TABLE dept_dict ADD COLUMN IF NOT EXISTS dept_alias varchar;
ALTER TABLE dept_dict ADD COLUMN IF NOT EXISTS clinic_attr integer;
ALTER TABLE dept_dict ADD COLUMN IF NOT EXISTS outp_or_inp integer;
ALTER TABLE dept_dict ADD COLUMN IF NOT EXISTS internal_or_sergery integer;
ALTER TABLE dept_dict ADD COLUMN IF NOT EXISTS input_code varchar;
CREATE TABLE IF NOT EXISTS dept_vs_ward (
    dept_code varchar NOT NULL,
    ward_code varchar NOT NULL
);
CREATE TABLE IF NOT EXISTS exam_class_vs_dept (
    exam_class varchar NOT NULL,
    exam_sub_class varchar,
    dept_code varchar NOT NULL
);
CREATE TABLE IF NOT EXISTS exam_class_dict (
    serial_no integer,
    exam_class_code varchar PRIMARY KEY,
    exam_class_name varchar,
    input_code varchar
);
CREATE TABLE IF NOT EXISTS other_exam_class_dict (
    serial_no integer,
    other_class_code varchar(1) PRIMARY KEY,
    other_class_name varchar,
    input_code varchar
);
CREATE TABLE IF NOT EXISTS exam_subclass_dict (
    serial_no integer,
    exam_class_name varchar NOT NULL,
    exam_sub_class_name varchar NOT NULL,
    input_code varchar
);
CREATE TABLE IF NOT EXISTS exam_rpt_pattern (
    exam_class varchar NOT NULL,
    exam_sub_class varchar,
    desc_item varchar,
    desc_name varchar,
    description varchar,
    descrtption_code varchar,
    input_code varchar
);
CREATE TABLE IF NOT EXISTS lab_sheet_master (
    lab_sheet_id varchar PRIMARY KEY,
    sheet_title varchar,
    class_name varchar,
    dept_code varchar
);
CREATE TABLE IF NOT EXISTS speciman_dict (
    serial_no integer,
    speciman_code varchar PRIMARY KEY,
    speciman_name varchar,
    input_code varchar,
    dept_code varchar
);
CREATE TABLE IF NOT EXISTS charge_type_vs_identity (
    identity varchar NOT NULL,
    charge_type varchar NOT NULL
);
CREATE TABLE IF NOT EXISTS clinic_vs_charge (
    clinic_item_class integer NOT NULL,
    clinic_item_code varchar NOT NULL,
    charge_item_no integer,
    charge_item_class integer,
    charge_item_code varchar,
    charge_item_spec varchar,
    amount integer,
    units varchar
);
ALTER TABLE price_list ADD COLUMN IF NOT EXISTS prefer_price numeric;
ALTER TABLE price_list ADD COLUMN IF NOT EXISTS foreigner_price numeric;
ALTER TABLE price_list ADD COLUMN IF NOT EXISTS perform_by varchar;
ALTER TABLE price_list ADD COLUMN IF NOT EXISTS fee_type_mask integer;
CREATE TABLE IF NOT EXISTS clinic_item_name_dict (
    clinic_item_class integer NOT NULL,
    item_name varchar,
    item_code varchar NOT NULL,
    input_code varchar,
    std_indicator integer
);
CREATE TABLE IF NOT EXISTS operating_room (
    dept_code varchar NOT NULL,
    room_no varchar NOT NULL,
    available boolean
);
CREATE TABLE IF NOT EXISTS outer_coding_config (
    dict_name varchar PRIMARY KEY,
    outer_code_length integer
);
CREATE TABLE IF NOT EXISTS clinic_index (
    clinic_label varchar(40) PRIMARY KEY,
    clinic_dept varchar(16),
    clinic_name varchar(60)
);
ALTER TABLE clinic_index ADD COLUMN IF NOT EXISTS time_desc varchar;
CREATE TABLE IF NOT EXISTS drug_stock (
    storage varchar NOT NULL,
    drug_code varchar NOT NULL
);
ALTER TABLE drug_stock ADD COLUMN IF NOT EXISTS drug_name varchar;
ALTER TABLE drug_stock ADD COLUMN IF NOT EXISTS input_code varchar;
CREATE TABLE IF NOT EXISTS app_update (
    app_name varchar NOT NULL,
    new_ver varchar NOT NULL,
    package_path varchar,
    update_date timestamp
);
CREATE TABLE IF NOT EXISTS app_update_patch (
    app_name varchar NOT NULL,
    new_ver varchar NOT NULL,
    file_name varchar NOT NULL
);
CREATE TABLE IF NOT EXISTS update_history (
    app_name varchar,
    client_ip varchar,
    old_ver varchar,
    new_ver varchar,
    update_date timestamp
);
CREATE TABLE IF NOT EXISTS app_update_info (
    app_name varchar NOT NULL,
    role_class integer,
    update_info varchar
);
CREATE TABLE IF NOT EXISTS information (
    app_name varchar NOT NULL,
    role_class integer,
    title varchar,
    content varchar,
    content_type integer
);
CREATE TABLE IF NOT EXISTS sketch_class_index (
    content bytea
);
