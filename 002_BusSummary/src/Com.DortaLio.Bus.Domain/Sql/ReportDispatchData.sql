select t.*, business_date as BusinessDate, run_date as RunDate, route_id as RouteID,
       actual_leavetime as ActualLeaveTime, area_code as AreaCode, org_group_id as OrgGroupId
from rpt_dispatch t
order by route_id, shifttype, actual_leavetime
