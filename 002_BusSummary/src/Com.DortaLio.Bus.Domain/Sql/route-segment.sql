select t.*, route_id as RouteId, area_code as AreaCode
from rpt_route_segment t
