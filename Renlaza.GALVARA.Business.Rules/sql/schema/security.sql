-- Users, sign-in, permissions, audit, licences, locks, settings, catalogs, mail and file store.

-- Users: the console's operators and the user records (Renlaza.Common.Entities.User / UserInfo).
-- The user search's given SQL names CODDEPTO, NUMBERDEPID, COUNTRYID, CITYID, SITEID, BUILDINGID,
-- FLOORID, CHA_ID and IDENTITY_TYPE. State 1 is active. The password is kept as AXCommonr's EncryptDB
-- writes it; passwordchanged is when it was last set (password rules: settings 2301 and 2302).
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
    language varchar(10),
    passwordchanged timestamp not null default now()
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

-- Applications, the actions (permission and audit ids) of each, and the profiles that allow them.
create table application (
    id int primary key,
    name varchar(100)
);

create table action (
    applicationid int not null references application,
    id int not null,
    name varchar(100),
    primary key (applicationid, id)
);

create table profile (
    id serial primary key,
    name varchar(100) not null
);

create table profile_action (
    profileid int not null references profile on delete cascade,
    applicationid int not null,
    actionid int not null,
    primary key (profileid, applicationid, actionid),
    foreign key (applicationid, actionid) references action
);

-- The console profile of a user (UserInfo.ProfileId).
create table user_profile (
    coduser int primary key references users on delete cascade,
    profileid int not null references profile
);

-- Audit log: AuditAction and ReviewAction write it, UpdateAction closes an entry.
create table event_log (
    id serial primary key,
    applicationid int not null,
    coduser int not null,
    actionid int not null,
    review boolean not null default false,
    startdate timestamp not null default now(),
    enddate timestamp,
    hostname varchar(255),
    additional text,
    ipdestination varchar(50),
    computerdestination varchar(255),
    auxiliary text
);

-- Directory (LDAP) servers of directory sign-in, by domain.
create table ldap_server (
    id serial primary key,
    server varchar(255) not null,
    port int not null default 389,
    domain varchar(255) not null
);

-- Licence seats held per session, and named users. No licence is installed, so both stay empty
-- unless written directly.
create table license_session (
    sessionid varchar(100) not null,
    applicationid int not null,
    coduser int not null,
    type int not null,
    ipaddress varchar(50),
    username varchar(50),
    renewed timestamp not null default now(),
    primary key (sessionid, applicationid)
);

create table license_named (
    applicationid int not null,
    username varchar(50) not null,
    primary key (applicationid, username)
);

-- Record locks: one session holds a record while it renews the lock.
create table record_lock (
    applicationid int not null,
    tablename varchar(100) not null,
    primarykey varchar(100) not null,
    sessionid varchar(100) not null,
    coduser int not null,
    renewed timestamp not null default now(),
    primary key (applicationid, tablename, primarykey)
);

-- Users' relations: projects (as specialist or not), companies (vendors) and ULAs.
create table user_project (
    projectid int not null,
    coduser int not null references users on delete cascade,
    specialist boolean not null,
    primary key (projectid, coduser, specialist)
);

create table user_company (
    coduser int not null references users on delete cascade,
    companyid int not null,
    primary key (coduser, companyid)
);

create table user_ula (
    ulaid int not null,
    coduser int not null references users on delete cascade,
    primary key (ulaid, coduser)
);

-- Settings by id (SettingInfo).
create table setting (
    id int primary key,
    name varchar(100),
    value varchar(1000)
);

-- Mail servers, and the templates (sender and server) that each application and project uses.
create table mail_server (
    id serial primary key,
    host varchar(255) not null,
    port int not null default 25,
    username varchar(255),
    password varchar(255),
    protocol varchar(20)
);

create table mail_template (
    id serial primary key,
    applicationid int not null default 1,
    projectid int not null default 0,
    type int not null default 0,
    serverid int not null references mail_server,
    sender varchar(255),
    sendername varchar(255)
);

-- File stores (AFS): the URL that serves each and its folder. Setting 300 names the default.
create table afs_server (
    id serial primary key,
    url varchar(500) not null unique,
    path varchar(500) not null
);
