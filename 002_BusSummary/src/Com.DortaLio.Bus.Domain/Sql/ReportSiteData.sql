select * from rpt_site
order by site_id
