select t.*, parent_org_id as ParentOrgId, org_id as OrgId, route_id as RouteId, plan_name as PlanName,
       start_time as StartTime, end_time as EndTime
from rpt_plan t
order by route_id, classnumber
