select t.*, area_code as AreaCode, org_group_id as orggroupid
from rpt_routeinvest t
