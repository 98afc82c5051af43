select * from rpt_code where code_type = 'area' order by codesequence
