select * from rpt_stdcoeffby10th
where (coalesce(:p_area_code, '') = '' or area_code = :p_area_code)
  and (coalesce(:p_pop_type, '') = '' or population_type = :p_pop_type)
  and query_year::int between :p_from and :p_to
order by query_year, area_code, population_type
