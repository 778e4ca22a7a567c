-- Users, passwords, computers and CA login sessions (DataDeal.IHDDBUserAgent, DataDeal.IHDUserAdmin)
CREATE TABLE IF NOT EXISTS users (
    user_id varchar,
    db_user varchar,
    user_name varchar,
    dept_code varchar
);
CREATE TABLE IF NOT EXISTS users_password (db_user varchar);
ALTER TABLE users_password ADD COLUMN IF NOT EXISTS password varchar;
CREATE TABLE IF NOT EXISTS computer (computer_id varchar);
ALTER TABLE computer ADD COLUMN IF NOT EXISTS ip_address varchar, ADD COLUMN IF NOT EXISTS mac_address varchar, ADD COLUMN IF NOT EXISTS hd_id varchar, ADD COLUMN IF NOT EXISTS computer_name varchar, ADD COLUMN IF NOT EXISTS dept_code varchar, ADD COLUMN IF NOT EXISTS ward_code varchar, ADD COLUMN IF NOT EXISTS secret_level integer, ADD COLUMN IF NOT EXISTS valid boolean, ADD COLUMN IF NOT EXISTS position integer;
CREATE TABLE IF NOT EXISTS user_session (session_id bigint);
ALTER TABLE user_session ADD COLUMN IF NOT EXISTS verify_data varchar, ADD COLUMN IF NOT EXISTS create_date timestamp;
CREATE SEQUENCE IF NOT EXISTS user_session_id_seq;
CREATE TABLE IF NOT EXISTS roles (role_id integer);
ALTER TABLE roles ADD COLUMN IF NOT EXISTS role_name varchar, ADD COLUMN IF NOT EXISTS role_class_id integer, ADD COLUMN IF NOT EXISTS class_name varchar, ADD COLUMN IF NOT EXISTS grade integer, ADD COLUMN IF NOT EXISTS priority integer;
CREATE TABLE IF NOT EXISTS user_vs_role (user_id varchar);
ALTER TABLE user_vs_role ADD COLUMN IF NOT EXISTS role_id integer, ADD COLUMN IF NOT EXISTS dept_code varchar, ADD COLUMN IF NOT EXISTS primary_role boolean;
CREATE TABLE IF NOT EXISTS role_vs_right (role_id integer);
ALTER TABLE role_vs_right ADD COLUMN IF NOT EXISTS class_id integer, ADD COLUMN IF NOT EXISTS right_id integer, ADD COLUMN IF NOT EXISTS enabled boolean;
CREATE TABLE IF NOT EXISTS user_app_grants (user_id varchar);
ALTER TABLE user_app_grants ADD COLUMN IF NOT EXISTS app_name varchar, ADD COLUMN IF NOT EXISTS grants integer;
