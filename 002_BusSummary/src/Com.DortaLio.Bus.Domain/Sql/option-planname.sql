select distinct plan_name as CodeSequence, plan_name as CodeName, plan_name as CodeValue
from rpt_plan
order by plan_name
