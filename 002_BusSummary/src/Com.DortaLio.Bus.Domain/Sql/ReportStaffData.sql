select t.*, emp_name as StaffName, emp_id as StaffID, sex as Gender, position_type as Position, route_id as RouteID
from rpt_staff t
order by emp_id
