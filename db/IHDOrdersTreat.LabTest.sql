-- Doctor orders (DataDeal.IHDOrdersTreat, LabTestService)
CREATE TABLE IF NOT EXISTS doctor_orders (patient_id varchar);
