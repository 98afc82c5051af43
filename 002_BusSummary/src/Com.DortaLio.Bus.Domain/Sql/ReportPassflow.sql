select * from rpt_passflow
order by route_id, station_no, time_section
