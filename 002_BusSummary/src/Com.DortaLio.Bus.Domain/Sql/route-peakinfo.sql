select t.*, route_id as RouteId
from rpt_route_peak t
order by id
