select t.*, oper_date as OperatingDate, area_code as AreaCode, org_group_id as OrgID
from rpt_transcapability t
order by org_group_id, oper_date
