select * from rpt_code where code_type = 'poptype' order by codesequence
