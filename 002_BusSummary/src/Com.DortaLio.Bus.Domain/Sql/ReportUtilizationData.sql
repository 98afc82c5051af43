select t.*, oper_date as OperatingDate, area_code as AreaCode, org_group_id as ParentOrgId
from rpt_utilization t
