-- security: the application, its actions, the administrator, the settings the code reads by id,
-- the system mail template and the file store.

-- One product, one id: AppInformation.RenlazaGALVARA = Controller.ApplicationId = Controller.ProductId = 1.
insert into application (id, name) values (1, 'GALVARA');

-- Every action id the code checks (Controller.HasPermition) or audits as a permission: MenuApp,
-- eAction, FunctionalityEnum, HistoryTypeEnum, Constants.DataBaseEventLog, Actions and the literal ids
-- of the pages. A new id goes here: the administrator's profile below is granted every action.
insert into action (applicationid, id, name) values
    (1, 1, 'DELETE'), (1, 2, 'UPDATEINVENTORY'), (1, 3, 'GETFIRSTINVENTORY'), (1, 4, 'SEDNMESSEGEUSER'),
    (1, 5, 'WAKEUP'), (1, 6, 'REMOTE'), (1, 7, 'MANAGER'), (1, 8, 'SHUTDOWN'), (1, 9, 'RESTART'),
    (1, 10, 'POWEROFF'), (1, 11, 'STOPSERVICE'), (1, 12, 'STARTSERVICE'), (1, 13, 'DELETEPRINT'),
    (1, 14, 'UNSHARESHARED'), (1, 15, 'LOGOFF'), (1, 16, 'UPDATEGROUP'), (1, 17, 'CONFIGAGENT'),
    (1, 18, 'INSTALLFILE'), (1, 19, 'UNINSTALLFILE'), (1, 20, 'VIEWPROCESS'), (1, 21, 'VIEWCONNECTIONS'),
    (1, 22, 'CONTROLMOUSE'), (1, 23, 'REMOTECONTROL'), (1, 24, 'VIEWSERVICES'), (1, 25, 'VIEWSESSIONS'),
    (1, 26, 'VIEWPROFILE'), (1, 27, 'REMOTEFILES'), (1, 29, 'REMOTEREGISTRY'), (1, 30, 'ASSOCIATEGROUPING'),
    (1, 32, 'Software menu option'), (1, 33, 'Station menu option'), (1, 34, 'DELETESOFTWARE'),
    (1, 35, 'EXPORTWORD'), (1, 36, 'EXPORTEXCEL'), (1, 37, 'EXPORTPDF'), (1, 38, 'EXPORTCSV'),
    (1, 39, 'Station menu option'), (1, 40, 'Station menu option'), (1, 42, 'Station menu option'),
    (1, 101, 'SERVICESTOP'), (1, 102, 'SERVICESTART'), (1, 103, 'Printers menu option'),
    (1, 114, 'Shared resources menu option'), (1, 116, 'Remote control: observe'),
    (1, 117, 'Remote control: take control'), (1, 118, 'Station menu option'),
    (1, 151, 'SystemSection'), (1, 152, 'OsSection'), (1, 153, 'BiosSection'), (1, 154, 'MemorySection'),
    (1, 155, 'ProcessorSection'), (1, 156, 'DiskSection'), (1, 157, 'SharedResourcesSection'),
    (1, 158, 'SectionMaps'), (1, 159, 'SectionStartup'), (1, 160, 'PrintersSection'),
    (1, 161, 'SoftwareSerialSection'), (1, 162, 'FilesSection'), (1, 163, 'SetupInformationSection'),
    (1, 164, 'VideoSection'), (1, 165, 'ServicesSection'), (1, 166, 'SectionMonitor'),
    (1, 167, 'NetworkSection'), (1, 168, 'SectionKeyboard'), (1, 169, 'SectionHardware'),
    (1, 170, 'SectionSoftware'), (1, 171, 'SectionAlarm'), (1, 172, 'AdditionalInformation'),
    (1, 173, 'SectionLocalUsers'), (1, 174, 'SectionLocalGroups'), (1, 175, 'SectionLocalService'),
    (1, 176, 'SectionNetworkService'), (1, 177, 'ManagementRemote'), (1, 178, 'ChangePassword'),
    (1, 179, 'NewInformation'), (1, 180, 'Users'), (1, 181, 'SearchStations'),
    (1, 182, 'AccederAdministradorDeUsuario'), (1, 183, 'AgregarUsuarios'), (1, 184, 'BorrarUsuariosExistentes'),
    (1, 185, 'LicenseConfiguration'), (1, 200, 'Station menu option'), (1, 216, 'Station menu option'),
    (1, 217, 'Station menu option'), (1, 218, 'View processes'), (1, 219, 'View connections'),
    (1, 220, 'View services'), (1, 221, 'View sessions'), (1, 222, 'Station menu option'),
    (1, 223, 'Station menu option'), (1, 232, 'Survey: new'), (1, 233, 'Survey: generate'),
    (1, 234, 'Survey: wizard'), (1, 235, 'OpenMobileSurvey'), (1, 238, 'Survey: look-up tables'),
    (1, 241, 'Detail panel option'), (1, 245, 'SERVICEPAUSE'), (1, 247, 'Kill process'),
    (1, 253, 'Remote control: record session');

insert into profile (name) values ('Administrator');
insert into profile_action (profileid, applicationid, actionid) select currval('profile_id_seq'), applicationid, id from action;

-- The first sign-in: admin / admin (the password in AXCommonr's EncryptDB form, default key).
insert into users (uname, username, password, state, language)
    values ('Administrator', 'admin', '3HGd-mGcAgh4tZ0d1tMbzI7A4VWSq5Fg7OFEuJeVcnA', 1, 'en');
insert into user_profile (coduser, profileid) values (currval('users_coduser_seq'), currval('profile_id_seq'));

-- Settings by id. 2301/2302: password rules (maximum age in days, 0 = none; minimum length).
insert into setting (id, name, value) values
    (1, 'ARAConsolePort', '7027'),
    (2, 'UpdateDate', '24'),
    (4, 'RemoteControlPort', '5900'),
    (300, 'AFSUrl', :'afs_url'),
    (301, 'AFSMaxFileSize', '4194304'),
    (1015, 'ConnectionType', '0'),
    (2121, 'RemoteControlTimeout', '60'),
    (2201, 'RecordingPath', :'afs_dir' || '/Recordings'),
    (2301, 'PasswordMaxAgeDays', '0'),
    (2302, 'PasswordMinLength', '4');

-- The mail server on this machine and the system's template (eMailTemplate.Sistema, project 0).
insert into mail_server (host, port, protocol) values ('127.0.0.1', :smtp_port, 'SMTP');
insert into mail_template (applicationid, projectid, serverid, sender, sendername)
    values (1, 0, currval('mail_server_id_seq'), 'galvara@localhost', 'GALVARA');

-- The file store that the start command serves (its URL is setting 300).
insert into afs_server (url, path) values (:'afs_url', :'afs_dir');
