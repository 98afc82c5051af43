select * from rpt_flontime
where fl_date between to_date(:p_from, 'yyyy-mm-dd') and to_date(:p_to, 'yyyy-mm-dd')
