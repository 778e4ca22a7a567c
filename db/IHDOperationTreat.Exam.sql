-- Operation media data (DataDeal.IHDOperationTreat)
CREATE TABLE IF NOT EXISTS operation_item_data (serial_no bigint);
ALTER TABLE operation_item_data ADD COLUMN IF NOT EXISTS ref_serial_no varchar;
ALTER TABLE operation_item_data ADD COLUMN IF NOT EXISTS dicom_modality varchar;
ALTER TABLE operation_item_data ADD COLUMN IF NOT EXISTS filter_schedule_id varchar;
ALTER TABLE operation_item_data ADD COLUMN IF NOT EXISTS first_media varchar;
ALTER TABLE operation_item_data ADD COLUMN IF NOT EXISTS first_path varchar;
ALTER TABLE operation_item_data ADD COLUMN IF NOT EXISTS second_media varchar;
ALTER TABLE operation_item_data ADD COLUMN IF NOT EXISTS second_path varchar;
ALTER TABLE operation_item_data ADD COLUMN IF NOT EXISTS data_type varchar;
