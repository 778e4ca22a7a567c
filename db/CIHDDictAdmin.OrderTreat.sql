-- Dosage units (DataDeal.CIHDDictAdmin)
ALTER TABLE dosage_units_dict ADD COLUMN IF NOT EXISTS input_code varchar, ADD COLUMN IF NOT EXISTS dosage_units varchar, ADD COLUMN IF NOT EXISTS conversion_ratio numeric, ADD COLUMN IF NOT EXISTS base_unit varchar;
