-- Users, orders (DataDeal.IHDUserAdmin)
CREATE TABLE IF NOT EXISTS users (
    db_user varchar
);
ALTER TABLE users ADD COLUMN IF NOT EXISTS user_dept varchar;
CREATE TABLE IF NOT EXISTS orders (
    patient_id varchar,
    visit_id integer
);
