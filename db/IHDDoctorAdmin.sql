-- Staff (DataDeal.IHDDoctorAdmin)
CREATE TABLE IF NOT EXISTS staff_dict (
    emp_no varchar(20) PRIMARY KEY,
    dept_code varchar(16),
    name varchar(40),
    input_code varchar(20),
    job varchar(20),
    title varchar(20),
    user_name varchar(30)
);
CREATE TABLE IF NOT EXISTS staff_group_class_dict (
    serial_no integer,
    group_class varchar(30) PRIMARY KEY
);
CREATE TABLE IF NOT EXISTS staff_vs_group (
    group_class varchar(30) NOT NULL,
    group_code varchar(30) NOT NULL,
    emp_no varchar(20) NOT NULL
);
