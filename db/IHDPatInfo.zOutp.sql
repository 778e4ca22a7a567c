-- Patient card columns and insurance accounts read by registration (named to load after the IHDPatInfo files)
ALTER TABLE pat_master_index ADD COLUMN IF NOT EXISTS card_status varchar;
ALTER TABLE pat_master_index ADD COLUMN IF NOT EXISTS rund_code varchar;
CREATE TABLE IF NOT EXISTS insurance_accounts (insurance_no varchar);
ALTER TABLE insurance_accounts ADD COLUMN IF NOT EXISTS patient_id varchar,
    ADD COLUMN IF NOT EXISTS name varchar,
    ADD COLUMN IF NOT EXISTS sex varchar,
    ADD COLUMN IF NOT EXISTS insurance_type varchar,
    ADD COLUMN IF NOT EXISTS identity_class varchar,
    ADD COLUMN IF NOT EXISTS unit varchar,
    ADD COLUMN IF NOT EXISTS account_balance numeric,
    ADD COLUMN IF NOT EXISTS expiration_date timestamp;
