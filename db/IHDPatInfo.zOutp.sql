-- Patient card columns read by registration (named to load after IHDPatInfo.sql in any collation)
ALTER TABLE pat_master_index ADD COLUMN IF NOT EXISTS card_status varchar;
ALTER TABLE pat_master_index ADD COLUMN IF NOT EXISTS rund_code varchar;
