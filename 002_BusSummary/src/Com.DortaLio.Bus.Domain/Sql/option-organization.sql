select org_name as CodeName, org_id as CodeValue, parent_org_id as ParentCode
from rpt_enterprise
order by org_id
