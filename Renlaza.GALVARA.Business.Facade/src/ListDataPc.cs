using System.Collections.Generic;
using Renlaza.GALVARA.Common.Entities;

namespace Renlaza.GALVARA.Business.Facade
{
    /// <summary>
    /// Pages of the inventory sections for the console's grids, and each user's column configuration.
    /// Every lister returns rows firstRow (1-based) to lastRow (exclusive) of the rows that meet the SQL
    /// condition (pcid = 5, Levelfilter = 3, 1 = 1 …) and hold the search text in a text column, ordered
    /// by orderField when the section has that column (else by pcid); totalRows is the count of them all.
    /// </summary>
    public class ListDataPc
    {
        private Renlaza.GALVARA.Data.Access.ListDataPc module = new Renlaza.GALVARA.Data.Access.ListDataPc();

        #region Sections
        public List<InfoProcessor> ListProcessor(int firstRow, int lastRow, string condition, string search, string orderField, int tableId, ref int totalRows, int userId)
        {
            return module.List<InfoProcessor>("processor", firstRow, lastRow, condition, search, orderField, out totalRows);
        }

        public List<InfoRegisteredSoftware> ListRegisteredSoftware(int firstRow, int lastRow, string condition, string search, string orderField, int tableId, ref int totalRows, int userId)
        {
            return module.List<InfoRegisteredSoftware>("registeredsoftware", firstRow, lastRow, condition, search, orderField, out totalRows);
        }

        public List<InfoRunCommands> ListRunCommands(int firstRow, int lastRow, string condition, string search, string orderField, int tableId, ref int totalRows, int userId)
        {
            return module.List<InfoRunCommands>("runcommands", firstRow, lastRow, condition, search, orderField, out totalRows);
        }

        public List<InfoSharedResource> ListSharedResource(int firstRow, int lastRow, string condition, string search, string orderField, int tableId, ref int totalRows, int userId)
        {
            return module.List<InfoSharedResource>("sharedresource", firstRow, lastRow, condition, search, orderField, out totalRows);
        }

        public List<InfoStation> ListStations(int firstRow, int lastRow, string condition, string search, string orderField, int tableId, ref int totalRows, int userId)
        {
            return module.List<InfoStation>("stations", firstRow, lastRow, condition, search, orderField, out totalRows);
        }

        public List<InfoSoftwareList> ListSoftwareUnassociated(int firstRow, int lastRow, string condition, string search, string orderField, int tableId, ref int totalRows, int userId)
        {
            return module.List<InfoSoftwareList>("softwaredetached", firstRow, lastRow, condition, search, orderField, out totalRows);
        }

        public List<InfoSoftwareSummary1> ListSoftwareSummaryByStation(int firstRow, int lastRow, string condition, string search, string orderField, int tableId, ref int totalRows, int userId)
        {
            return module.List<InfoSoftwareSummary1>("softwarebystation", firstRow, lastRow, condition, search, orderField, out totalRows);
        }

        public List<InfoSoftwareSummary2> ListSoftwareSummary(int firstRow, int lastRow, string condition, string search, string orderField, int tableId, ref int totalRows, int userId)
        {
            return module.List<InfoSoftwareSummary2>("softwarebyname", firstRow, lastRow, condition, search, orderField, out totalRows);
        }

        public List<InfoServices> ListServices(int firstRow, int lastRow, string condition, string search, string orderField, int tableId, out int totalRows, int userId)
        {
            return module.List<InfoServices>("services", firstRow, lastRow, condition, search, orderField, out totalRows);
        }

        public List<InfoSetupInformation> ListSetupInformation(int firstRow, int lastRow, string condition, string search, string orderField, int tableId, out int totalRows, int userId)
        {
            return module.List<InfoSetupInformation>("setupinformation", firstRow, lastRow, condition, search, orderField, out totalRows);
        }

        public List<InfoUnitMapping> ListUnitMapping(int firstRow, int lastRow, string condition, string search, string orderField, int tableId, out int totalRows, int userId)
        {
            return module.List<InfoUnitMapping>("unitmapping", firstRow, lastRow, condition, search, orderField, out totalRows);
        }

        public List<InfoVideo> ListVideo(int firstRow, int lastRow, string condition, string search, string orderField, int tableId, out int totalRows, int userId)
        {
            return module.List<InfoVideo>("video", firstRow, lastRow, condition, search, orderField, out totalRows);
        }

        public List<InfoOS> ListOS(int firstRow, int lastRow, string condition, string search, string orderField, int tableId, out int totalRows, int userId)
        {
            return module.List<InfoOS>("so", firstRow, lastRow, condition, search, orderField, out totalRows);
        }

        public List<InfoBios> ListBios(int firstRow, int lastRow, string condition, string search, string orderField, int tableId, out int totalRows, int userId)
        {
            return module.List<InfoBios>("bios", firstRow, lastRow, condition, search, orderField, out totalRows);
        }

        public List<InfoMemory> ListMemory(int firstRow, int lastRow, string condition, string search, string orderField, int tableId, out int totalRows, int userId)
        {
            return module.List<InfoMemory>("memory", firstRow, lastRow, condition, search, orderField, out totalRows);
        }

        public List<InfoPhysicalDisks> ListPhysicalDisks(int firstRow, int lastRow, string condition, string search, string orderField, int tableId, out int totalRows, int userId)
        {
            return module.List<InfoPhysicalDisks>("physicaldisks", firstRow, lastRow, condition, search, orderField, out totalRows);
        }

        public List<InfoNetworkPrinters> ListNetworkPrinters(int firstRow, int lastRow, string condition, string search, string orderField, int tableId, out int totalRows, int userId)
        {
            return module.List<InfoNetworkPrinters>("networkprinters", firstRow, lastRow, condition, search, orderField, out totalRows);
        }

        public List<InfoNetwork> ListNetwork(int firstRow, int lastRow, string condition, string search, string orderField, int tableId, out int totalRows, int userId)
        {
            return module.List<InfoNetwork>("network", firstRow, lastRow, condition, search, orderField, out totalRows);
        }

        public List<InfoMonitor> ListMonitor(int firstRow, int lastRow, string condition, string search, string orderField, int tableId, out int totalRows, int userId)
        {
            return module.List<InfoMonitor>("monitor", firstRow, lastRow, condition, search, orderField, out totalRows);
        }

        public List<InfoKeyboard> ListKeyboard(int firstRow, int lastRow, string condition, string search, string orderField, int tableId, out int totalRows, int userId)
        {
            return module.List<InfoKeyboard>("keyboard", firstRow, lastRow, condition, search, orderField, out totalRows);
        }

        public List<InfoHardwareList> ListHardware(int firstRow, int lastRow, string condition, string search, string orderField, int tableId, out int totalRows, int userId)
        {
            return module.List<InfoHardwareList>("hardwarelist", firstRow, lastRow, condition, search, orderField, out totalRows);
        }

        public List<InfoSoftwareList> ListSoftware(int firstRow, int lastRow, string condition, string search, string orderField, int tableId, out int totalRows, int userId)
        {
            return module.List<InfoSoftwareList>("softwarelist", firstRow, lastRow, condition, search, orderField, out totalRows);
        }

        public List<InfoAlarms> ListAlarms(int firstRow, int lastRow, string condition, string search, string orderField, int tableId, out int totalRows, int userId)
        {
            return module.List<InfoAlarms>("alarms", firstRow, lastRow, condition, search, orderField, out totalRows);
        }

        public List<InfoAdditionalData> ListAdditionalData(int firstRow, int lastRow, string condition, string search, string orderField, int tableId, out int totalRows, int userId)
        {
            return module.List<InfoAdditionalData>("additionaldata", firstRow, lastRow, condition, search, orderField, out totalRows);
        }

        public List<InfoLocalUsersAndGroups> ListLocalUsers(int firstRow, int lastRow, string condition, string search, string orderField, int tableId, out int totalRows, int userId)
        {
            return module.List<InfoLocalUsersAndGroups>("localusersandgroups", firstRow, lastRow, condition, search, orderField, out totalRows);
        }

        /// <summary>
        /// The files of a category (Music, MultiMedia, Graphic, Document, System, Other, Source; null: all).
        /// </summary>
        public List<InfoFiles> ListFiles(int firstRow, int lastRow, string condition, string search, string orderField, int tableId, out int totalRows, int userId, string category)
        {
            return module.ListFiles(firstRow, lastRow, condition, search, orderField, out totalRows, category);
        }
        #endregion

        #region Column configuration
        /// <summary>
        /// Saves whether a user shows a field (column) of a section table (value 1 shown, 0 hidden).
        /// </summary>
        public void UpdateConfigFrontEnd(int userId, int tableId, int fieldId, int valueType, int value)
        {
            module.UpdateConfigFrontEnd(userId, tableId, fieldId, valueType, value);
        }

        /// <summary>
        /// A user's saved values of the fields of a section table, by field id.
        /// </summary>
        public Dictionary<int, int> ListConfigFrontEnd(int userId, int tableId)
        {
            return module.ListConfigFrontEnd(userId, tableId);
        }
        #endregion
    }
}
