select * from rpt_cia_sve_quty
where (:p_area_code = '全部' or area_code = :p_area_code)
  and (:p_org_group = '区域全部' or org_group = :p_org_group)
  and business_date <= to_date(:p_date, 'yyyy-mm-dd')
