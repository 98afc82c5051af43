select route_id as CodeSequence, route_name as CodeName, route_id as CodeValue,
       parent_org_id as OrgID, area_code as AreaCode, route_grade as RouteGrade
from rpt_route
order by route_id
