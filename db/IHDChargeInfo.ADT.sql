-- Prepayments and bill sums (DataDeal.IHDChargeInfo)
CREATE TABLE IF NOT EXISTS prepayment_rcpt (
    patient_id varchar
);
ALTER TABLE prepayment_rcpt ADD COLUMN IF NOT EXISTS amount numeric;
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
ALTER TABLE inp_bill_detail ADD COLUMN IF NOT EXISTS charges numeric;
