select * from rpt_code where code_type = 'routegrade' order by codesequence
