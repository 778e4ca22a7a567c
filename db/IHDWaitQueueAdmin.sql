-- Outpatient wait queue (DataDeal.IHDWaitQueueAdmin)
CREATE TABLE IF NOT EXISTS outp_wait_queue (
    queue_name varchar(40),
    visit_date timestamp NOT NULL,
    visit_no integer NOT NULL,
    patient_id varchar(20),
    name varchar(40),
    clinic_type varchar(20),
    serial_no integer,
    clinic_label varchar(40),
    register_dept varchar(16),
    doctor varchar(20),
    queue_sequence integer,
    counsel_no varchar(20),
    register_date timestamp,
    worked_indicator integer,
    state integer,
    PRIMARY KEY (visit_date, visit_no)
);
