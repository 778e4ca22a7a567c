-- Clinic item names (DataDeal.IHDConfigAdmin)
CREATE TABLE IF NOT EXISTS clinic_item_name_dict (item_class integer, item_code varchar);
ALTER TABLE clinic_item_name_dict ADD COLUMN IF NOT EXISTS item_name varchar, ADD COLUMN IF NOT EXISTS input_code varchar, ADD COLUMN IF NOT EXISTS std_indicator integer;
