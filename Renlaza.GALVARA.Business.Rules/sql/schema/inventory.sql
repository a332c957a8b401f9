-- Inventory: stations, the group tree, every inventory section, and the per-user column configuration.
-- Section tables: one row per item of a station (id, pcid, then the columns of its Info* entity,
-- named as its properties).

-- Groups (the group tree). -2 is the root "all stations", -1 holds the stations of no group and -3
-- the stations put for removal (seed/inventory.sql); parentid 0 marks a root.
create table agrupation (
    id int primary key,
    name varchar(100) not null,
    parentid int not null default 0
);

-- Groups granted to a user; a user may see a granted group and every group below it.
create table agrupationuser (
    userid int not null,
    groupid int not null references agrupation on delete cascade,
    primary key (userid, groupid)
);

create view useragrupation as
with recursive visible (userid, id) as (
    select userid, groupid from agrupationuser
    union
    select visible.userid, agrupation.id from agrupation join visible on agrupation.parentid = visible.id)
select userid, id from visible;

-- Stations (the given SQL names SYSTEM, IPMACADDRESS and FILTERTREE).
create table system (
    pcid serial primary key,
    computername varchar(100) not null,
    pcaliasname varchar(100),
    username varchar(100),
    loadingdate timestamp not null default now(),
    assetdate timestamp
);

create table ipmacaddress (
    pcid int not null references system on delete cascade,
    ipaddress varchar(50),
    macaddress varchar(50),
    netmask varchar(50)
);

-- Station and group association: FTR_INDEX is the group.
create table filtertree (
    ftr_index int not null references agrupation on delete cascade,
    pcid int not null references system on delete cascade,
    primary key (ftr_index, pcid)
);

-- A station once per group it is listed under (levelfilter; -1 when under none).
create view stationgroup as
select system.pcid, system.computername as pcname, coalesce(filtertree.ftr_index, -1) as levelfilter
from system left join filtertree on filtertree.pcid = system.pcid;

-- Hardware
create table bios (id serial primary key, pcid int not null references system on delete cascade,
    manufacturer varchar(100), version varchar(100), serialnumber varchar(100), releasedate varchar(50));
create table memory (id serial primary key, pcid int not null references system on delete cascade,
    totalmemory int, availablememory int, virtualmemory int);
create table boardslots (id serial primary key, pcid int not null references system on delete cascade,
    slotname varchar(100), slottype varchar(100), status varchar(50));
create table memoryslots (id serial primary key, pcid int not null references system on delete cascade,
    slotname varchar(100), type varchar(50), capacity int);
create table processor (id serial primary key, pcid int not null references system on delete cascade,
    name varchar(255), manufacturer varchar(100), speed int, cores int);
create table video (id serial primary key, pcid int not null references system on delete cascade,
    name varchar(255), memory int, resolution varchar(50), driverversion varchar(100));
create table physicaldisks (id serial primary key, pcid int not null references system on delete cascade,
    model varchar(255), interfacetype varchar(50), serialnumber varchar(100), size int);
create table logicaldisks (id serial primary key, pcid int not null references system on delete cascade,
    iddisk int, drive varchar(10), filesystem varchar(50), size int, freespace int);
create table monitor (id serial primary key, pcid int not null references system on delete cascade,
    name varchar(255), manufacturer varchar(100), serialnumber varchar(100));
create table network (id serial primary key, pcid int not null references system on delete cascade,
    description varchar(255), ipaddress varchar(50), netmask varchar(50), gateway varchar(50), macaddress varchar(50));
-- Hardware items stay when their station goes (pcid null: detached).
create table hardwarelist (id serial primary key, pcid int references system on delete set null,
    type varchar(100), name varchar(255), manufacturer varchar(100));
create table networkprinters (id serial primary key, pcid int not null references system on delete cascade,
    name varchar(255), port varchar(100), driver varchar(255));
create table keyboard (id serial primary key, pcid int not null references system on delete cascade,
    name varchar(255), layout varchar(100));
create table setupinformation (id serial primary key, pcid int not null references system on delete cascade,
    manufacturer varchar(100), model varchar(100), serialnumber varchar(100), systemtype varchar(100));

-- Software (SO: the operating system, as the station search's given SQL names it)
create table so (id serial primary key, pcid int not null references system on delete cascade,
    opname varchar(255), type varchar(100), version varchar(100), servicepack varchar(100));
create table services (id serial primary key, pcid int not null references system on delete cascade,
    name varchar(255), displayname varchar(255), state varchar(50), starttype varchar(50));
-- Known software (type 1 program, 2 update); it stays when no station has it (unassociated).
create table software (swid serial primary key, name varchar(255) not null, version varchar(100),
    publisher varchar(255), type int not null default 1, uninstaller int not null default 0);
-- Software installed on a station, with its uninstall command and the one set by hand.
create table softwarelist (id serial primary key, pcid int not null references system on delete cascade,
    swid int not null references software on delete cascade, uninstallstring varchar(1000), customuninstall varchar(1000));
create table registeredsoftware (id serial primary key, pcid int not null references system on delete cascade,
    name varchar(255), version varchar(100), serialnumber varchar(255));
-- Files; category: Music, MultiMedia, Graphic, Document, System, Other or Source.
create table files (id serial primary key, pcid int not null references system on delete cascade,
    category varchar(20) not null, name varchar(255), extension varchar(20), path varchar(1000), size bigint, date timestamp);
create table unitmapping (id serial primary key, pcid int not null references system on delete cascade,
    drive varchar(10), remotepath varchar(1000), username varchar(100));
create table sharedresource (id serial primary key, pcid int not null references system on delete cascade,
    name varchar(255), path varchar(1000), type varchar(50), description varchar(255));
-- Permissions of a share (pcid and the share's name).
create table permitsharedresource (id serial primary key, pcid int not null references system on delete cascade,
    name varchar(255), account varchar(255), permission varchar(100));
create table runcommands (id serial primary key, pcid int not null references system on delete cascade,
    name varchar(255), command varchar(1000), location varchar(255), username varchar(100));
-- Local users and groups (type User or Group; groupid: the local group a user belongs to).
create table localusersandgroups (id serial primary key, pcid int not null references system on delete cascade,
    name varchar(255), type varchar(10), domain varchar(100), description varchar(255), groupid int);

-- Changes (alarms); mark 1 keeps an alarm from Delete().
create table alarms (id serial primary key, pcid int not null references system on delete cascade,
    category varchar(100), description varchar(1000), date timestamp not null default now(),
    comments varchar(1000), mark int not null default 0, read int not null default 0);

-- Column configuration of a user per section table (UpdateConfigFrontEnd): value 1 shown, 0 hidden.
create table configfrontend (
    userid int not null,
    tableid int not null,
    fieldid int not null,
    valuetype int not null,
    value int not null,
    primary key (userid, tableid, fieldid)
);
