select t.*, run_date as RunDate
from rpt_depontime t
order by org_group_id
