select t.*, run_date as RunDate, route_id as RouteId, area_code as AreaCode, org_group_id as OrgGroupId
from rpt_cls_rationality t
order by route_id
