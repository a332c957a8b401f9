-- Station profiles, additional data, remote-control permission and surveys.
-- Ids of other areas (pcid of SYSTEM, user and profile ids, catalog values) are plain int columns.

-- A station's profile (InfoStationProfile). Its name and alias are SYSTEM's (COMPUTERNAME,
-- PCALIASNAME). The place, status and level ids are catalog values (DEPARTMENT, NUMBERDEP, COUNTRY,
-- CITY, SITE, BUILDING, FLOOR, COMPANY, DETAILSSTATUS, LEVEL_PERMITS); 0 is none.
create table workstationprofile (
    pcid int primary key,
    departamentid int not null default 0,
    numberdepid int not null default 0,
    countryid int not null default 0,
    cityid int not null default 0,
    siteid int not null default 0,
    buildingid int not null default 0,
    floorid int not null default 0,
    companyid int not null default 0,
    detailsstatusid int not null default 0,
    levelpermitsid int not null default 0,
    userid int not null default 0,
    userphone1 varchar(50),
    userphone2 varchar(50),
    userphone3 varchar(50),
    userext varchar(20),
    useremail varchar(100),
    comments varchar(255)
);

-- A station's additional data: fields 1 to 20 hold up to 50 characters, 21 to 54 up to 80, 55 to
-- 60 numbers (as text).
create table additionaldata (
    pcid int primary key,
    field1 text, field2 text, field3 text, field4 text, field5 text, field6 text, field7 text, field8 text,
    field9 text, field10 text, field11 text, field12 text, field13 text, field14 text, field15 text,
    field16 text, field17 text, field18 text, field19 text, field20 text, field21 text, field22 text,
    field23 text, field24 text, field25 text, field26 text, field27 text, field28 text, field29 text,
    field30 text, field31 text, field32 text, field33 text, field34 text, field35 text, field36 text,
    field37 text, field38 text, field39 text, field40 text, field41 text, field42 text, field43 text,
    field44 text, field45 text, field46 text, field47 text, field48 text, field49 text, field50 text,
    field51 text, field52 text, field53 text, field54 text, field55 text, field56 text, field57 text,
    field58 text, field59 text, field60 text
);

-- The names of the additional fields (number "FIELDn"); source 1 is the survey wizard.
create table fieldconfiguration (
    id serial primary key,
    name varchar(80),
    number varchar(10) not null,
    source int not null default 0,
    typedata int not null default 1,
    visible int not null default 1
);

-- The value lists of the additional fields (lookadditionaldata.name "FIELDn").
create table lookadditionaldata (
    id int primary key,
    name varchar(10) not null unique
);

create table informationlookadditionaldata (
    id serial primary key,
    idlookup int not null references lookadditionaldata,
    value varchar(80) not null,
    unique (idlookup, value)
);

-- The colours of the station statuses (catalog DETAILSSTATUS, by id): BGR ints and "r.g.b" texts.
create table stationstatus (
    id int primary key,
    colorregistro int not null default 0,
    colorfuente int not null default 0,
    colorregistrorgb varchar(11),
    colorfuentergb varchar(11)
);

-- Routers that remote control can go through.
create table routers (
    id serial primary key,
    name varchar(100) not null,
    ipaddress varchar(50) not null,
    ipport int not null
);

-- The user profiles that may take remote control of the stations of a permission level (a
-- LEVEL_PERMITS value), and whether the station's user must be asked first (1) or not (0). A level
-- that lists no profile is open to all, asking the user.
create table levelpermitsprofile (
    levelpermitsid int not null,
    profileid int not null,
    requestpermission int not null default 1,
    primary key (levelpermitsid, profileid)
);

-- The fields the station search offers: text shown and field in SQL.
create table stationsearchfield (
    position int primary key,
    propertyname varchar(50) not null,
    fieldname varchar(50) not null
);

-- The survey (one at a time) and the fields it asks for.
create table survey (
    id serial primary key,
    url varchar(255),
    title varchar(255),
    image varchar(255),
    welcome text,
    farewell text
);

-- The fields a survey can ask for, by table: 0 users, 1 station profile, 2 additional data. The name
-- is the form field the survey app reads; a lookup field takes its values from the catalog
-- tablelookup (users, station profile) or from its value list (additional data).
create table surveyfield (
    typetable int not null,
    name varchar(30) not null,
    position int not null,
    datatype varchar(20) not null,
    length int not null,
    label varchar(80),
    description varchar(255),
    lookup boolean not null default false,
    tablelookup varchar(30),
    primary key (typetable, name)
);

create table surveydetail (
    surveyid int not null references survey on delete cascade,
    typetable int not null,
    fieldname varchar(30) not null,
    label varchar(80),
    description varchar(255),
    lookup boolean not null default false,
    visible boolean not null default true,
    obligatory boolean not null default false,
    edit boolean not null default true,
    primary key (typetable, fieldname),
    foreign key (typetable, fieldname) references surveyfield
);
