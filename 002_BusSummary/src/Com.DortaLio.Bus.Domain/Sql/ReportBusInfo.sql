select t.*, bus_id as BusId, card_id as License, bus_self_id as Vin, oil_type as OilType, use_date as UseDate,
       bus_status as BusStatus, route_id as RouteId, org_id as OrgId, parent_org_id as ParentOrgId,
       area_code as AreaCode, is_active as IsActive
from rpt_bus t
order by bus_id
