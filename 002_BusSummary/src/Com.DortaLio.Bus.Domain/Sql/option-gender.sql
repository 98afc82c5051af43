select * from rpt_code where code_type = 'gender' order by codesequence
