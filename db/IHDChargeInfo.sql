-- Prices and bills (DataDeal.IHDChargeInfo)
CREATE TABLE IF NOT EXISTS price_list (
    item_class varchar(1) NOT NULL,
    item_code varchar(20) NOT NULL,
    item_name varchar(100),
    item_spec varchar(50) NOT NULL,
    units varchar(16) NOT NULL,
    price numeric(12, 4),
    start_date timestamp NOT NULL,
    stop_date timestamp
);
CREATE TABLE IF NOT EXISTS charge_price_schedule (
    charge_type varchar(40) PRIMARY KEY,
    price_coeff_numerator numeric(8, 4),
    price_coeff_denominator numeric(8, 4)
);
CREATE TABLE IF NOT EXISTS outp_bill_items (
    visit_date timestamp,
    visit_no integer,
    item_no integer,
    item_class varchar(1),
    item_code varchar(20),
    ordered_by varchar(16),
    doctor varchar(20),
    costs numeric(12, 4)
);
CREATE TABLE IF NOT EXISTS inp_bill_detail (
    patient_id varchar(20),
    visit_id integer,
    item_no integer,
    item_class varchar(1),
    item_code varchar(20),
    ordered_by varchar(16),
    doctor varchar(20),
    costs numeric(12, 4),
    billing_date_time timestamp
);
