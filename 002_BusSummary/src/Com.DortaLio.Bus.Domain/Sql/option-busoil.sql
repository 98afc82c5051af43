select * from rpt_code where code_type = 'busoil' order by codesequence
