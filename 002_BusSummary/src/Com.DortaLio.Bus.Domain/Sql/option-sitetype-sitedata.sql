select * from rpt_code where code_type = 'sitetype-sitedata' order by codesequence
