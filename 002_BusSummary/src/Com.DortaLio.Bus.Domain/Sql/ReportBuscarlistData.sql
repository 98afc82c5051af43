select t.*, yearmonth as searchdate, area_code as areacode, org_group_id as orgid
from rpt_buscarlist t
order by org_group_id
