-- System policy switches and intervals (DataDeal.IHDSystemPolicy): one value per policy name
CREATE TABLE IF NOT EXISTS system_policy (
    policy_name varchar PRIMARY KEY,
    policy_value varchar
);
