select t.*, start_time || '-' || end_time as TimeStamps
from rpt_depcls t
order by start_time, org_group_id
