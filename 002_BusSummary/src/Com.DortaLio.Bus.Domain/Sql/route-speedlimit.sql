select t.*, route_id as RouteId
from rpt_route_speedlimit t
order by sn
