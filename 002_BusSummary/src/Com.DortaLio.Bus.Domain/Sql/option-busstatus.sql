select * from rpt_code where code_type = 'busstatus' order by codesequence
