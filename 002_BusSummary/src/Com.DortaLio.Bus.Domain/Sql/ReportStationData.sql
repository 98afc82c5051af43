select t.*, station_id as StationID, station_name as StationName, area_code as AreaCode
from rpt_busiquery_station t
order by station_id, routes
