select t.*, area_type as AreaType, org_group_id as OrgGroupID, org_group as OrgGroup,
       bus_lan_length as BusLanLength, priority_junction_count as PriorityJunctionCount
from rpt_piorfacility t
order by yearmonth, org_group_id
