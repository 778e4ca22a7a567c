-- Care perform departments (DataDeal.IHDInpNursingCare, issue 9)
CREATE TABLE IF NOT EXISTS care_perform_dept_dict (
    dept_code varchar PRIMARY KEY
);
