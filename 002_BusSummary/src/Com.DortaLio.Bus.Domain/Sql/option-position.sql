select * from rpt_code where code_type = 'position' order by codesequence
