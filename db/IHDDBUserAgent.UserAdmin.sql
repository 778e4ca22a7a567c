-- Users, passwords, computers and CA login sessions (DataDeal.IHDDBUserAgent, DataDeal.IHDUserAdmin)
CREATE TABLE IF NOT EXISTS users (
    user_id varchar PRIMARY KEY,
    db_user varchar UNIQUE,
    user_name varchar,
    dept_code varchar
);
CREATE TABLE IF NOT EXISTS users_password (
    db_user varchar PRIMARY KEY,
    password varchar
);
CREATE TABLE IF NOT EXISTS computer (
    computer_id varchar PRIMARY KEY,
    ip_address varchar,
    mac_address varchar,
    hd_id varchar,
    computer_name varchar,
    dept_code varchar,
    ward_code varchar,
    secret_level integer,
    valid boolean,
    position integer
);
CREATE TABLE IF NOT EXISTS user_session (
    session_id bigint PRIMARY KEY,
    verify_data varchar,
    create_date timestamp
);
CREATE SEQUENCE IF NOT EXISTS user_session_id_seq;
CREATE TABLE IF NOT EXISTS roles (
    role_id integer PRIMARY KEY,
    role_name varchar,
    role_class_id integer,
    class_name varchar,
    grade integer,
    priority integer
);
CREATE TABLE IF NOT EXISTS user_vs_role (
    user_id varchar NOT NULL,
    role_id integer NOT NULL,
    dept_code varchar,
    primary_role boolean
);
CREATE TABLE IF NOT EXISTS role_vs_right (
    role_id integer NOT NULL,
    class_id integer,
    right_id integer NOT NULL,
    enabled boolean
);
CREATE TABLE IF NOT EXISTS user_app_grants (
    user_id varchar NOT NULL,
    app_name varchar NOT NULL,
    grants integer
);
