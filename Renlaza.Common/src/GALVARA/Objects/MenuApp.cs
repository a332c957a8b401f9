namespace Renlaza.GALVARA.Common.Objects
{
    /// <summary>
    /// The options of the main page's menus (their item values, and the action "type" that
    /// RemoteAdministration.aspx receives). 28 opens the survey wizard.
    /// </summary>
    public enum MenuApp
    {
        DELETE = 1,
        UPDATEINVENTORY = 2,
        GETFIRSTINVENTORY = 3,
        SEDNMESSEGEUSER = 4,
        WAKEUP = 5,
        REMOTE = 6,
        MANAGER = 7,
        SHUTDOWN = 8,
        RESTART = 9,
        POWEROFF = 10,
        STOPSERVICE = 11,
        STARTSERVICE = 12,
        DELETEPRINT = 13,
        UNSHARESHARED = 14,
        LOGOFF = 15,
        UPDATEGROUP = 16,
        CONFIGAGENT = 17,
        INSTALLFILE = 18,
        UNINSTALLFILE = 19,
        VIEWPROCESS = 20,
        VIEWCONNECTIONS = 21,
        CONTROLMOUSE = 22,
        REMOTECONTROL = 23,
        VIEWSERVICES = 24,
        VIEWSESSIONS = 25,
        VIEWPROFILE = 26,
        REMOTEFILES = 27,
        REMOTEREGISTRY = 29,
        ASSOCIATEGROUPING = 30,
        DELETESOFTWARE = 34,
        EXPORTWORD = 35,
        EXPORTEXCEL = 36,
        EXPORTPDF = 37,
        EXPORTCSV = 38
    }
}
