-- Station search fields, the value lists of the additional fields and the fields a survey can ask for.

insert into stationsearchfield (position, propertyname, fieldname) values
    (1, 'Computer name', 'SYSTEM.COMPUTERNAME'),
    (2, 'Alias', 'SYSTEM.PCALIASNAME'),
    (3, 'User name', 'SYSTEM.USERNAME'),
    (4, 'IP address', 'IPMACADDRESS.IpAddress'),
    (5, 'MAC address', 'IPMACADDRESS.MACADDRESS'),
    (6, 'Operating system', 'SO.OPNAME'),
    (7, 'Operating system type', 'SO.TYPE'),
    (8, 'Department', 'WORKSTATIONPROFILE.DEPARTAMENTID'),
    (9, 'Department number', 'WORKSTATIONPROFILE.NUMBERDEPID'),
    (10, 'Country', 'WORKSTATIONPROFILE.COUNTRYID'),
    (11, 'City', 'WORKSTATIONPROFILE.CITYID'),
    (12, 'Site', 'WORKSTATIONPROFILE.SITEID'),
    (13, 'Building', 'WORKSTATIONPROFILE.BUILDINGID'),
    (14, 'Floor', 'WORKSTATIONPROFILE.FLOORID'),
    (15, 'Company', 'WORKSTATIONPROFILE.COMPANYID'),
    (16, 'Physical state', 'WORKSTATIONPROFILE.DETAILSSTATUSID'),
    (17, 'Permission level', 'WORKSTATIONPROFILE.LEVELPERMITSID');

insert into lookadditionaldata (id, name) select n, 'FIELD' || n from generate_series(1, 60) n;

-- Users (0): the names SurveyUser.aspx reads back from its form.
insert into surveyfield (typetable, name, position, datatype, length, label, lookup, tablelookup) values
    (0, 'UName', 1, 'varchar', 100, 'Name', false, null),
    (0, 'CodDepto', 2, 'int', 10, 'Department', true, 'DEPARTAMENTOS'),
    (0, 'Cha_id', 3, 'int', 10, 'Charge', true, 'CHARGES'),
    (0, 'NumberDepId', 4, 'int', 10, 'Department number', true, 'NUMBERDEP'),
    (0, 'CountryId', 5, 'int', 10, 'Country', true, 'COUNTRY'),
    (0, 'CityId', 6, 'int', 10, 'City', true, 'CITY'),
    (0, 'SiteId', 7, 'int', 10, 'Site', true, 'SITE'),
    (0, 'BuildingId', 8, 'int', 10, 'Building', true, 'BUILDING'),
    (0, 'FloorId', 9, 'int', 10, 'Floor', true, 'FLOOR'),
    (0, 'CompanyId', 10, 'int', 10, 'Company', true, 'COMPANY'),
    (0, 'Address1', 11, 'varchar', 255, 'Address', false, null),
    (0, 'Address2', 12, 'varchar', 255, 'Address 2', false, null),
    (0, 'Address3', 13, 'varchar', 255, 'Address 3', false, null),
    (0, 'Phone1', 14, 'varchar', 50, 'Phone', false, null),
    (0, 'Phone2', 15, 'varchar', 50, 'Phone 2', false, null),
    (0, 'Phone3', 16, 'varchar', 50, 'Phone 3', false, null),
    (0, 'Ext', 17, 'varchar', 20, 'Extension', false, null),
    (0, 'Fax', 18, 'varchar', 50, 'Fax', false, null),
    (0, 'Mobil', 19, 'varchar', 50, 'Mobile', false, null),
    (0, 'EMail', 20, 'varchar', 100, 'E-mail', false, null),
    (0, 'User_birthdate', 21, 'datetime', 10, 'Birth date', false, null),
-- Station profile (1): catalog lists only.
    (1, 'DepartamentId', 1, 'int', 10, 'Department', true, 'DEPARTAMENTOS'),
    (1, 'NumberDepId', 2, 'int', 10, 'Department number', true, 'NUMBERDEP'),
    (1, 'CountryId', 3, 'int', 10, 'Country', true, 'COUNTRY'),
    (1, 'CityId', 4, 'int', 10, 'City', true, 'CITY'),
    (1, 'SiteId', 5, 'int', 10, 'Site', true, 'SITE'),
    (1, 'BuildingId', 6, 'int', 10, 'Building', true, 'BUILDING'),
    (1, 'FloorId', 7, 'int', 10, 'Floor', true, 'FLOOR'),
    (1, 'CompanyId', 8, 'int', 10, 'Company', true, 'COMPANY');

-- Additional data (2): FIELD1 to FIELD60; length 0 is a number.
insert into surveyfield (typetable, name, position, datatype, length, label)
    select 2, 'FIELD' || n, n, case when n < 55 then 'varchar' else 'numeric' end,
        case when n < 21 then 50 when n < 55 then 80 else 0 end, 'Field ' || n
    from generate_series(1, 60) n;
