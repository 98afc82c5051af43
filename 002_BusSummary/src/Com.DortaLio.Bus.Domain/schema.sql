-- Report tables of the bus operations reporting system (PostgreSQL).
-- Unquoted names: PostgreSQL folds them to lower case; the statements in Sql/ read them.

-- Database: month's vehicles, sites and stations per operating company
create table rpt_buscarlist (
    yearmonth text, area_code text, org_group_id text, orgname text,
    opercount numeric, stdcount numeric, gascount numeric, diecount numeric, cngcount numeric,
    elecount numeric, mixcount numeric, othercount numeric, aircount numeric, nonaircount numeric,
    luxcount numeric, advancount numeric, medcount numeric, norcount numeric,
    lowcount numeric, nonlowcount numeric, nonopercount numeric
);
create table rpt_bussitelist (
    yearmonth text, area_code text, org_group_id text, orgname text,
    sitecount numeric, sitesqu numeric, sitevol numeric, demand numeric
);
create table rpt_busstationlist (
    yearmonth text, area_code text, org_group_id text, orgname text,
    stacount numeric, harbcount numeric, hangecount numeric, shelcount numeric, eleccount numeric
);

-- Policy promotion
create table rpt_routecardanalyze (
    query_date date, area_code text, org_group_id text, orgname text,
    route_id text, routename text, lestation text, arstation text, first_last_flag text,
    letime text, artime text, carnumber text, bus_length text, cardcount numeric
);
create table rpt_passflow (
    query_date date, area_code text, org_group_id text, org_group text,
    route_id text, route_name text, station_no text, station_name text,
    holiday_flag text, time_section text, flow_count numeric
);
create table rpt_saleanalyze (
    query_date date, area_code text, org_group_id text, orgname text,
    preamount numeric, operamount numeric, precount numeric, flowcount numeric
);

-- Macro (CIA): TAG 1 and TAG 2 rows per company and business date
create table rpt_cia_bus_inst (
    tag int, area_code text, org_group text, business_date date,
    route_count int, subroute_count int, route_length int, site_count int,
    station_count int, emp_count int, driver_count int
);
create table rpt_cia_bus_invest (
    tag int, area_code text, org_group text, business_date date,
    owned_qty int, actual_op_qty int, op_qty int, standard_qty int, air_cond_scale numeric,
    invest_qty_util_ratio numeric, invest_mil_util_ratio numeric, invest_time_util_ratio numeric
);
create table rpt_cia_sve_quty (
    tag int, area_code text, org_group text, business_date date,
    first_last_punct_rate numeric, train_punct_rate numeric,
    shift_fulfilled_rate numeric, depa_inte_fulfilled_rate numeric
);
create table rpt_cia_cap_invest (
    tag int, area_code text, org_group text, business_date date,
    depa_freq int, op_mil numeric, op_hours numeric
);
create table rpt_cia_bus_income (
    tag int, area_code text, org_group text, business_date date,
    coin_income numeric, ic_income numeric, op_income numeric, dis_amount numeric,
    ths_income numeric, sgl_avg_income numeric, coin_pt int, ic_pt int, psg_flow_pt int,
    dis_pt int, ths_trfc_volume numeric, sgl_avg_trfc_volume numeric
);

-- Supply security
create table rpt_stdcoeffby10th (
    query_year text, area_code text, org_group text, population_type text,
    std_count numeric, population_number numeric, std_count_by_10thousand numeric
);
create table rpt_netinvest (
    yearmonth text, area_code text, org_group text, routenet_length numeric, route_length numeric,
    route_count int, route_repeat_ratio text, routenet_density int, route_density int
);
create table rpt_piorfacility (
    yearmonth text, area_code text, org_group_id text, org_group text, area_type text,
    bus_lan_length numeric, priority_junction_count numeric
);

-- Service quality
create table rpt_flontime (
    fl_date date, area_code text, org_group_id text, org_group text,
    route_grade text, route_id text, route_name text,
    first_run_count numeric, frun_ontime_count numeric, frun_ontime_ratio numeric,
    last_run_count numeric, lrun_ontime_count numeric, lrun_ontime_ratio numeric
);
create table rpt_depcls (
    run_date date, area_code text, org_group_id text, org_group text, depcls_type text,
    start_time text, end_time text, route_count int, business_date date
);
create table rpt_depinterval (
    run_date date, area_code text, org_group_id text, orggroup text, route_id text, route_grade text,
    working_day_flag text, depintervalfailed int, totaldeptimes int, passflag text
);
create table rpt_cls_rationality (
    run_date date, area_code text, org_group_id text, orggroup text, route_id text,
    routelength text, avgcount numeric, rationality text
);
create table rpt_depontime (
    run_date timestamp, org_group_id text, orggroup text,
    morningmcount numeric, morningmontimecount numeric, morningmontimeratio numeric,
    morninghcount numeric, morninghontimecount numeric, morninghontimeratio numeric,
    noonmcount numeric, noonmontimecount numeric, noonmontimeratio numeric,
    afternoonmcount numeric, afternoonmontimecount numeric, afternoonmontimeratio numeric,
    afternoonhcount numeric, afternoonhontimecount numeric, afternoonhontimeratio numeric
);
create table rpt_avg_interval (
    run_date date, area_code text, org_group_id text, orggroup text, route_id text,
    time_section text, run_direction text, dispatchinterval numeric
);

-- Supply support
create table rpt_transcapability (
    oper_date date, area_code text, org_group_id text, orgname text, peakhour boolean,
    seqcount numeric, runmiles numeric, loadpassengercapability numeric,
    loadpassengerperbus numeric, loadpassengerpermile numeric
);
create table rpt_utilization (
    oper_date date, area_code text, org_group_id text, parentorgname text,
    servingbuscount numeric, allbuscount numeric, utilizationrate numeric
);
create table rpt_routeinvest (
    yearmonth text, area_code text, org_group_id text, orggroup text,
    routecount int, routemiles numeric, schedulerates numeric
);
create table rpt_caranalyze (
    yearmonth text, area_code text, org_group_id text, parentorgname text,
    owncount numeric, stdcount numeric, advancount numeric, aircount numeric, lowcount numeric,
    gascount numeric, diecount numeric, cngcount numeric, mixcount numeric
);
create table rpt_capaanalyze (
    oper_date date, time_section text, route_id text, routename text, area_code text,
    org_group_id text, orgname text, opercap numeric, passflow numeric, ratio numeric
);

-- Business data: code lists whose names differ from the values stored
create table rpt_code (code_type text, codesequence text, codename text, codevalue text);

-- Business data: enterprises, staff, routes, buses
create table rpt_enterprise (
    org_id text, org_name text, parent_org_id text, parent_org_name text, area_code text,
    region_area text, linkman text, principal text, address text, telephone text, fax text, post text,
    register_date date, org_grade numeric, emp_count numeric, bus_count numeric, route_count numeric,
    site_count numeric, driver_count numeric
);
create table rpt_staff (
    emp_id text, emp_name text, sex text, position_type text, parent_org_id text, area_code text,
    route_id text, company text, certificatenumber text, joinedtime date, lisencetype text,
    designation text, iccard text, driveexperience numeric
);
create table rpt_route (
    route_id text, sub_route_id text, route_name text, area_code text, org_id text, parent_org_id text,
    route_type text, route_grade text, isactive text, is_end_with_alphabet text, is_suburban text,
    orgname text, orggroupname text, linkman text, buscount numeric, begindate date, enddate date,
    routelength text
);
create table rpt_route_terminal (
    route_id text, sn text, segmentname text, firststationname text, laststationname text, isactive text
);
create table rpt_route_segment (
    sub_route_name text, route_id text, area_code text, segmentname text, singleserialid text,
    dualserialid text, stationserialnumber numeric, stationnumber text, stationname text,
    stationtype text, haseleboard text, hasbusshelter text, isharborshaped text,
    stationlength text, regionarea text, longitude text, latitude text
);
create table rpt_route_peak (
    route_id text, id numeric, name text, weekstart text, weekend text, starttime text, endtime text,
    departureinterval numeric, turnaroundtime numeric
);
create table rpt_route_speedlimit (
    route_id text, sn text, effectivedate date, expiredate date, startsection text, endsection text,
    begintime text, endtime text, maxlimitspeed text, minlimitspeed text
);
create table rpt_bus (
    bus_id text, card_id text, bus_self_id text, area_code text, org_id text, parent_org_id text,
    route_id text, is_active text, bus_status text, oil_type text, use_date date, buydate date,
    useyears numeric, bustype text, buslength numeric, standardcoefficient text, seatcount numeric,
    standcount numeric, approvedcount numeric, busgrade text, bodylightled text, airconditioned text,
    headlightled text, lowfloor text, icenabled text, busmachinenumber text
);

-- Business data: sites, stations, plans, arrivals, route operation, dispatch
create table rpt_site (
    site_id text, org_id text, site_name text, site_type text, route_name text, area_code text,
    region_area text, longitude double precision, latitude double precision, cctv text, site_from text,
    site_used_for text, site_square text, site_volume text
);
create table rpt_busiquery_station (
    station_id text, station_name text, routes text, area_code text, org_id text,
    electronicboard text, shelter text, harborshaped text, length numeric,
    longitude numeric, latitude numeric
);
create table rpt_plan (
    parent_org_id text, org_id text, orggroup text, route_id text, plan_name text,
    start_time text, end_time text, classnumber int, classtype text, trainnumber numeric,
    fststation text, lststation text, operationmileage numeric, operationtime int
);
create table rpt_arrlft (
    run_date date, area_code text, org_group_id text, orgname text, route_id text,
    bus_self_id text, busid text, bus_card text, station_id text, station_name text,
    arrlft_flag text, ismanulopt text, isappend text, actime timestamp, retime timestamp
);
create table rpt_routeinfo (
    op_date date, area_code text, org_group_id text, orgname text, route_id text, routename text,
    plancount numeric, actcount numeric, buscount numeric, opmile numeric, passflows numeric,
    firsttime timestamp, lasttime timestamp, flratio numeric, routeratio numeric, opqty numeric
);
create table rpt_dispatch (
    run_date date, business_date date, area_code text, org_group_id text, orggroup text,
    route_id text, bussid text, busid text, buscard text, shifttype text, drivername text,
    leavestation text, arrivestation text, actual_leavetime timestamp, actualarrivetime timestamp,
    actualopmiles numeric
);
