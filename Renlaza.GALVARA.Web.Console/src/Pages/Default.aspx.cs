/*
 * Hosts a fixed set of inventory section user controls and shows one of them at a time. The
 * session key "SeccionId" holds the chosen section's virtual path, such as "~/Controls/OS.ascx",
 * and most methods turn it into a control ID by removing the folder and extension and adding "1".
 * Page_Init connects the master page's group, section and search controls to handlers here.
 * Page_Load then hides every section, shows the one named in session (or the first one the user
 * may see), updates the caption, menu and search box, and enables menu items by permission. Menu
 * and search events send work to the current section's grid, station selection or filter methods,
 * or open a pop-up window through a startup script that uses the station list stored under session
 * "StationByRemoteAdmin".
 */
using System;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Renlaza.GALVARA.Business.Facade;
using Renlaza.Common;
using Renlaza.Common.Entities;
using System.Data.SqlClient;
using Renlaza.GALVARA.Web.Console.Controls;
using Renlaza.GALVARA.Common;
using Renlaza.GALVARA.Common.Objects;
using Renlaza.GALVARA.Common.Enumerators;
using Telerik.WebControls;

namespace Renlaza.GALVARA.Web.Console.Pages
{
    public partial class Default : System.Web.UI.Page
    {
        #region [Variable]
        /// <summary>
        /// The section control that is visible on this request. ShowSpecificControl sets it only
        /// when it finds a control for the session ID, so it stays null when no section matched. It
        /// is also handed to the search box, which works on the same control.
        /// </summary>
        System.Web.UI.Control actualControl;
        /// <summary>
        /// Set to SearchStations1 every time ShowSpecificControl runs, and passed to the search box
        /// together with actualControl.
        /// </summary>
        System.Web.UI.Control searchControl;

        #endregion [Variables]

        #region [Public Methods]

        /// <summary>
        /// Depth-first search that checks a node before its children and returns the first control
        /// whose ID matches, or null if none does. Unlike Control.FindControl it crosses
        /// naming-container boundaries, so it can find user controls nested inside the master
        /// page's panels and content placeholders. Its cost grows with the size of the subtree,
        /// because every node may be visited.
        /// </summary>
        private System.Web.UI.Control FindControlRecursive(System.Web.UI.Control root, string id)
        {
            // The root is compared first, so a root that has the wanted ID is returned without
            // looking at its children.
            if (root.ID == id)
            {
                return root;
            }

            // Children are visited in collection order. If two controls in different containers
            // share an ID, the one that comes first in tree order is returned.
            foreach (System.Web.UI.Control Control in root.Controls)
            {
                System.Web.UI.Control FoundControl = FindControlRecursive(Control, id);
                if (FoundControl != null)
                    return FoundControl;
            }

            // Nothing in this subtree matched, so the parent goes on to its next child.
            return null;
        }

        #endregion [Public Methods]

        #region [Events]
        /// <summary>
        /// Handlers are attached during Init, on every request, because a new page object is
        /// created per request and control events are raised only after Load. The master page must
        /// be of type Detail, or the cast throws. It must also contain "RadPanelbar1", "Groups1",
        /// "Sections1" and "SearchInfo", because the subscriptions below use these controls
        /// directly.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            var master = (Renlaza.GALVARA.Web.Console.MasterPages.Detail)this.Master;
            // The group and section controls sit somewhere inside this panel bar, so they are
            // found with the recursive search and not with a direct FindControl.
            System.Web.UI.Control rp = master.FindControl("RadPanelbar1");

            Groups ucGroup = (Groups)this.FindControlRecursive(rp, "Groups1");
            Sections ucContenido = (Sections)this.FindControlRecursive(rp, "Sections1");
            SearchControl ucSearch = (SearchControl)master.FindControl("SearchInfo");
            // The search box is visible by default. loadCaptionControl, which runs later in
            // Page_Load, sets its final visibility for the chosen section.
            ControlVisible(ucSearch, true);

            // Changing the group rebinds the current section. Changing the section reloads it. The
            // search box sends plain searches to OnSearch and its advanced option to
            // SearchVisible.
            ucGroup.ChangeEvent += new GroupsHandler(Groups1_GroupsHandler);
            ucContenido.ChangeEvent += new Controls.SectionsHandler(Sections1_GroupsHandler);
            ucSearch.SearchCommand += new Controls.SearchControl.SearchEventHandler(OnSearch);
            ucSearch.SearchAdvanced += new EventHandler(SearchVisible);
        }

        #region [Public Metodos]

        public void reloadGroups()
        {
            System.Web.UI.Control rp = this.Master.FindControl("RadPanelbar1");
            Groups ucGroup = (Groups)this.FindControlRecursive(rp, "Groups1");
            // Response.Redirect(string) ends the current response, so nothing after it runs. The
            // browser then makes a fresh GET of default.aspx, which goes through Init and Load
            // again.
            Response.Redirect("default.aspx");
        }

        /// <summary>
        /// Assigns the flag straight to the search box's Visible property: true shows it and false
        /// hides it.
        /// </summary>
        protected void ControlVisible(Controls.SearchControl searchControl, bool state)
        {
            if (state == true)
            {
                searchControl.Visible = true;
            }
            else
            {
                searchControl.Visible = false;
            }
        }

        protected void SearchVisible(object sender, EventArgs e)
        {
            // Switching to the station search is done by writing its path into session. The choice
            // therefore lasts for later requests until another section replaces it.
            Session["SeccionId"] = "~/Controls/SearchStations.ascx";
            LoadControl();
        }

        #endregion

        #region [Unitilized Methods]

        /// <summary>
        /// Runs on every request, postbacks included, and before any control event handler. The
        /// section is rebuilt from session each time, and the visibility of the menu items is set
        /// before Permissions sets which of them are enabled.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            LoadControl();
            Permissions();
        }

        /// <summary>
        /// Runs when the group control raises ChangeEvent. In most cases it simply rebinds the
        /// visible section so that it reflects the new group.
        /// </summary>
        protected void Groups1_GroupsHandler(object sender, EventArgs e)
        {
            if (actualControl == null) // ninguna sección permitida: no hay control que actualizar
            {
                return;
            }
            // sender.ToString() gives the runtime type name that ASP.NET generates for the .ascx
            // file. When the group changes while the Users section is shown, that section is
            // hidden and the session choice is cleared. ShowSpecificControl then falls back to the
            // first permitted section.
            if (sender.ToString() == "ASP.controls_groups_ascx" && actualControl.ToString() == "ASP.controls_users_ascx")
            {
                actualControl.Visible = false;
                Session["SeccionId"] = null;
                ShowSpecificControl();
            }

            // Rebinds whichever control is now current. If ShowSpecificControl found no control,
            // actualControl still refers to the Users control that was just hidden.
            this.actualControl.DataBind();
        }

        /// <summary>
        /// Page_Load already ran LoadControl before this event was raised. Running it again here
        /// picks up any change to session "SeccionId" made while the section control handled the
        /// change, so the new section is shown on this same response.
        /// </summary>
        protected void Sections1_GroupsHandler(object sender, EventArgs e)
        {
            LoadControl();
            SearchControl ucSearch = (SearchControl)this.Master.FindControl("SearchInfo");
            this.actualControl.DataBind();
            // The search box gets the current and station controls before FillRepeater and
            // FillTextSearch, so both fill from the newly shown section.
            ucSearch.actualControl = actualControl;
            ucSearch.searchControl = searchControl;
            ucSearch.FillRepeater();
            ucSearch.FillTextSearch();

            string sesion = "";
            string id = "";
            sesion = (string)Session["SeccionId"];
            // For example, "~/Controls/Files.ascx" becomes "Files", and then "Files1", which
            // matches the field name of the control. An empty session value gives "1", which
            // matches no section.
            id = sesion.Replace("~/Controls/", "").Replace(".ascx", "") + "1";
            // The Files section also needs its category list filled whenever it becomes the
            // current section.
            if (id == "Files1")
            {
                Files1.fillCategory();
            }
        }


        /// <summary>
        /// Resolves which section to show and makes it the current one. It reads the path from
        /// session, or asks PermissionsFirstControl and stores the answer. It turns the path into a
        /// control ID, finds that control under the master page, and makes it visible. It then
        /// updates the menu and caption, and passes the control to the search box.
        /// </summary>
        private void ShowSpecificControl()
        {
            // The station list is loaded on every call, whatever section is shown. The return
            // value is thrown away here; loadStationsInSession uses it when the station search is
            // the current section.
            SearchStations1.loadStations();
            searchControl = SearchStations1;
            string control;
            if (Session["SeccionId"] == null)
            {
                // The default is written back to session, so later requests and the other dispatch
                // methods use the same section. If no section is permitted the stored value is
                // empty, no control is found, and actualControl stays null.
                control = PermissionsFirstControl();
                Session["SeccionId"] = control;
            }
            else
            {
                control = (string)Session["SeccionId"];
            }

            string id = control.Replace("~/Controls/", "").Replace(".ascx", "") + "1";
            // The search starts at the master page because the controls of a content page sit
            // under the master's content placeholders in the control tree.
            Control ctr = this.FindControlRecursive(this.Master, id);
            if (ctr != null)
            {
                ctr.Visible = true;
                // Besides changing the menu, this also sets the caption label, sets the search box
                // visibility and logs entry to the section, all through loadCaptionControl.
                HideButtonsMenu(id);
                actualControl = ctr;
                SearchControl ucSearch = (SearchControl)this.Master.FindControl("SearchInfo");
                ucSearch.actualControl = actualControl;
                ucSearch.searchControl = searchControl;
            }
        }

        /// <summary>
        /// Order matters: hiding after showing would hide the section that was just chosen.
        /// </summary>
        private void LoadControl()
        {
            HideControls();
            ShowSpecificControl();
        }

        /// <summary>
        /// Lists all 26 section controls declared for the page. A new section must be added here
        /// too, or it would stay visible next to the chosen one.
        /// </summary>
        private void HideControls()
        {
            SearchStations1.Visible = false;
            Sistema1.Visible = false;
            OS1.Visible = false;
            BIOS1.Visible = false;
            Memory1.Visible = false;
            Processor1.Visible = false;
            PhysicalDisks1.Visible = false;
            SharedResource1.Visible = false;
            UnitMapping1.Visible = false;
            RunCommands1.Visible = false;
            NetworkPrinters1.Visible = false;
            RegisteredSoftware1.Visible = false;
            Files1.Visible = false;
            SetupInformation1.Visible = false;
            Video1.Visible = false;
            Services1.Visible = false;
            Monitor1.Visible = false;
            Network1.Visible = false;
            Keyboard1.Visible = false;
            Hardware1.Visible = false;
            Software1.Visible = false;
            ChangeList1.Visible = false;
            DataAdditional1.Visible = false;
            ChangePassword1.Visible = false;
            Users1.Visible = false;
            LocalUsers1.Visible = false;
        }

        /// <summary>
        /// Updates the master page's caption label. It then shows or hides context menu entries
        /// that apply to only one section.
        /// </summary>
        private void HideButtonsMenu(string VisibleControl)
        {
            var master = (Renlaza.GALVARA.Web.Console.MasterPages.Detail)this.Master;
            
            // The label is looked up under the master page with the recursive search. The master
            // must contain a control with ID "LabelControl", or the assignment below fails.
            Label lbl = (Label)this.FindControlRecursive(this.Master, "LabelControl");
            lbl.Text = loadCaptionControl();
            // The menu lives inside the menu_app toolbar template button. The indexes used here
            // point to fixed positions in its item tree, so adding or moving an item means
            // updating them and the ones in Permissions.
            var menur = (RadMenu)menu_app.FindControl("RadMenu1");
            menur.Items[0].Items[0].Items[7].Visible = VisibleControl == "Files1"; // le indica al sub nodo que se valide su visibilidad segun el control a mostrar
            // Each entry stays visible only while its matching section is shown: 8 for Services1,
            // 9 for NetworkPrinters1, 10 for SharedResource1 and 14 for Software1. Any other
            // section hides all five.
            menur.Items[0].Items[0].Items[8].Visible = VisibleControl == "Services1";
            menur.Items[0].Items[0].Items[9].Visible = VisibleControl == "NetworkPrinters1";
            menur.Items[0].Items[0].Items[10].Visible = VisibleControl == "SharedResource1";
            menur.Items[0].Items[0].Items[14].Visible = VisibleControl == "Software1";
        }

        /// <summary>
        /// Turns the session path into an ID, logs an entry action for most sections, sets the
        /// search box visibility, and returns the localized caption from the global resource file
        /// "Resource". It is called each time a section is shown, so every request that runs
        /// LoadControl logs once per call.
        /// </summary>
        private string loadCaptionControl()
        {
            string sesion = (string)Session["SeccionId"];
            string id = sesion.Replace("~/Controls/", "").Replace(".ascx", "") + "1";
            SearchControl ucSearch = (SearchControl)this.Master.FindControl("SearchInfo");
            // The station search hides the general search box, because this view has its own
            // search.
            if (id == "SearchStations1")
            {
                logApp(Convert.ToInt32(HistoryTypeEnum.SearchStations)); //Ingreso a busqueda de estaciones
                ControlVisible(ucSearch, false);
                return (string)HttpContext.GetGlobalResourceObject("Resource", "SearchStations");
            }

            else if (id == "Sistema1")
            {
                logApp(Convert.ToInt32(HistoryTypeEnum.SystemSection)); //Ingreso a vista de información del sistema
                ControlVisible(ucSearch, true);
                return (string)HttpContext.GetGlobalResourceObject("Resource", "System");
            }

            else if (id == "OS1")
            {
                logApp(Convert.ToInt32(HistoryTypeEnum.OsSection)); //Ingreso a vista de información del sistema operativo
                ControlVisible(ucSearch, true);
                return (string)HttpContext.GetGlobalResourceObject("Resource", "OperatingSystems");
            }

            else if (id == "BIOS1")
            {
                logApp(Convert.ToInt32(HistoryTypeEnum.BiosSection)); //Ingreso a vista de información del BIOS
                ControlVisible(ucSearch, true);
                return (string)HttpContext.GetGlobalResourceObject("Resource", "BIOS");
            }

            else if (id == "Memory1")
            {
                logApp(Convert.ToInt32(HistoryTypeEnum.MemorySection)); //Ingreso a vista de información de memoria
                ControlVisible(ucSearch, true);
                return (string)HttpContext.GetGlobalResourceObject("Resource", "Memory");
            }

            else if (id == "Processor1")
            {
                logApp(Convert.ToInt32(HistoryTypeEnum.ProcessorSection));//Ingreso a vista de información del procesador             
                ControlVisible(ucSearch, true); ;
                return (string)HttpContext.GetGlobalResourceObject("Resource", "Processor");
            }

            else if (id == "PhysicalDisks1")
            {
                logApp(Convert.ToInt32(HistoryTypeEnum.DiskSection)); //Ingreso a vista de información de discos físicos
                ControlVisible(ucSearch, true);
                return (string)HttpContext.GetGlobalResourceObject("Resource", "Disks");
            }

            else if (id == "SharedResource1")
            {
                logApp(Convert.ToInt32(HistoryTypeEnum.SharedResourcesSection));//Ingreso a vista de información de recursos compartidos
                ControlVisible(ucSearch, true);
                return (string)HttpContext.GetGlobalResourceObject("Resource", "Sharedresources");
            }

            else if (id == "UnitMapping1")
            {
                logApp(Convert.ToInt32(HistoryTypeEnum.SectionMaps)); //Ingreso a vista de información de unidades mapeadas
                ControlVisible(ucSearch,true);
                return (string)HttpContext.GetGlobalResourceObject("Resource", "Mappeddrives");
            }

            else if (id == "RunCommands1")
            {
                logApp(Convert.ToInt32(HistoryTypeEnum.SectionStartup));//Ingreso a vista de información de arranque
                ControlVisible(ucSearch, true);
                return (string)HttpContext.GetGlobalResourceObject("Resource", "Startupcommands");
            }
            else if (id == "NetworkPrinters1")
            {
                logApp(Convert.ToInt32(HistoryTypeEnum.PrintersSection));//Ingreso a vista de información de impresoras
                ControlVisible(ucSearch, true);
                return (string)HttpContext.GetGlobalResourceObject("Resource", "Printers");
            }

            else if (id == "RegisteredSoftware1")
            {
                logApp(Convert.ToInt32(HistoryTypeEnum.SoftwareSerialSection)); //Ingreso a vista de información del software serial
                ControlVisible(ucSearch, true);
                return (string)HttpContext.GetGlobalResourceObject("Resource", "Softwareserial");
            }

            else if (id == "Files1")
            {
                logApp(Convert.ToInt32(HistoryTypeEnum.FilesSection)); //Ingreso a vista de información de archivos
                // For Files, Hardware, Software and ChangeList, the section control decides. The
                // bool returned by hideSearchControl() is passed as the visible flag: true shows
                // the box.
                ControlVisible(ucSearch, Files1.hideSearchControl());
                return (string)HttpContext.GetGlobalResourceObject("Resource", "Files");
            }

            else if (id == "SetupInformation1")
            {
                logApp(Convert.ToInt32(HistoryTypeEnum.SetupInformationSection)); //Ingreso a vista de información de setup
                ControlVisible(ucSearch, true);
                return (string)HttpContext.GetGlobalResourceObject("Resource", "Setupinfo");
            }

            else if (id == "Video1")
            {
                logApp(Convert.ToInt32(HistoryTypeEnum.VideoSection)); //Ingreso a vista de información de video
                ControlVisible(ucSearch, true);
                return (string)HttpContext.GetGlobalResourceObject("Resource", "Video");
            }

            else if (id == "Services1")
            {
                logApp(Convert.ToInt32(HistoryTypeEnum.ServicesSection));//Ingreso a vista de información de servicios
                ControlVisible(ucSearch, true);
                return (string)HttpContext.GetGlobalResourceObject("Resource", "Services");
            }

            else if (id == "Monitor1")
            {
                logApp(Convert.ToInt32(HistoryTypeEnum.SectionMonitor)); //Ingreso a vista de información de monitores
                ControlVisible(ucSearch, true);
                return (string)HttpContext.GetGlobalResourceObject("Resource", "Monitors");
            }

            else if (id == "Network1")
            {
                logApp(Convert.ToInt32(HistoryTypeEnum.NetworkSection));
                ControlVisible(ucSearch, true);
                return (string)HttpContext.GetGlobalResourceObject("Resource", "IP");
            }

            else if (id == "Keyboard1")
            {
                logApp(Convert.ToInt32(HistoryTypeEnum.SectionKeyboard)); //Ingreso a vista de información de teclados
                ControlVisible(ucSearch, true);
                return (string)HttpContext.GetGlobalResourceObject("Resource", "Keyboards");
            }
           
            else if (id == "Hardware1")
            {
                // Hardware and Software are the only section views here that set a caption without
                // writing a log entry.
                ControlVisible(ucSearch, Hardware1.hideSearchControl());
                return (string)HttpContext.GetGlobalResourceObject("Resource", "Hardware");
            }

            else if (id == "Software1")
            {
                ControlVisible(ucSearch, Software1.hideSearchControl());
                return (string)HttpContext.GetGlobalResourceObject("Resource", "Software");
            }

            else if (id == "ChangeList1")
            {
                logApp(Convert.ToInt32(HistoryTypeEnum.SectionAlarm)); //Ingreso a vista de información de alarmas
                ControlVisible(ucSearch, ChangeList1.hideSearchControl());
                return (string)HttpContext.GetGlobalResourceObject("Resource", "Alarms");
            }

            else if (id == "DataAdditional1") 
            {
                logApp(Convert.ToInt32(HistoryTypeEnum.AdditionalInformation)); //Ingreso a vista de información de información adicional
                ControlVisible(ucSearch, true);
                return (string)HttpContext.GetGlobalResourceObject("Resource", "Additionaldata");
            }

            else if (id == "ChangePassword1")
            {
                // The password page hides the search box and returns an empty caption, so the
                // label is blank.
                ControlVisible(ucSearch, false);
                return "";
            }

            else if (id == "Users1")
            {
                // The Users view hides the search box but still gets a caption. Like
                // ChangePassword, it writes no log entry.
                ControlVisible(ucSearch, false);
                return (string)HttpContext.GetGlobalResourceObject("Resource", "Users");
            }

            else if (id == "LocalUsers1")
            {
                // LocalUsers keeps the search box visible and writes no log entry.
                ControlVisible(ucSearch, true);
                return (string)HttpContext.GetGlobalResourceObject("Resource", "LocalUsersAndGroups");
            }
            // Reached when the ID matches no branch, for example "1" when no section is permitted.
            // The caption is then empty and the search box keeps the visibility it had before.
            return "";
        }

        /// <summary>
        /// Records one action with its start and end both set to the current time. The two
        /// DateTime.Now calls are made separately, so the two values can differ by a few ticks.
        /// </summary>
        void logApp(int action)
        {
            // The action number comes from callers as a converted HistoryTypeEnum value. Case 28
            // of ProcessMenuOptions and loadCaptionControl are the only callers in this class.
            Renlaza.GALVARA.Web.Console.App_Code.Controller.ReviewAction(new EventLogInfo() { ActionID = action, FechaInicio = DateTime.Now, FechaFin = DateTime.Now });
        }

        /// <summary>
        /// Returns the current section's control ID. Through the ref argument it passes back the
        /// item selected in that section, as returned by its loadStation method. When the ID
        /// matches no branch (ChangePassword1, Users1 or "1"), the caller's value is left as it
        /// was.
        /// </summary>
        private string loadStationsInSession(ref string parameter) 
        {
            string sesion = "";
            string id = "";
            sesion = (string)Session["SeccionId"];
            // Uses the same path-to-ID rule as the other dispatchers. The session value must not
            // be null, which holds once ShowSpecificControl has run on this request.
            id = sesion.Replace("~/Controls/", "").Replace(".ascx", "") + "1";
            if (id == "Sistema1")
            {
                parameter = Sistema1.loadStation();
            }
            else if (id == "OS1")
            {
                parameter = OS1.loadStation();
            }
            else if (id == "BIOS1")
            {
                parameter = BIOS1.loadStation();
            }
            else if (id == "Memory1")
            {
                parameter = Memory1.loadStation();
            }
            else if (id == "Processor1")
            {
                parameter = Processor1.loadStation();
            }
            else if (id == "PhysicalDisks1")
            {
                parameter = PhysicalDisks1.loadStation();
            }
            else if (id == "SharedResource1")
            {
                parameter = SharedResource1.loadStation();
            }
            else if (id == "UnitMapping1")
            {
                parameter = UnitMapping1.loadStation();
            }
            else if (id == "RunCommands1")
            {
                parameter = RunCommands1.loadStation();
            }
            else if (id == "NetworkPrinters1")
            {
                parameter = NetworkPrinters1.loadStation();
            }
            else if (id == "RegisteredSoftware1")
            {
                parameter = RegisteredSoftware1.loadStation();
            }
            else if (id == "SetupInformation1")
            {
                parameter = SetupInformation1.loadStation();
            }
            else if (id == "Video1")
            {
                parameter = Video1.loadStation();
            }
            else if (id == "Services1")
            {
                parameter = Services1.loadStation();
            }
            else if (id == "Monitor1")
            {
                parameter = Monitor1.loadStation();
            }
            else if (id == "Network1")
            {
                parameter = Network1.loadStation();
            }
            else if (id == "Keyboard1")
            {
                parameter = Keyboard1.loadStation();
            }
            else if (id == "Files1")
            {
                parameter = Files1.loadStation();
            }
            else if (id == "Hardware1")
            {
                parameter = Hardware1.loadStation();
            }
            else if (id == "Software1")
            {
                parameter = Software1.loadStation();
            }
            else if (id == "SearchStations1")
            {
                // The station search is the only branch that calls loadStations, the plural form,
                // also used by ShowSpecificControl.
                parameter = SearchStations1.loadStations();
            }
            else if (id == "ChangeList1")
            {
                parameter = ChangeList1.loadStation();
            }
            else if (id == "DataAdditional1")
            {
                parameter = DataAdditional1.loadStation();
            }
            else if (id == "LocalUsers1")
            {
                parameter = LocalUsers1.loadStation();
            }

            // The ID is returned even when no branch matched. ProcessMenuOptions uses it to check
            // which view is current.
            return id;
        }


        /// <summary>
        /// Finds the grid of the current section for export and passes back its title through the
        /// out argument. It returns null with an empty title for IDs that have no grid:
        /// ChangePassword1, Users1 or "1".
        /// </summary>
        private RadGrid loadGridToExport(out string tittle)
        {
            // An out argument must be set on every path. The final return null path relies on this
            // line to give the title a value.
            tittle = string.Empty;
            string sesion = "";
            string id = "";
            sesion = (string)Session["SeccionId"];
            // For example, "~/Controls/Memory.ascx" becomes "Memory1", which selects
            // Memory1.getGrid.
            id = sesion.Replace("~/Controls/", "").Replace(".ascx", "") + "1";
            if (id == "Sistema1")
            {
                return Sistema1.getGrid(out tittle);
            }
            else if (id == "OS1")
            {
                return OS1.getGrid(out tittle);
            }
            else if (id == "BIOS1")
            {
                return BIOS1.getGrid(out tittle);
            }
            else if (id == "Memory1")
            {
                return Memory1.getGrid(out tittle);
            }
            else if (id == "Processor1")
            {
                return Processor1.getGrid(out tittle);
            }
            else if (id == "PhysicalDisks1")
            {
                return PhysicalDisks1.getGrid(out tittle);
            }
            else if (id == "SharedResource1")
            {
                return SharedResource1.getGrid(out tittle);
            }
            else if (id == "UnitMapping1")
            {
                return UnitMapping1.getGrid(out tittle);
            }
            else if (id == "RunCommands1")
            {
                return RunCommands1.getGrid(out tittle);
            }
            else if (id == "NetworkPrinters1")
            {
                return NetworkPrinters1.getGrid(out tittle);
            }
            else if (id == "RegisteredSoftware1")
            {
                return RegisteredSoftware1.getGrid(out tittle);
            }
            else if (id == "SetupInformation1")
            {
                return SetupInformation1.getGrid(out tittle);
            }
            else if (id == "Video1")
            {
                return Video1.getGrid(out tittle);
            }
            else if (id == "Services1")
            {
                return Services1.getGrid(out tittle);
            }
            else if (id == "Monitor1")
            {
                return Monitor1.getGrid(out tittle);
            }
            else if (id == "Network1")
            {
                return Network1.getGrid(out tittle);
            }
            else if (id == "Keyboard1")
            {
                return Keyboard1.getGrid(out tittle);
            }
            else if (id == "Files1")
            {
                return Files1.getGrid(out tittle);
            }
            else if (id == "Hardware1")
            {
                return Hardware1.getGrid(out tittle);
            }
            else if (id == "Software1")
            {
                return Software1.getGrid(out tittle);
            }
            else if (id == "SearchStations1")
            {
                // The station search exports its own grid like any other section.
                return SearchStations1.getGrid(out tittle);
            }
            else if (id == "ChangeList1")
            {
                return ChangeList1.getGrid(out tittle);
            }
            else if (id == "DataAdditional1")
            {
                return DataAdditional1.getGrid(out tittle);
            }

            else if (id == "LocalUsers1")
            {
                return LocalUsers1.getGrid(out tittle);
            }

            return null;
        }

        /// <summary>
        /// The export code is the numeric value of the clicked menu item. It is compared with the
        /// MenuApp export values. The current section must have a grid, because the grid returned
        /// by loadGridToExport is used with no null check.
        /// </summary>
        private void ExportDocument(int export)
        {
            string tittle = "";
            RadGrid grid = loadGridToExport(out tittle);
            // These settings apply to every format: the file is named after the section title, all
            // pages of data are exported instead of only the visible page, the output opens in a
            // new window, and only data is exported.
            grid.ExportSettings.FileName = tittle;
            grid.ExportSettings.IgnorePaging = true;
            grid.ExportSettings.OpenInNewWindow = true;
            grid.ExportSettings.ExportOnlyData = true;
            switch (export)
            {
                // Word, Excel and CSV use the shared settings and nothing else.
                case (int)MenuApp.EXPORTWORD:
                    grid.MasterTableView.ExportToWord();
                    break;

                case (int)MenuApp.EXPORTEXCEL:
                    grid.MasterTableView.ExportToExcel();
                    break;

                case (int)MenuApp.EXPORTPDF:
                    // A PDF page is 1200 mm wide and 162 mm high with a one-pixel left margin, so
                    // that wide grids fit across one page. The paper size is also set to A1, and
                    // the file allows printing and copying.
                    grid.ExportSettings.Pdf.PageHeight = Unit.Parse("162mm");
                    grid.ExportSettings.Pdf.PageWidth = Unit.Parse("1200mm");
                    grid.ExportSettings.Pdf.PageLeftMargin = Unit.Pixel(1);
                    grid.ExportSettings.Pdf.AllowPrinting = true;
                    grid.ExportSettings.Pdf.AllowCopy = true;
                    grid.ExportSettings.Pdf.PaperSize = GridPaperSize.A1;
                    grid.ExportSettings.Pdf.Title = tittle;
                    grid.ExportSettings.Pdf.Author = "Renlaza Software Corporation";
                    grid.ExportSettings.Pdf.Creator = "Renlaza Software Corporation";
                    // The PDF subject comes from the "Footer" entry in the global resource file,
                    // and the title reuses the section title.
                    grid.ExportSettings.Pdf.Subject = (string)HttpContext.GetGlobalResourceObject("Resource", "Footer");
                    grid.MasterTableView.ExportToPdf();
                    break;

                case (int)MenuApp.EXPORTCSV:
                    grid.MasterTableView.ExportToCSV();
                    break;

                // Any other code exports nothing, although the shared export settings above have
                // already been written to the grid.
                default:
                    break;
            }
        }

        /// <summary>
        /// Sets the Enabled state of menu items for the current user on every request. Each item is
        /// reached by its fixed position in the menu tree, so it depends on the same layout as
        /// HideButtonsMenu. Disabling an item here does not hide it; visibility is controlled
        /// separately.
        /// </summary>
        private void Permissions()
        {
            var menur = (RadMenu)menu_app.FindControl("RadMenu1");
            // The first submenu is enabled only when the configured application id equals the
            // matching AppInformation value. The second is disabled only when the id is 10.
            menur.Items[0].Items[0].Enabled = Renlaza.GALVARA.Web.Console.App_Code.Controller.ApplicationId == (int)AppInformation.RenlazaGALVARA;
            menur.Items[0].Items[1].Enabled = Renlaza.GALVARA.Web.Console.App_Code.Controller.ApplicationId != 10;
            // The third submenu entry depends on the Users functionality permission.
            menur.Items[0].Items[3].Enabled = Renlaza.GALVARA.Web.Console.App_Code.Controller.HasPermition(Convert.ToInt32(FunctionalityEnum.Users));

            // The remaining section items are each gated by one permission number passed to
            // HasPermition, given either as a literal or as a converted FunctionalityEnum value.
            menur.Items[0].Items[0].Items[0].Items[0].Enabled = Renlaza.GALVARA.Web.Console.App_Code.Controller.HasPermition(216);
            menur.Items[0].Items[0].Items[0].Items[1].Enabled = Renlaza.GALVARA.Web.Console.App_Code.Controller.HasPermition(217);
            menur.Items[0].Items[0].Items[0].Items[2].Enabled = Renlaza.GALVARA.Web.Console.App_Code.Controller.HasPermition(33);
            menur.Items[0].Items[0].Items[1].Enabled = Renlaza.GALVARA.Web.Console.App_Code.Controller.HasPermition(34);
            menur.Items[0].Items[0].Items[2].Enabled = Renlaza.GALVARA.Web.Console.App_Code.Controller.HasPermition(35);
            menur.Items[0].Items[0].Items[3].Enabled = Renlaza.GALVARA.Web.Console.App_Code.Controller.HasPermition(37);
            menur.Items[0].Items[0].Items[4].Enabled = Renlaza.GALVARA.Web.Console.App_Code.Controller.HasPermition(40);
            menur.Items[0].Items[0].Items[5].Enabled = Renlaza.GALVARA.Web.Console.App_Code.Controller.HasPermition(36);
            menur.Items[0].Items[0].Items[6].Enabled = Renlaza.GALVARA.Web.Console.App_Code.Controller.HasPermition(42);
            // Items 7 and 8 are parents. Only their children get permission checks here, while
            // HideButtonsMenu controls whether the parents are visible.
            menur.Items[0].Items[0].Items[7].Items[0].Enabled = Renlaza.GALVARA.Web.Console.App_Code.Controller.HasPermition(Convert.ToInt32(FunctionalityEnum.SectionLocalService));
            menur.Items[0].Items[0].Items[7].Items[1].Enabled = Renlaza.GALVARA.Web.Console.App_Code.Controller.HasPermition(Convert.ToInt32(FunctionalityEnum.SectionNetworkService));
            menur.Items[0].Items[0].Items[8].Items[0].Enabled = Renlaza.GALVARA.Web.Console.App_Code.Controller.HasPermition(Convert.ToInt32(FunctionalityEnum.SectionLocalUsers));
            menur.Items[0].Items[0].Items[8].Items[1].Enabled = Renlaza.GALVARA.Web.Console.App_Code.Controller.HasPermition(Convert.ToInt32(FunctionalityEnum.SectionLocalGroups));
            menur.Items[0].Items[0].Items[9].Enabled = Renlaza.GALVARA.Web.Console.App_Code.Controller.HasPermition(103);
            menur.Items[0].Items[0].Items[10].Enabled = Renlaza.GALVARA.Web.Console.App_Code.Controller.HasPermition(114);
            menur.Items[0].Items[0].Items[11].Enabled = Renlaza.GALVARA.Web.Console.App_Code.Controller.HasPermition(200);
            menur.Items[0].Items[0].Items[12].Enabled = Renlaza.GALVARA.Web.Console.App_Code.Controller.HasPermition(118);
            menur.Items[0].Items[0].Items[13].Enabled = Renlaza.GALVARA.Web.Console.App_Code.Controller.HasPermition(39);
            // For item 14 only its first child is gated, and Software1 controls the visibility of
            // item 14 itself.
            menur.Items[0].Items[0].Items[14].Items[0].Enabled = Renlaza.GALVARA.Web.Console.App_Code.Controller.HasPermition(32);
            menur.Items[0].Items[0].Items[15].Enabled = Renlaza.GALVARA.Web.Console.App_Code.Controller.HasPermition(218);
            menur.Items[0].Items[0].Items[16].Enabled = Renlaza.GALVARA.Web.Console.App_Code.Controller.HasPermition(219);
            menur.Items[0].Items[0].Items[17].Enabled = Renlaza.GALVARA.Web.Console.App_Code.Controller.HasPermition(220);
            menur.Items[0].Items[0].Items[18].Enabled = Renlaza.GALVARA.Web.Console.App_Code.Controller.HasPermition(221);
            menur.Items[0].Items[0].Items[19].Enabled = Renlaza.GALVARA.Web.Console.App_Code.Controller.HasPermition(222);
            menur.Items[0].Items[0].Items[20].Enabled = Renlaza.GALVARA.Web.Console.App_Code.Controller.HasPermition(223);
            // Both entries of the second submenu share the same ManagementRemote permission.
            menur.Items[0].Items[1].Items[0].Enabled = Renlaza.GALVARA.Web.Console.App_Code.Controller.HasPermition(Convert.ToInt32(FunctionalityEnum.ManagementRemote));
            menur.Items[0].Items[1].Items[1].Enabled = Renlaza.GALVARA.Web.Console.App_Code.Controller.HasPermition(Convert.ToInt32(FunctionalityEnum.ManagementRemote));
            menur.Items[0].Items[2].Enabled = Renlaza.GALVARA.Web.Console.App_Code.Controller.HasPermition(Convert.ToInt32(FunctionalityEnum.ChangePassword));
            // The second top-level menu is gated as a whole by the NewInformation permission.
            menur.Items[1].Enabled = Renlaza.GALVARA.Web.Console.App_Code.Controller.HasPermition(Convert.ToInt32(FunctionalityEnum.NewInformation));
        }

        /// <summary>
        /// Picks the default section for users with no saved choice. It checks permissions in a
        /// fixed order and returns the first section the user may see, as a virtual path. For
        /// example, a user without the System permission but with the OS permission gets
        /// "~/Controls/OS.ascx".
        /// </summary>
        private string PermissionsFirstControl()
        {
            // Sistema comes first, so any user who has that permission always starts there.
            if (Renlaza.GALVARA.Web.Console.App_Code.Controller.HasPermition(Convert.ToInt32(FunctionalityEnum.SystemSection)))
            {
                return "~/Controls/Sistema.ascx";
            }

            if (Renlaza.GALVARA.Web.Console.App_Code.Controller.HasPermition(Convert.ToInt32(FunctionalityEnum.OsSection)))
            {
                return "~/Controls/OS.ascx";
            }

            if (Renlaza.GALVARA.Web.Console.App_Code.Controller.HasPermition(Convert.ToInt32(FunctionalityEnum.BiosSection)))
            {
                return "~/Controls/BIOS.ascx";
            }

            if (Renlaza.GALVARA.Web.Console.App_Code.Controller.HasPermition(Convert.ToInt32(FunctionalityEnum.MemorySection)))
            {
                return "~/Controls/Memory.ascx";
            }

            if (Renlaza.GALVARA.Web.Console.App_Code.Controller.HasPermition(Convert.ToInt32(FunctionalityEnum.ProcessorSection)))
            {
                return "~/Controls/Processor.ascx";
            }

            if (Renlaza.GALVARA.Web.Console.App_Code.Controller.HasPermition(Convert.ToInt32(FunctionalityEnum.DiskSection)))
            {
                return "~/Controls/PhysicalDisks.ascx";
            }

            if (Renlaza.GALVARA.Web.Console.App_Code.Controller.HasPermition(Convert.ToInt32(FunctionalityEnum.SharedResourcesSection)))
            {
                return "~/Controls/SharedResource.ascx";
            }

            if (Renlaza.GALVARA.Web.Console.App_Code.Controller.HasPermition(Convert.ToInt32(FunctionalityEnum.SectionMaps)))
            {
                return "~/Controls/UnitMapping.ascx";
            }

            if (Renlaza.GALVARA.Web.Console.App_Code.Controller.HasPermition(Convert.ToInt32(FunctionalityEnum.SectionStartup)))
            {
                return "~/Controls/RunCommands.ascx";
            }

            if (Renlaza.GALVARA.Web.Console.App_Code.Controller.HasPermition(Convert.ToInt32(FunctionalityEnum.PrintersSection)))
            {
                return "~/Controls/NetworkPrinters.ascx";
            }

            if (Renlaza.GALVARA.Web.Console.App_Code.Controller.HasPermition(Convert.ToInt32(FunctionalityEnum.SoftwareSerialSection)))
            {
                return "~/Controls/RegisteredSoftware.ascx";
            }

            if (Renlaza.GALVARA.Web.Console.App_Code.Controller.HasPermition(Convert.ToInt32(FunctionalityEnum.FilesSection)))
            {
                return "~/Controls/Files.ascx";
            }

            if (Renlaza.GALVARA.Web.Console.App_Code.Controller.HasPermition(Convert.ToInt32(FunctionalityEnum.SetupInformationSection)))
            {
                return "~/Controls/SetupInformation.ascx";
            }

            if (Renlaza.GALVARA.Web.Console.App_Code.Controller.HasPermition(Convert.ToInt32(FunctionalityEnum.VideoSection)))
            {
                return "~/Controls/Video.ascx";
            }

            if (Renlaza.GALVARA.Web.Console.App_Code.Controller.HasPermition(Convert.ToInt32(FunctionalityEnum.ServicesSection)))
            {
                return "~/Controls/Services.ascx";
            }

            if (Renlaza.GALVARA.Web.Console.App_Code.Controller.HasPermition(Convert.ToInt32(FunctionalityEnum.SectionMonitor)))
            {
                return "~/Controls/Monitor.ascx";
            }

            if (Renlaza.GALVARA.Web.Console.App_Code.Controller.HasPermition(Convert.ToInt32(FunctionalityEnum.NetworkSection)))
            {
                return "~/Controls/Network.ascx";
            }

            if (Renlaza.GALVARA.Web.Console.App_Code.Controller.HasPermition(Convert.ToInt32(FunctionalityEnum.SectionKeyboard)))
            {
                return "~/Controls/Keyboard.ascx";
            }

            // Hardware and Software come after the single-item sections, so they are the default
            // only when none of the sections above is permitted.
            if (Renlaza.GALVARA.Web.Console.App_Code.Controller.HasPermition(Convert.ToInt32(FunctionalityEnum.SectionHardware)))
            {
                return "~/Controls/Hardware.ascx";
            }

            if (Renlaza.GALVARA.Web.Console.App_Code.Controller.HasPermition(Convert.ToInt32(FunctionalityEnum.SectionSoftware)))
            {
                return "~/Controls/Software.ascx";
            }

            if (Renlaza.GALVARA.Web.Console.App_Code.Controller.HasPermition(Convert.ToInt32(FunctionalityEnum.SectionAlarm)))
            {
                return "~/Controls/ChangeList.ascx";
            }

            if (Renlaza.GALVARA.Web.Console.App_Code.Controller.HasPermition(Convert.ToInt32(FunctionalityEnum.AdditionalInformation)))
            {
                return "~/Controls/DataAdditional.ascx";
            }

            // LocalUsers is checked last. The station search, Users and ChangePassword views are
            // never chosen as the default.
            if (Renlaza.GALVARA.Web.Console.App_Code.Controller.HasPermition(Convert.ToInt32(FunctionalityEnum.SectionLocalUser)))
            {
                return "~/Controls/LocalUsers.ascx";
            }

            // With no permitted section this returns an empty path. ShowSpecificControl stores it,
            // turns it into "1", and shows nothing.
            return string.Empty;
        }

        /// <summary>
        /// Handles process menu choices and the AJAX request. Most options choose a pop-up window
        /// number and a page path with a query string. The final block then opens that window with
        /// a startup script, after checking that stations are selected. Options that act on one
        /// item of the current section need that item to be selected there first.
        /// </summary>
        private void ProcessMenuOptions(int valueofmenu)
        {
            // Query values are collected in this helper and added to each page name through its
            // ToString output.
            App_Code.QueryString qs = new App_Code.QueryString();
            string SeccionId;
            string parameter = "";
            // Gives the current section ID, used by the grouping check, and fills parameter with
            // the item selected in that section. parameter stays empty when the section has no
            // such method.
            SeccionId = loadStationsInSession(ref parameter);
            // Takes the first station of the comma-separated list in session, or 0 when there is
            // none. For example, "15,22,40" gives 15. The value is parsed before the switch, so it
            // is computed even for options that do not use it, and each list entry must be an
            // integer.
            int pcid = int.Parse(SelectOneStation(true));
            string pagePath = string.Empty;
            int windowNumber = 0;
            bool visibleWindow = false;
            // Options in the same window group share a window number: 1 for remote administration,
            // 2 for station viewers, 4 for remote control, and 6 for grouping.
            switch (valueofmenu)
            {
                case (int)MenuApp.DELETE:
                case (int)MenuApp.UPDATEINVENTORY:
                case (int)MenuApp.GETFIRSTINVENTORY:
                case (int)MenuApp.SEDNMESSEGEUSER:
                case (int)MenuApp.WAKEUP:
                case (int)MenuApp.REMOTE:
                case (int)MenuApp.MANAGER:
                case (int)MenuApp.SHUTDOWN:
                case (int)MenuApp.RESTART:
                case (int)MenuApp.POWEROFF:
                case (int)MenuApp.LOGOFF:
                case (int)MenuApp.UPDATEGROUP:
                case (int)MenuApp.CONFIGAGENT:
                    visibleWindow = true;
                    windowNumber = 1;
                    // Administrative actions pass only their own menu code as "type".
                    // RemoteAdministration.aspx then works out the action from that value.
                    qs.Add("type", valueofmenu.ToString());
                    pagePath = "RemoteAdministration.aspx" + qs.ToString();
                    break;

                case (int)MenuApp.INSTALLFILE:
                case (int)MenuApp.UNINSTALLFILE:
                case (int)MenuApp.STARTSERVICE:
                case (int)MenuApp.STOPSERVICE:
                case (int)MenuApp.DELETEPRINT:
                case (int)MenuApp.UNSHARESHARED:
                case (int)MenuApp.DELETESOFTWARE:
                    // These actions apply to one item, such as a file, service, printer, share or
                    // software entry. They go ahead only when the current section returned a
                    // selected item.
                    if (parameter != "")
                    {
                        visibleWindow = true;
                        windowNumber = 1;
                        qs.Add("type", valueofmenu.ToString());
                        qs.Add("parameter", parameter);
                        pagePath = "RemoteAdministration.aspx" + qs.ToString();
                    }
                    else
                    {
                        visibleWindow = false;
                        // Without a selection no window opens. Instead a global message asks for
                        // the kind of item this action needs.
                        switch (valueofmenu)
                        {
                            case (int)MenuApp.INSTALLFILE:
                            case (int)MenuApp.UNINSTALLFILE:
                                App_Code.MessageBox.ShowGlobal("SelectFile");
                                break;
                            case (int)MenuApp.STARTSERVICE:
                            case (int)MenuApp.STOPSERVICE:
                                App_Code.MessageBox.ShowGlobal("SelectService");
                                break;
                            case (int)MenuApp.DELETEPRINT:
                                App_Code.MessageBox.ShowGlobal("SelectPrinter");
                                break;
                            case (int)MenuApp.UNSHARESHARED:
                                App_Code.MessageBox.ShowGlobal("SelectSharedResource");
                                break;
                            case (int)MenuApp.DELETESOFTWARE:
                                App_Code.MessageBox.ShowGlobal("SelectSoftware");
                                break;
                            default:
                                break;
                        }
                    }
                    break;
                    
                // Each viewer page receives the first selected station as "pcid".
                case (int)MenuApp.VIEWPROCESS:
                    visibleWindow = true;
                    windowNumber = 2;
                    qs.Add("pcid", pcid.ToString());
                    pagePath = "Process.aspx" + qs.ToString();
                    break;

                case (int)MenuApp.VIEWCONNECTIONS:
                    visibleWindow = true;
                    windowNumber = 2;
                    qs.Add("pcid", pcid.ToString());
                    pagePath = "Conections.aspx" + qs.ToString();
                    break;

                case (int)MenuApp.VIEWSERVICES:
                    visibleWindow = true;
                    windowNumber = 2;
                    qs.Add("pcid", pcid.ToString());
                    pagePath = "Services.aspx" + qs.ToString();
                    break;

                case (int)MenuApp.VIEWSESSIONS:
                    visibleWindow = true;
                    windowNumber = 2;
                    qs.Add("pcid", pcid.ToString());
                    pagePath = "Sessions.aspx" + qs.ToString();
                    break;

                // Mouse control and remote control open the same page in window 4 and differ only
                // by "type": 1 for mouse, 2 for remote control.
                case (int)MenuApp.CONTROLMOUSE:
                    visibleWindow = true;
                    windowNumber = 4;
                    qs.Add("type", "1");
                    qs.Add("pcid", pcid.ToString());
                    pagePath = "ControlRemote.aspx" + qs.ToString();
                    break;

                case (int)MenuApp.REMOTECONTROL:
                    visibleWindow = true;
                    windowNumber = 4;
                    qs.Add("type", "2");
                    qs.Add("pcid", pcid.ToString());
                    pagePath = "ControlRemote.aspx" + qs.ToString();
                    break;

                case (int)MenuApp.VIEWPROFILE:
                    visibleWindow = true;
                    windowNumber = 2;
                    qs.Add("pcid", pcid.ToString());
                    pagePath = "StationProfile.aspx" + qs.ToString();
                    break;

                case (int)MenuApp.REMOTEFILES:
                    visibleWindow = true;
                    windowNumber = 2;
                    qs.Add("pcid", pcid.ToString());
                    pagePath = "RemoteFiles.aspx" + qs.ToString();
                    break;

                case (int)MenuApp.REMOTEREGISTRY:
                    visibleWindow = true;
                    windowNumber = 2;
                    qs.Add("pcid", pcid.ToString());
                    pagePath = "RemoteRegistry.aspx" + qs.ToString();
                    break;

                // Menu value 28 logs the action and redirects to SurveyWizard.aspx. The redirect
                // ends the response, so the window block below never runs for it.
                case 28:
                    logApp(Convert.ToInt32(HistoryTypeEnum.OpenMobileSurvey));
                    Response.Redirect("SurveyWizard.aspx");
                    break;

                // Grouping passes no query string and no station ID. Its page gets its data by
                // other means.
                case (int)MenuApp.ASSOCIATEGROUPING:
                    visibleWindow = true;
                    windowNumber = 6;
                    pagePath = "AssociateGrouping.aspx";
                    break;
                
                default:                    
                    break;
            }

            // Runs only when one of the cases above chose a window. Redirects and
            // missing-selection messages skip it.
            if (visibleWindow == true)
            {
                // Grouping is allowed only from the system view or the station search view. From
                // any other section a message is shown and no window opens.
                if (valueofmenu == (int)MenuApp.ASSOCIATEGROUPING && !(SeccionId == "Sistema1") && !(SeccionId == "SearchStations1"))
                {
                    App_Code.MessageBox.Show((string)HttpContext.GetGlobalResourceObject("Resource", "PageToSelectStation"));
                    return;
                }

                // A window opens only when a station list is stored in session. Remote control is
                // the one exception and opens even with no stations selected.
                if (Session["StationByRemoteAdmin"] != null || valueofmenu == (int)MenuApp.REMOTECONTROL)// este el valor de la opcion remotect
                {
                    StringBuilder scriptString = new StringBuilder();
                    // The emitted script calls showwindow with the window number and path, for
                    // example showwindow(2,'Process.aspx' followed by the query string).
                    scriptString.Append("<script Type=\"text/javascript\">showwindow(" + windowNumber + ",'" + pagePath + "')</script>");
                    // Startup scripts are keyed by type and key. A second registration with the
                    // key "showwindow" on the same request would be ignored, so each request opens
                    // at most one window this way.
                    ClientScript.RegisterStartupScript(typeof(string), "showwindow", scriptString.ToString());
                }
                else
                {
                    // No station is selected, so the user is asked to select one instead of
                    // opening a window.
                    App_Code.MessageBox.Show((string)HttpContext.GetGlobalResourceObject("Resource", "SelectStation"));
                }
            }
        }
        #endregion [PrivateMethods]

        #endregion [Events]

        #region [Onetimemethod]

        protected override void RaisePostBackEvent(IPostBackEventHandler sourceControl, string eventArgument)//evento post back
        {
            // Passes every postback event to the base page unchanged, so control events are raised
            // as usual.
            base.RaisePostBackEvent(sourceControl, eventArgument);
        }

        protected void RadMenuExport_ItemClick(object sender, RadMenuEventArgs e)
        {
            // The menu item's Value must be a numeric string that matches one of the MenuApp
            // export codes, or int.Parse throws.
            ExportDocument(int.Parse(e.Item.Value));
        }

        protected void RadMenuProcess_ItemClick(object sender, RadMenuEventArgs e)
        {
            // Process menu item values are parsed the same way and must match the MenuApp option
            // numbers that ProcessMenuOptions checks.
            ProcessMenuOptions(int.Parse(e.Item.Value));
        }

        protected void ajxManager_AjaxRequest(object sender, AjaxRequestEventArgs e)
        {
            // Only the argument "GetFirstInventory" is handled. It takes the same path as the
            // matching menu option, and any other argument is ignored.
            switch (e.Argument)
            {
                case "GetFirstInventory":
                    ProcessMenuOptions((int)MenuApp.GETFIRSTINVENTORY);
                    break;
            }
        }

        /// <summary>
        /// Reads the selected stations from session "StationByRemoteAdmin". With true it returns
        /// only the first ID; with false it returns the whole comma-separated string. It returns
        /// "0" when nothing is stored. In this class it is called only with true.
        /// </summary>
        private string SelectOneStation(bool OneStation)
        {
            string station = "0";
            if (Session["StationByRemoteAdmin"] != null)
            {
                if (OneStation)
                {
                    // For example, "15,22" gives "15" here and "15,22" in the else branch. Entries
                    // are not trimmed.
                    string[] stations = Session["StationByRemoteAdmin"].ToString().Split(',');
                    station = stations[0];
                }
                else
                {
                    station = Session["StationByRemoteAdmin"].ToString();
                }
            }
            return station;
        }

        #region [Busqueda General]

        /// <summary>
        /// Runs when the search box raises SearchCommand. For the current section it saves which
        /// columns the user has checked, storing 1 or 0 per field for e.UserId, and then filters
        /// that section's data with the search text. Fields named "1" and "2" are saved under the
        /// System report in every section, and the other fields under the section's own report.
        /// </summary>
        protected void OnSearch(object sender, Controls.SearchControl.SearchEventArgs e)
        {
            string sesion = "";
            string id = "";
            sesion = (string)Session["SeccionId"];
            // Uses the same path-to-ID rule, so the section searched is the one named in session
            // on this request.
            id = sesion.Replace("~/Controls/", "").Replace(".ascx", "") + "1";
            SearchControl sw = new SearchControl();
            int valor;

            if (id == "Sistema1")
            {
                // A null field list means there are no column choices to save. For most sections
                // the filter call is inside this check as well.
                if (e.Fields != null)
                {
                    foreach (Controls.SearchControl.Field fld in e.Fields)
                    {
                        if (fld.IsChecked == true)
                        {
                            valor = 1;
                        }
                        else
                        {
                            valor = 0;
                        }

                        // Field names are numeric strings, converted to the column number passed
                        // to UpdateConf. In the system view every field, "1" and "2" included, is
                        // saved under the System report.
                        Sistema1.UpdateConf(e.UserId, System.Convert.ToInt32(fld.Name), valor, (int)ReportName.System);
                    }
                }

                // For the system view the filter runs even when no fields were sent.
                Sistema1.Filter(e.Text, (int)ReportName.System, false);
            }

            else if (id == "OS1")
            {
                if (e.Fields != null)
                {
                    foreach (Controls.SearchControl.Field fld in e.Fields)
                    {
                        if (fld.IsChecked == true)
                        {
                            valor = 1;
                        }
                        else
                        {
                            valor = 0;
                        }

                        // The first two columns are shared with the System report, so they are
                        // saved there rather than under the OS report.
                        if (fld.Name == "1" || fld.Name == "2")
                        {
                            OS1.UpdateConf(e.UserId, System.Convert.ToInt32(fld.Name), valor, (int)ReportName.System);
                        }
                        else
                        {
                            OS1.UpdateConf(e.UserId, System.Convert.ToInt32(fld.Name), valor, (int)ReportName.OS);
                        }
                    }
                    // Unlike the system view, OS filters only when a field list came with the
                    // search.
                    OS1.Filter(e.Text, (int)ReportName.OS, false);
                }

            }
            else if (id == "BIOS1")
            {
                if (e.Fields != null)
                {
                    foreach (Controls.SearchControl.Field fld in e.Fields)
                    {
                        if (fld.IsChecked == true)
                        {
                            valor = 1;
                        }
                        else
                        {
                            valor = 0;
                        }

                        if (fld.Name == "1" || fld.Name == "2")
                        {
                            BIOS1.UpdateConf(e.UserId, System.Convert.ToInt32(fld.Name), valor, (int)ReportName.System);
                        }
                        else
                        {
                            BIOS1.UpdateConf(e.UserId, System.Convert.ToInt32(fld.Name), valor, (int)ReportName.Bios);
                        }
                    }
                    BIOS1.Filter(e.Text, (int)ReportName.Bios, false);
                }

            }

            else if (id == "Memory1")
            {
                if (e.Fields != null)
                {
                    foreach (Controls.SearchControl.Field fld in e.Fields)
                    {
                        if (fld.IsChecked == true)
                        {
                            valor = 1;
                        }
                        else
                        {
                            valor = 0;
                        }

                        if (fld.Name == "1" || fld.Name == "2")
                        {
                            Memory1.UpdateConf(e.UserId, System.Convert.ToInt32(fld.Name), valor, (int)ReportName.System);
                        }
                        else
                        {
                            Memory1.UpdateConf(e.UserId, System.Convert.ToInt32(fld.Name), valor, (int)ReportName.Memory);
                        }
                    }
                    Memory1.Filter(e.Text, (int)ReportName.Memory, false);
                }
            }

            else if (id == "Processor1")
            {
                if (e.Fields != null)
                {
                    foreach (Controls.SearchControl.Field fld in e.Fields)
                    {
                        if (fld.IsChecked == true)
                        {
                            valor = 1;
                        }
                        else
                        {
                            valor = 0;
                        }

                        if (fld.Name == "1" || fld.Name == "2")
                        {
                            Processor1.UpdateConf(e.UserId, System.Convert.ToInt32(fld.Name), valor, (int)ReportName.System);
                        }
                        else
                        {
                            Processor1.UpdateConf(e.UserId, System.Convert.ToInt32(fld.Name), valor, (int)ReportName.Processor);
                        }
                    }
                    Processor1.Filter(e.Text, (int)ReportName.Processor, false);
                }
            }

            else if (id == "Video1")
            {
                if (e.Fields != null)
                {
                    foreach (Controls.SearchControl.Field fld in e.Fields)
                    {
                        if (fld.IsChecked == true)
                        {
                            valor = 1;
                        }
                        else
                        {
                            valor = 0;
                        }

                        if (fld.Name == "1" || fld.Name == "2")
                        {
                            Video1.UpdateConf(e.UserId, System.Convert.ToInt32(fld.Name), valor, (int)ReportName.System);
                        }
                        else
                        {
                            Video1.UpdateConf(e.UserId, System.Convert.ToInt32(fld.Name), valor, (int)ReportName.Video);
                        }
                    }
                    Video1.Filter(e.Text, (int)ReportName.Video, false);
                }
            }
            else if (id == "PhysicalDisks1")
            {
                if (e.Fields != null)
                {
                    foreach (Controls.SearchControl.Field fld in e.Fields)
                    {
                        if (fld.IsChecked == true)
                        {
                            valor = 1;
                        }
                        else
                        {
                            valor = 0;
                        }

                        if (fld.Name == "1" || fld.Name == "2")
                        {
                            PhysicalDisks1.UpdateConf(e.UserId, System.Convert.ToInt32(fld.Name), valor, (int)ReportName.System);
                        }
                        else
                        {
                            PhysicalDisks1.UpdateConf(e.UserId, System.Convert.ToInt32(fld.Name), valor, (int)ReportName.PhysicalDisks);
                        }
                    }
                    PhysicalDisks1.Filter(e.Text, (int)ReportName.PhysicalDisks, false);
                }
            }
            else if (id == "Monitor1")
            {
                if (e.Fields != null)
                {
                    foreach (Controls.SearchControl.Field fld in e.Fields)
                    {
                        if (fld.IsChecked == true)
                        {
                            valor = 1;
                        }
                        else
                        {
                            valor = 0;
                        }

                        if (fld.Name == "1" || fld.Name == "2")
                        {
                            Monitor1.UpdateConf(e.UserId, System.Convert.ToInt32(fld.Name), valor, (int)ReportName.System);
                        }
                        else
                        {
                            Monitor1.UpdateConf(e.UserId, System.Convert.ToInt32(fld.Name), valor, (int)ReportName.Monitor);
                        }
                    }
                    Monitor1.Filter(e.Text, (int)ReportName.Monitor, false);
                }
            }
            else if (id == "Network1")
            {
                if (e.Fields != null)
                {
                    foreach (Controls.SearchControl.Field fld in e.Fields)
                    {
                        if (fld.IsChecked == true)
                        {
                            valor = 1;
                        }
                        else
                        {
                            valor = 0;
                        }

                        if (fld.Name == "1" || fld.Name == "2")
                        {
                            Network1.UpdateConf(e.UserId, System.Convert.ToInt32(fld.Name), valor, (int)ReportName.System);
                        }
                        else
                        {
                            Network1.UpdateConf(e.UserId, System.Convert.ToInt32(fld.Name), valor, (int)ReportName.Network);
                        }
                    }
                    Network1.Filter(e.Text, (int)ReportName.Network, false);
                }
            }
            else if (id == "Hardware1")
            {
                if (e.Fields != null)
                {
                    foreach (Controls.SearchControl.Field fld in e.Fields)
                    {
                        if (fld.IsChecked == true)
                        {
                            valor = 1;
                        }
                        else
                        {
                            valor = 0;
                        }

                        if (fld.Name == "1" || fld.Name == "2")
                        {
                            // Hardware uses its own UpdateConfHardware and FilterHardware methods,
                            // but still splits fields between the System and Hardware reports.
                            Hardware1.UpdateConfHardware(e.UserId, System.Convert.ToInt32(fld.Name), valor, (int)ReportName.System);
                        }
                        else
                        {
                            Hardware1.UpdateConfHardware(e.UserId, System.Convert.ToInt32(fld.Name), valor, (int)ReportName.Hardware);
                        }
                    }
                    Hardware1.FilterHardware(e.Text, (int)ReportName.Hardware, false);
                }
            }
            else if (id == "NetworkPrinters1")
            {
                if (e.Fields != null)
                {
                    foreach (Controls.SearchControl.Field fld in e.Fields)
                    {
                        if (fld.IsChecked == true)
                        {
                            valor = 1;
                        }
                        else
                        {
                            valor = 0;
                        }

                        if (fld.Name == "1" || fld.Name == "2")
                        {
                            NetworkPrinters1.UpdateConf(e.UserId, System.Convert.ToInt32(fld.Name), valor, (int)ReportName.System);
                        }
                        else
                        {
                            NetworkPrinters1.UpdateConf(e.UserId, System.Convert.ToInt32(fld.Name), valor, (int)ReportName.NetworkPrinters);
                        }
                    }
                    NetworkPrinters1.Filter(e.Text, (int)ReportName.NetworkPrinters, false);
                }
            }
            else if (id == "Keyboard1")
            {
                if (e.Fields != null)
                {
                    foreach (Controls.SearchControl.Field fld in e.Fields)
                    {
                        if (fld.IsChecked == true)
                        {
                            valor = 1;
                        }
                        else
                        {
                            valor = 0;
                        }

                        if (fld.Name == "1" || fld.Name == "2")
                        {
                            Keyboard1.UpdateConf(e.UserId, System.Convert.ToInt32(fld.Name), valor, (int)ReportName.System);
                        }
                        else
                        {
                            Keyboard1.UpdateConf(e.UserId, System.Convert.ToInt32(fld.Name), valor, (int)ReportName.Keyboard);
                        }
                    }
                    Keyboard1.Filter(e.Text, (int)ReportName.Keyboard, false);
                }
            }
            else if (id == "SetupInformation1")
            {
                if (e.Fields != null)
                {
                    foreach (Controls.SearchControl.Field fld in e.Fields)
                    {
                        if (fld.IsChecked == true)
                        {
                            valor = 1;
                        }
                        else
                        {
                            valor = 0;
                        }

                        if (fld.Name == "1" || fld.Name == "2")
                        {
                            SetupInformation1.UpdateConf(e.UserId, System.Convert.ToInt32(fld.Name), valor, (int)ReportName.System);
                        }
                        else
                        {
                            SetupInformation1.UpdateConf(e.UserId, System.Convert.ToInt32(fld.Name), valor, (int)ReportName.SetupInformation);
                        }
                    }
                    SetupInformation1.Filter(e.Text, (int)ReportName.SetupInformation, false);
                }
            }
            else if (id == "Services1")
            {
                if (e.Fields != null)
                {
                    foreach (Controls.SearchControl.Field fld in e.Fields)
                    {
                        if (fld.IsChecked == true)
                        {
                            valor = 1;
                        }
                        else
                        {
                            valor = 0;
                        }

                        if (fld.Name == "1" || fld.Name == "2")
                        {
                            Services1.UpdateConf(e.UserId, System.Convert.ToInt32(fld.Name), valor, (int)ReportName.System);
                        }
                        else
                        {
                            Services1.UpdateConf(e.UserId, System.Convert.ToInt32(fld.Name), valor, (int)ReportName.Services);
                        }
                    }

                    Services1.Filter(e.Text, (int)ReportName.Services, false);
                }
            }
            else if (id == "Software1")
            {
                if (e.Fields != null)
                {
                    foreach (Controls.SearchControl.Field fld in e.Fields)
                    {
                        if (fld.IsChecked == true)
                        {
                            valor = 1;
                        }
                        else
                        {
                            valor = 0;
                        }

                        if (fld.Name == "1" || fld.Name == "2")
                        {
                            // Software also has its own save and filter methods, with the same
                            // split between System and Software.
                            Software1.UpdateConfSoftware(e.UserId, System.Convert.ToInt32(fld.Name), valor, (int)ReportName.System);
                        }
                        else
                        {
                            Software1.UpdateConfSoftware(e.UserId, System.Convert.ToInt32(fld.Name), valor, (int)ReportName.Software);
                        }
                    }
                    Software1.FilterSoftware(e.Text, (int)ReportName.Software, false);
                }
            }
            else if (id == "UnitMapping1")
            {
                if (e.Fields != null)
                {
                    foreach (Controls.SearchControl.Field fld in e.Fields)
                    {
                        if (fld.IsChecked == true)
                        {
                            valor = 1;
                        }
                        else
                        {
                            valor = 0;
                        }

                        if (fld.Name == "1" || fld.Name == "2")
                        {
                            UnitMapping1.UpdateConf(e.UserId, System.Convert.ToInt32(fld.Name), valor, (int)ReportName.System);
                        }
                        else
                        {
                            UnitMapping1.UpdateConf(e.UserId, System.Convert.ToInt32(fld.Name), valor, (int)ReportName.UnitMapping);
                        }
                    }
                    UnitMapping1.Filter(e.Text, (int)ReportName.UnitMapping, false);
                }
            }
            else if (id == "SharedResource1")
            {
                if (e.Fields != null)
                {
                    foreach (Controls.SearchControl.Field fld in e.Fields)
                    {
                        if (fld.IsChecked == true)
                        {
                            valor = 1;
                        }
                        else
                        {
                            valor = 0;
                        }

                        if (fld.Name == "1" || fld.Name == "2")
                        {
                            SharedResource1.UpdateConf(e.UserId, System.Convert.ToInt32(fld.Name), valor, (int)ReportName.System);
                        }
                        else
                        {
                            SharedResource1.UpdateConf(e.UserId, System.Convert.ToInt32(fld.Name), valor, (int)ReportName.SharedResource);
                        }
                    }
                    SharedResource1.Filter(e.Text, (int)ReportName.SharedResource, false);
                }
            }
            else if (id == "RunCommands1")
            {
                if (e.Fields != null)
                {
                    foreach (Controls.SearchControl.Field fld in e.Fields)
                    {
                        if (fld.IsChecked == true)
                        {
                            valor = 1;
                        }
                        else
                        {
                            valor = 0;
                        }

                        if (fld.Name == "1" || fld.Name == "2")
                        {
                            RunCommands1.UpdateConf(e.UserId, System.Convert.ToInt32(fld.Name), valor, (int)ReportName.System);
                        }
                        else
                        {
                            RunCommands1.UpdateConf(e.UserId, System.Convert.ToInt32(fld.Name), valor, (int)ReportName.RunCommands);
                        }
                    }
                    RunCommands1.Filter(e.Text, (int)ReportName.RunCommands, false);
                }
            }
            else if (id == "ChangeList1")
            {
                if (e.Fields != null)
                {
                    foreach (Controls.SearchControl.Field fld in e.Fields)
                    {
                        if (fld.IsChecked == true)
                        {
                            valor = 1;
                        }
                        else
                        {
                            valor = 0;
                        }

                        if (fld.Name == "1" || fld.Name == "2")
                        {
                            ChangeList1.UpdateConf(e.UserId, System.Convert.ToInt32(fld.Name), valor, (int)ReportName.System);
                        }
                        else
                        {
                            ChangeList1.UpdateConf(e.UserId, System.Convert.ToInt32(fld.Name), valor, (int)ReportName.ChangeList);
                        }
                    }
                }

                // ChangeList, like the system view, filters even when no field list was sent.
                ChangeList1.Filter(e.Text, (int)ReportName.ChangeList, false);
            }

            else if (id == "DataAdditional1")
            {
                if (e.Fields != null)
                {
                    foreach (Controls.SearchControl.Field fld in e.Fields)
                    {
                        if (fld.IsChecked == true)
                        {
                            valor = 1;
                        }
                        else
                        {
                            valor = 0;
                        }

                        if (fld.Name == "1" || fld.Name == "2")
                        {
                            DataAdditional1.UpdateConf(e.UserId, System.Convert.ToInt32(fld.Name), valor, (int)ReportName.System);
                        }
                        else
                        {
                            DataAdditional1.UpdateConf(e.UserId, System.Convert.ToInt32(fld.Name), valor, (int)ReportName.DataAdditional);
                        }
                    }

                    DataAdditional1.Filter(e.Text, (int)ReportName.DataAdditional, false);
                }
            }

            else if (id == "RegisteredSoftware1")
            {
                if (e.Fields != null)
                {
                    // This names the same SearchControl.Field type as the other loops, written
                    // with its full namespace.
                    foreach (Renlaza.GALVARA.Web.Console.Controls.SearchControl.Field fld in e.Fields)
                    {
                        if (fld.IsChecked == true)
                        {
                            valor = 1;
                        }
                        else
                        {
                            valor = 0;
                        }

                        if (fld.Name == "1" || fld.Name == "2")
                        {
                            RegisteredSoftware1.UpdateConf(e.UserId, System.Convert.ToInt32(fld.Name), valor, (int)ReportName.System);
                        }
                        else
                        {
                            RegisteredSoftware1.UpdateConf(e.UserId, System.Convert.ToInt32(fld.Name), valor, (int)ReportName.RegisteredSoftware);
                        }
                    }

                    RegisteredSoftware1.Filter(e.Text, (int)ReportName.RegisteredSoftware, false);
                }
            }
            else if (id == "Files1")
            {
                if (e.Fields != null)
                {
                    foreach (Controls.SearchControl.Field fld in e.Fields)
                    {
                        if (fld.IsChecked == true)
                        {
                            valor = 1;
                        }
                        else
                        {
                            valor = 0;
                        }
                        if (fld.Name == "1" || fld.Name == "2")
                        {
                            Files1.UpdateConfFiles(e.UserId, System.Convert.ToInt32(fld.Name), valor , (int)ReportName.System);
                        }
                        else
                        {
                            // Files saves its other columns under the category stored in session
                            // "idCategory" instead of a fixed report. That session value must hold
                            // a boxed int, or the cast throws.
                            Files1.UpdateConfFiles(e.UserId, System.Convert.ToInt32(fld.Name), valor, (int)Session["idCategory"]);
                        }
                    }
                    // The Files filter takes no report number; only the search text and the flag
                    // are passed.
                    Files1.FilterFiles(e.Text, false);
                }
            }

            else if (id == "LocalUsers1")
            {
                if (e.Fields != null)
                {


                    foreach (Controls.SearchControl.Field fld in e.Fields)
                    {
                        if (fld.IsChecked == true)
                        {
                            valor = 1;
                        }
                        else
                        {
                            valor = 0;
                        }
                        if (fld.Name == "1" || fld.Name == "2")
                        {
                            LocalUsers1.UpdateConf(e.UserId, System.Convert.ToInt32(fld.Name), valor, (int)ReportName.System);
                        }
                        else
                        {
                            LocalUsers1.UpdateConf(e.UserId, System.Convert.ToInt32(fld.Name), valor, (int)ReportName.LocalUsers);
                        }
                    }

                    // LocalUsers follows the common pattern, and is the last section handled. Any
                    // other ID, such as Users1 or ChangePassword1, leaves the search with no
                    // effect.
                    LocalUsers1.Filter(e.Text, (int)ReportName.LocalUsers, false);
                }
            }
        }

        #endregion [Busqueda General]
    }
}
#endregion [Methodonetime]
