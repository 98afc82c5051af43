select distinct run_direction as CodeSequence, run_direction as CodeName, run_direction as CodeValue
from rpt_avg_interval
order by run_direction
