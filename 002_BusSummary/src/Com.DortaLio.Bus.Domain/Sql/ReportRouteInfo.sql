select t.*, op_date as searchdate, route_id as routeid, area_code as areacode, org_group_id as orgid
from rpt_routeinfo t
order by route_id, op_date
