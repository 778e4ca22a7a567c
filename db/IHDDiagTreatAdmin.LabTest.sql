-- Outpatient treatment records and orders (DataDeal.IHDDiagTreatAdmin, LabTestService)
CREATE TABLE IF NOT EXISTS outp_treat_rec (visit_date timestamp);
CREATE TABLE IF NOT EXISTS outp_orders (patient_id varchar);
