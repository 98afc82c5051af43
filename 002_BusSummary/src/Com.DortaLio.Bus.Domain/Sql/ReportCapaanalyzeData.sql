select t.*, oper_date as searchdate, time_section as searchtime, route_id as routeid,
       area_code as areacode, org_group_id as orgid
from rpt_capaanalyze t
