select * from rpt_code where code_type = 'sitetype' order by codesequence
