select t.*, sub_route_id as SubRouteId, route_id as RouteId, route_name as RouteName, route_grade as RouteGrade,
       org_id as OrgId, parent_org_id as ParentOrgId, area_code as AreaCode, route_type as RouteType,
       is_end_with_alphabet as IsEndWithAlphabet, is_suburban as IsSuburban
from rpt_route t
order by route_id
