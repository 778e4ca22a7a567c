-- Care perform departments (DataDeal.IHDInpNursingCare)
CREATE TABLE IF NOT EXISTS care_perform_dept_dict ();
ALTER TABLE care_perform_dept_dict ADD COLUMN IF NOT EXISTS dept_code varchar;
