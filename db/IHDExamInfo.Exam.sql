-- Exams (DataDeal.IHDExamInfo, IHDDataView); price_list columns of the RIS price sync (after IHDChargeInfo.sql)
ALTER TABLE price_list ADD COLUMN IF NOT EXISTS memo varchar;
ALTER TABLE price_list ADD COLUMN IF NOT EXISTS input_code varchar;
ALTER TABLE price_list ADD COLUMN IF NOT EXISTS enter_date timestamp;
