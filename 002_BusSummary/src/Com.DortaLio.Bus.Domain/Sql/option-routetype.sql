select * from rpt_code where code_type = 'routetype' order by codesequence
