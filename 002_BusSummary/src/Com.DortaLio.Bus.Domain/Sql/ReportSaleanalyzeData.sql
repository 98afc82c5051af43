select t.*, query_date as searchdate, area_code as AreaCode, org_group_id as orgid
from rpt_saleanalyze t
order by org_group_id, query_date
