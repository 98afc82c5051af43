select t.*, query_date as searchdate, route_id as routeid, first_last_flag as routesend,
       bus_length::numeric as carlength, area_code as areacode, org_group_id as orgid
from rpt_routecardanalyze t
order by route_id, letime
