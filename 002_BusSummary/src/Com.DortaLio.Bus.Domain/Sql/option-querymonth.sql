select distinct yearmonth as CodeSequence, yearmonth as CodeName, yearmonth as CodeValue
from rpt_routeinvest
order by yearmonth desc
