select distinct time_section as CodeSequence, time_section as CodeName, time_section as CodeValue
from rpt_passflow
order by time_section
