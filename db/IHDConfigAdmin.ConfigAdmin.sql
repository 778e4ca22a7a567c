-- Configuration (DataDeal.IHDConfigAdmin): ConfigAdminService, and the dept/ward lookups of UserAdminService.
CREATE TABLE IF NOT EXISTS exam_class_vs_dept (exam_class varchar);
ALTER TABLE exam_class_vs_dept ADD COLUMN IF NOT EXISTS exam_sub_class varchar, ADD COLUMN IF NOT EXISTS dept_code varchar;
CREATE TABLE IF NOT EXISTS exam_class_dict (serial_no integer);
ALTER TABLE exam_class_dict ADD COLUMN IF NOT EXISTS exam_class_code varchar, ADD COLUMN IF NOT EXISTS exam_class_name varchar, ADD COLUMN IF NOT EXISTS input_code varchar;
CREATE TABLE IF NOT EXISTS other_exam_class_dict (serial_no integer);
ALTER TABLE other_exam_class_dict ADD COLUMN IF NOT EXISTS other_class_code varchar(1), ADD COLUMN IF NOT EXISTS other_class_name varchar, ADD COLUMN IF NOT EXISTS input_code varchar;
CREATE TABLE IF NOT EXISTS exam_subclass_dict (serial_no integer);
ALTER TABLE exam_subclass_dict ADD COLUMN IF NOT EXISTS exam_class_name varchar, ADD COLUMN IF NOT EXISTS exam_sub_class_name varchar, ADD COLUMN IF NOT EXISTS input_code varchar;
CREATE TABLE IF NOT EXISTS exam_rpt_pattern (exam_class varchar);
ALTER TABLE exam_rpt_pattern ADD COLUMN IF NOT EXISTS exam_sub_class varchar, ADD COLUMN IF NOT EXISTS desc_item varchar, ADD COLUMN IF NOT EXISTS desc_name varchar, ADD COLUMN IF NOT EXISTS description varchar, ADD COLUMN IF NOT EXISTS descrtption_code varchar, ADD COLUMN IF NOT EXISTS input_code varchar;
CREATE TABLE IF NOT EXISTS speciman_dict (serial_no integer);
ALTER TABLE speciman_dict ADD COLUMN IF NOT EXISTS speciman_code varchar, ADD COLUMN IF NOT EXISTS speciman_name varchar, ADD COLUMN IF NOT EXISTS input_code varchar, ADD COLUMN IF NOT EXISTS dept_code varchar;
CREATE TABLE IF NOT EXISTS charge_type_vs_identity (identity varchar);
ALTER TABLE charge_type_vs_identity ADD COLUMN IF NOT EXISTS charge_type varchar;
CREATE TABLE IF NOT EXISTS clinic_item_name_dict (clinic_item_class integer);
ALTER TABLE clinic_item_name_dict ADD COLUMN IF NOT EXISTS item_name varchar, ADD COLUMN IF NOT EXISTS item_code varchar, ADD COLUMN IF NOT EXISTS input_code varchar, ADD COLUMN IF NOT EXISTS std_indicator integer;
CREATE TABLE IF NOT EXISTS outer_coding_config (dict_name varchar);
ALTER TABLE outer_coding_config ADD COLUMN IF NOT EXISTS outer_code_length integer;
CREATE TABLE IF NOT EXISTS clinic_index (
    clinic_label varchar(40) PRIMARY KEY,
    clinic_dept varchar(16),
    clinic_name varchar(60),
    time_desc varchar
);
CREATE TABLE IF NOT EXISTS app_update (app_name varchar);
ALTER TABLE app_update ADD COLUMN IF NOT EXISTS new_ver varchar, ADD COLUMN IF NOT EXISTS package_path varchar, ADD COLUMN IF NOT EXISTS update_date timestamp;
CREATE TABLE IF NOT EXISTS app_update_patch (app_name varchar);
ALTER TABLE app_update_patch ADD COLUMN IF NOT EXISTS new_ver varchar, ADD COLUMN IF NOT EXISTS file_name varchar;
CREATE TABLE IF NOT EXISTS update_history (app_name varchar);
ALTER TABLE update_history ADD COLUMN IF NOT EXISTS client_ip varchar, ADD COLUMN IF NOT EXISTS old_ver varchar, ADD COLUMN IF NOT EXISTS new_ver varchar, ADD COLUMN IF NOT EXISTS update_date timestamp;
CREATE TABLE IF NOT EXISTS app_update_info (app_name varchar);
ALTER TABLE app_update_info ADD COLUMN IF NOT EXISTS role_class integer, ADD COLUMN IF NOT EXISTS update_info varchar;
CREATE TABLE IF NOT EXISTS information (app_name varchar);
ALTER TABLE information ADD COLUMN IF NOT EXISTS role_class integer, ADD COLUMN IF NOT EXISTS title varchar, ADD COLUMN IF NOT EXISTS content varchar, ADD COLUMN IF NOT EXISTS content_type integer;
CREATE TABLE IF NOT EXISTS sketch_class_index (content bytea);
