-- Dictionaries (DataDeal.CIHDDictAdmin)
CREATE TABLE IF NOT EXISTS charge_type_dict (
    charge_type_code integer PRIMARY KEY,
    charge_type_name varchar(40) NOT NULL
);
CREATE TABLE IF NOT EXISTS dept_dict (
    dept_code varchar(16) PRIMARY KEY,
    dept_name varchar(60),
    dept_group varchar(40)
);
CREATE TABLE IF NOT EXISTS media_dict (
    media_name varchar(40) PRIMARY KEY,
    media_type varchar(16),
    host_name varchar(60),
    port varchar(8),
    user_name varchar(40),
    user_pwd varchar(40)
);
CREATE SEQUENCE IF NOT EXISTS visit_no_seq;
