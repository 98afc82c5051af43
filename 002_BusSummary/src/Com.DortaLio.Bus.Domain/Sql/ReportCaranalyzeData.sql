select t.*, yearmonth as searchdate, area_code as AreaCode, org_group_id as parentid
from rpt_caranalyze t
order by org_group_id
