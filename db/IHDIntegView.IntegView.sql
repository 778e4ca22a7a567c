-- Integrated view: act index rows and their descriptions (DataDeal.IHDIntegView, IntegViewService); the history import
-- (DataDeal.IHDEventIndex) adds exams to act_index
CREATE TABLE IF NOT EXISTS act_index (
    act_class_code varchar,
    act_code varchar,
    act_depict varchar,
    act_time timestamp,
    visit_id integer,
    serial_no bigint,
    act_end_time timestamp,
    hospital_code varchar,
    hospital varchar,
    hospital_alias varchar,
    pat_local_id varchar,
    pat_id varchar,
    visit_date_time timestamp,
    subject varchar,
    lab_test_state varchar,
    exam_state varchar,
    operation_state varchar
);
CREATE SEQUENCE IF NOT EXISTS act_index_serial_no_seq;
CREATE TABLE IF NOT EXISTS act_index_depict (
    serial_no bigint NOT NULL,
    depict_no integer NOT NULL,
    depict varchar
);
