select * from rpt_netinvest
where yearmonth <= :p_yearmonth
  and yearmonth > to_char(to_date(:p_yearmonth, 'yyyymm') - interval '12 months', 'yyyymm')
order by yearmonth, org_group
