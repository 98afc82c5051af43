select max(business_date) as business_date
from (select business_date from rpt_cia_bus_inst
      union all select business_date from rpt_cia_bus_invest
      union all select business_date from rpt_cia_sve_quty
      union all select business_date from rpt_cia_cap_invest
      union all select business_date from rpt_cia_bus_income) d
having max(business_date) is not null
