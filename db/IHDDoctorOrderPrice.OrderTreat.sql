-- Order costs and the clinic item to charge item table that prices orders (DataDeal.IHDDoctorOrderPrice)
CREATE TABLE IF NOT EXISTS orders_costs ();
ALTER TABLE orders_costs ADD COLUMN IF NOT EXISTS patient_id varchar;
ALTER TABLE orders_costs ADD COLUMN IF NOT EXISTS visit_id integer;
ALTER TABLE orders_costs ADD COLUMN IF NOT EXISTS order_no integer;
ALTER TABLE orders_costs ADD COLUMN IF NOT EXISTS order_sub_no integer;
ALTER TABLE orders_costs ADD COLUMN IF NOT EXISTS item_no integer;
ALTER TABLE orders_costs ADD COLUMN IF NOT EXISTS charge_item_class integer;
ALTER TABLE orders_costs ADD COLUMN IF NOT EXISTS item_name varchar;
ALTER TABLE orders_costs ADD COLUMN IF NOT EXISTS item_code varchar;
ALTER TABLE orders_costs ADD COLUMN IF NOT EXISTS item_spec varchar;
ALTER TABLE orders_costs ADD COLUMN IF NOT EXISTS units varchar;
ALTER TABLE orders_costs ADD COLUMN IF NOT EXISTS amount numeric;
ALTER TABLE orders_costs ADD COLUMN IF NOT EXISTS total_amount numeric;
ALTER TABLE orders_costs ADD COLUMN IF NOT EXISTS costs numeric;
