select * from rpt_enterprise
order by org_id
