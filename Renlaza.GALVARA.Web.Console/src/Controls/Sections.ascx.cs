/*
 * Builds the list of inventory sections the current user may open and reacts when one is picked.
 * On the first request Page_Load filters the static List table by permission, turns each kept row
 * into a control path and a localized caption, and binds them to the repeater. When an item raises
 * a command, rptSections_ItemCommand stores its argument in Session["SeccionId"] and raises
 * ChangeEvent so the hosting page can react.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Renlaza.GALVARA.Common.Objects;
using Renlaza.GALVARA.Web.Console.App_Code;

namespace Renlaza.GALVARA.Web.Console.Controls
{
    /// <summary>
    /// Signature that ChangeEvent handlers must match; it carries no data, so handlers read the
    /// chosen section from the session.
    /// </summary>
    public delegate void SectionsHandler(object sender, EventArgs e);

    /// <summary>
    /// List of the inventory sections the user may see; a click shows the section (Session["SeccionId"]).
    /// </summary>
    public class Sections : UserControl
    {
        #region Variables

        /// <summary>
        /// The sections: control, resource key of the name and the permission that shows it.
        /// </summary>
        private static readonly object[][] List =
        {
            new object[] { "Sistema", "System", FunctionalityEnum.SystemSection },
            new object[] { "OS", "OperatingSystems", FunctionalityEnum.OsSection },
            new object[] { "BIOS", "BIOS", FunctionalityEnum.BiosSection },
            new object[] { "Memory", "Memory", FunctionalityEnum.MemorySection },
            new object[] { "Processor", "Processor", FunctionalityEnum.ProcessorSection },
            new object[] { "PhysicalDisks", "Disks", FunctionalityEnum.DiskSection },
            new object[] { "SharedResource", "Sharedresources", FunctionalityEnum.SharedResourcesSection },
            new object[] { "UnitMapping", "Mappeddrives", FunctionalityEnum.SectionMaps },
            new object[] { "RunCommands", "Startupcommands", FunctionalityEnum.SectionStartup },
            new object[] { "NetworkPrinters", "Printers", FunctionalityEnum.PrintersSection },
            new object[] { "RegisteredSoftware", "Softwareserial", FunctionalityEnum.SoftwareSerialSection },
            new object[] { "Files", "Files", FunctionalityEnum.FilesSection },
            new object[] { "SetupInformation", "Setupinfo", FunctionalityEnum.SetupInformationSection },
            new object[] { "Video", "Video", FunctionalityEnum.VideoSection },
            new object[] { "Services", "Services", FunctionalityEnum.ServicesSection },
            new object[] { "Monitor", "Monitors", FunctionalityEnum.SectionMonitor },
            new object[] { "Network", "IP", FunctionalityEnum.NetworkSection },
            new object[] { "Keyboard", "Keyboards", FunctionalityEnum.SectionKeyboard },
            new object[] { "Hardware", "Hardware", FunctionalityEnum.SectionHardware },
            new object[] { "Software", "Software", FunctionalityEnum.SectionSoftware },
            new object[] { "ChangeList", "Alarms", FunctionalityEnum.SectionAlarm },
            new object[] { "DataAdditional", "Additionaldata", FunctionalityEnum.AdditionalInformation },
            new object[] { "LocalUsers", "LocalUsersAndGroups", FunctionalityEnum.SectionLocalUsers },
            new object[] { "WorkStationProfile", "StationProfile", FunctionalityEnum.SystemSection }
        };

        /// <summary>
        /// Bound on the first load only; its items must raise a command whose argument is a string,
        /// because the handler casts it.
        /// </summary>
        protected Repeater rptSections;

        /// <summary>
        /// Raised after the session value is set, so a handler already sees the new section.
        /// </summary>
        public event SectionsHandler ChangeEvent;

        #endregion

        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Keeps rows whose permission, converted from the enum to its integer value, the
                // Controller grants; the last row reuses SystemSection, so it appears whenever the
                // first does. Each kept row becomes a path and a caption, e.g. the row "OS" yields
                // "~/Controls/OS.ascx" with the text under the key OperatingSystems.
                rptSections.DataSource = List.Where(s => Controller.HasPermition(Convert.ToInt32(s[2]))).Select(s => new
                {
                    Path = "~/Controls/" + s[0] + ".ascx",
                    Text = (string)GetGlobalResourceObject("Resource", (string)s[1])
                });
                rptSections.DataBind();
            }
        }

        protected void rptSections_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            // The cast throws if the command argument is not a string.
            Session["SeccionId"] = (string)e.CommandArgument;
            // Checked so that a click with no subscriber does not throw.
            if (ChangeEvent != null)
            {
                ChangeEvent(this, EventArgs.Empty);
            }
        }

        #endregion
    }
}
