select t.*, run_date as RunDate, route_id as RouteId, time_section as TimeSection, run_direction as RunDirection,
       area_code as AreaCode, org_group_id as OrgGroupId
from rpt_avg_interval t
