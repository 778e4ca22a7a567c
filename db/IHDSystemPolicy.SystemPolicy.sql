-- System policy switches and intervals (DataDeal.IHDSystemPolicy): one value per policy name
CREATE TABLE IF NOT EXISTS system_policy (policy_name varchar);
ALTER TABLE system_policy ADD COLUMN IF NOT EXISTS policy_value varchar;
