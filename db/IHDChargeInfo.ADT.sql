-- Prepayments and bill sums (DataDeal.IHDChargeInfo)
CREATE TABLE IF NOT EXISTS prepayment_rcpt (
    patient_id varchar
);
ALTER TABLE prepayment_rcpt ADD COLUMN IF NOT EXISTS amount numeric;
