-- Templates (DataDeal.IHDTemplet)
CREATE TABLE IF NOT EXISTS outp_presc_class (
    presc_class varchar(10) PRIMARY KEY,
    presc_alias varchar(20),
    presc_name varchar(40),
    memo varchar(100)
);
