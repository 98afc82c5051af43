select t.*, area_code as AreaCode, org_group_id as OrgGroupID, run_date as RunDate, route_id as RouteID,
       route_grade as RouteGrade, working_day_flag as WorkingDayFlag
from rpt_depinterval t
where run_date between to_date(:p_start_time, 'yyyy-mm-dd') and to_date(:p_end_time, 'yyyy-mm-dd')
order by route_id
