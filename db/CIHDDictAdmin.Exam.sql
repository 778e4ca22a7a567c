-- RIS data sync (DataDeal.CIHDDictAdmin): sync flags, current prices, clinic item vs charge item
CREATE TABLE IF NOT EXISTS sync_flag (
    enterprise_code varchar NOT NULL,
    flag integer
);
CREATE TABLE IF NOT EXISTS clinic_vs_charge (
    clinic_item_class integer NOT NULL,
    clinic_item_code varchar NOT NULL,
    charge_item_no integer,
    charge_item_class integer,
    charge_item_code varchar,
    charge_item_spec varchar,
    amount integer,
    units varchar
);
