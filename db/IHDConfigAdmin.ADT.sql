-- Depts and wards (DataDeal.IHDConfigAdmin)
CREATE TABLE IF NOT EXISTS dept_vs_ward (
    dept_code varchar,
    ward_code varchar
);
CREATE TABLE IF NOT EXISTS dept_dict (
    dept_code varchar
);
ALTER TABLE dept_dict ADD COLUMN IF NOT EXISTS dept_name varchar;
ALTER TABLE dept_dict ADD COLUMN IF NOT EXISTS dept_alias varchar;
ALTER TABLE dept_dict ADD COLUMN IF NOT EXISTS clinic_attr integer;
ALTER TABLE dept_dict ADD COLUMN IF NOT EXISTS outp_or_inp integer;
ALTER TABLE dept_dict ADD COLUMN IF NOT EXISTS internal_or_sergery integer;
ALTER TABLE dept_dict ADD COLUMN IF NOT EXISTS input_code varchar;
