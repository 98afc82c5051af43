-- Report tables of the bus operations reporting system (PostgreSQL).
-- Unquoted names: PostgreSQL folds them to lower case; the statements in Sql/ read them.

-- Database: month's vehicles, sites and stations per operating company
create table rpt_buscarlist (
    yearmonth text, area_code text, org_group_id text, orgname text,
    opercount numeric, stdcount numeric, gascount numeric, diecount numeric, cngcount numeric,
    elecount numeric, mixcount numeric, othercount numeric, aircount numeric, nonaircount numeric,
    luxcount numeric, advancount numeric, medcount numeric, norcount numeric,
    lowcount numeric, nonlowcount numeric, nonopercount numeric
);
create table rpt_bussitelist (
    yearmonth text, area_code text, org_group_id text, orgname text,
    sitecount numeric, sitesqu numeric, sitevol numeric, demand numeric
);
create table rpt_busstationlist (
    yearmonth text, area_code text, org_group_id text, orgname text,
    stacount numeric, harbcount numeric, hangecount numeric, shelcount numeric, eleccount numeric
);
