-- Users, sign-in, permissions, audit, licences, locks, settings, catalogs, mail and file store.

-- Users: the console's operators and the user records (Renlaza.Common.Entities.User / UserInfo).
-- The user search's given SQL names CODDEPTO, NUMBERDEPID, COUNTRYID, CITYID, SITEID, BUILDINGID,
-- FLOORID, CHA_ID and IDENTITY_TYPE.
create table users (
    coduser serial primary key,
    uname varchar(100),
    username varchar(50) unique,
    password varchar(255),
    role int not null default 0,
    state int not null default 1,
    photo varchar(255),
    codeprofile int,
    coddepto int,
    numberdepid int,
    countryid int,
    cityid int,
    siteid int,
    buildingid int,
    floorid int,
    cha_id int,
    companyid int,
    userbirthdate timestamp,
    identity_type varchar(50),
    identitynumber varchar(50),
    email varchar(100),
    ext varchar(20),
    fax varchar(50),
    mobil varchar(50),
    phone1 varchar(50),
    phone2 varchar(50),
    phone3 varchar(50),
    address1 varchar(255),
    address2 varchar(255),
    address3 varchar(255),
    adufield1 varchar(255),
    adufield2 varchar(255),
    adufield3 varchar(255),
    adufield4 varchar(255),
    adufield5 varchar(255),
    adufield6 varchar(255),
    adufield7 varchar(255),
    adufield8 varchar(255),
    adufield9 varchar(255),
    adufield10 varchar(255),
    language varchar(10)
);

-- Catalogs by table name (DEPARTMENT, COUNTRY, CITY, LEVEL_PERMITS, …): CatalogInfo.
create table catalog (
    name varchar(50) not null,
    id int not null,
    value varchar(100),
    description varchar(255),
    additional varchar(255),
    primary key (name, id)
);
