select t.*, run_date as searchdate, route_id as routeid, bus_self_id as busselfid, bus_card as buscard,
       ismanulopt as isman, isappend as isapp, arrlft_flag as arrlf, station_id as stationid,
       station_name as stationname, area_code as areacode, org_group_id as orgid
from rpt_arrlft t
order by route_id, actime
