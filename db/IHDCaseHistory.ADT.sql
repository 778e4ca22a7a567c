-- Medical records on line (DataDeal.IHDCaseHistory)
CREATE TABLE IF NOT EXISTS mr_on_line (
    patient_id varchar,
    visit_id integer,
    mr_online_status integer,
    request_doctor_id varchar,
    request_date_time timestamp
);
