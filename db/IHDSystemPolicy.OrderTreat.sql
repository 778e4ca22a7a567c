-- System policy values (DataDeal.IHDSystemPolicy): EXAM_BILLING, LAB_TEST_BILLING
CREATE TABLE IF NOT EXISTS system_policy (
    policy_name varchar PRIMARY KEY,
    policy_value varchar
);
