-- Dictionaries (DataDeal.CIHDDictAdmin)
CREATE TABLE IF NOT EXISTS media_dict (
    media_name varchar(40) PRIMARY KEY,
    media_type varchar(16),
    host_name varchar(60),
    port varchar(8),
    user_name varchar(40),
    user_pwd varchar(40)
);
CREATE SEQUENCE IF NOT EXISTS visit_no_seq;
