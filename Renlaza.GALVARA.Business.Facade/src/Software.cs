/*
 * Exposes read queries over inventoried software, operating systems, services, categorized files,
 * drive mappings, shared resources and run commands, plus a few software writes, by forwarding
 * each call to one ISoftware implementation. A constructor gets that implementation from an object
 * factory, either the default one or one chosen by name, and stores it in the private module
 * field, which every method then reads. No method adds logic of its own: arguments go to the
 * module in the order received and its return value comes back untouched. Behavior on empty
 * results, unknown ids or failures is therefore whatever the module implementation does. Most
 * queries come in up to three forms: the whole inventory, one station by id, or one group together
 * with a user id.
 */
namespace Renlaza.GALVARA.Business.Facade
{
    #region Using

    using System.Collections.Generic;
    using Renlaza.GALVARA.Business.Facade.Factories;
    using Renlaza.GALVARA.Common.Interfaces;
    using Common.Entities;

    #endregion

    ///<summary>
    /// Class Software
    /// </summary>
    public class Software
    {
        #region Attributes

        /// <summary>
        /// Module Software
        /// </summary>
        private ISoftware module;
        #endregion

        #region Public Methods

        ///<summary>
        /// Default Constructor
        /// </summary>   
        public Software()
        {
            // Builds the module from the default factory. The field is assigned only in the
            // constructors, so an instance stays bound to one implementation for its lifetime and
            // every later call goes through it. If the factory call throws, no Software object is
            // created.
            module = ObjectFactory.CreateFactory().CreateSoftware();
        }

        ///<summary>
        /// Constructor taking the object factory name to be used
        /// </summary>
        /// <param name="name">Name that identifies the object factory.</param>
        /// <remarks>The object factory configuration for the given name (ServerLocation) must exist in
        /// <para> the <i>ObjectFactories</i> configuration, which is located in the <i>GALVARA.Business.Facade.xml</i> file.</para>
        /// </remarks>
        public Software(string name)
        {
            // Same wiring as the default constructor, but the factory is selected by name. Two
            // Software instances built with different names may therefore answer the same query
            // from different implementations.
            module = ObjectFactory.CreateFactory(name).CreateSoftware();
        }

        ///<summary>
        /// <see cref="ISoftware.ListOS"/>
        /// </summary>
        public List<InfoOS> ListOS()
        {
            // Returns the module's list as the same reference, with no copying, sorting or
            // filtering in this class. A caller that modifies the returned list modifies the
            // module's object.
            return module.ListOS();
        }

        ///<summary>
        /// ListOSbyStation
        /// </summary>
        public List<InfoOS> ListOSbyStation(int stationId)
        {
            // stationId is passed through without validation. A zero, negative or unknown id
            // reaches the module as is, and the outcome depends on it.
            return module.ListOSbyStation(stationId);
        }

        ///<summary>
        /// ListOSbyGroup
        /// </summary>
        public List<InfoOS> ListOSbyGroup(int groupId, int userId)
        {
            // Takes groupId first and userId second and forwards them in that order. Both are int,
            // so a caller that swaps them still compiles and silently queries with the wrong
            // values.
            return module.ListOSbyGroup(groupId, userId);
        }

        ///<summary>
        /// <see cref="ISoftware.ListServices"/>
        /// </summary>
        public List<InfoServices> ListServices()
        {
            // The services queries mirror the operating system trio: all stations, one station, or
            // one group with a user id. Each is a single forwarding call.
            return module.ListServices();
        }

        ///<summary>
        /// ListServicesbyStation
        /// </summary>
        public List<InfoServices> ListServicesbyStation(int stationId)
        {
            // Like the other station-scoped forms, the id reaches the module unchecked.
            return module.ListServicesbyStation(stationId);
        }

        ///<summary>
        /// ListServicesbyGroup
        /// </summary>
        public List<InfoServices> ListServicesbyGroup(int groupId, int userId)
        {
            // groupId and userId keep their order on the way to the module, as in every
            // group-scoped method here.
            return module.ListServicesbyGroup(groupId, userId);
        }

        ///<summary>
        /// <see cref="ISoftware.ListSoftwareList"/>
        /// </summary>
        public List<InfoSoftwareList> ListSoftwareList()
        {
            // The software list follows the same three-way scoping. The byStation and byGroup
            // variants return the same InfoSoftwareList element type as the unscoped one, so
            // callers can merge or swap their results without conversion.
            return module.ListSoftwareList();
        }

        ///<summary>
        /// ListSoftwareListbyStation
        /// </summary>
        public List<InfoSoftwareList> ListSoftwareListbyStation(int stationId)
        {
            return module.ListSoftwareListbyStation(stationId);
        }

        ///<summary>
        /// ListSoftwareListbyGroup
        /// </summary>
        public List<InfoSoftwareList> ListSoftwareListbyGroup(int groupId, int userId)
        {
            return module.ListSoftwareListbyGroup(groupId, userId);
        }

        ///<summary>
        /// <see cref="ISoftware.ListSoftwareDetached"/>
        /// </summary>
        public List<InfoSoftwareList> ListSoftwareDetached()
        {
            // Only an unscoped form of this query is offered. It shares the InfoSoftwareList
            // element type with the other software lists.
            return module.ListSoftwareDetached();
        }

        ///<summary>
        /// <see cref="ISoftware.ListSoftwaresummary1"/>
        /// </summary>
        public List<InfoSoftwareSummary1> ListSoftwaresummary1()
        {
            // Summary1 and Summary2 each come in an unscoped and a group-scoped form, with
            // distinct element types InfoSoftwareSummary1 and InfoSoftwareSummary2. Their results
            // are therefore not interchangeable, and the compiler rejects mixing them.
            return module.ListSoftwaresummary1();
        }

        ///<summary>
        /// ListSoftwaresummary1byGroup
        /// </summary>
        public List<InfoSoftwareSummary1> ListSoftwaresummary1byGroup(int groupId, int userId)
        {
            // The two int arguments go to the module unchanged and in this order. Swapping them
            // would not be caught at compile time.
            return module.ListSoftwaresummary1byGroup(groupId, userId);
        }

        ///<summary>
        /// <see cref="ISoftware.ListSoftwaresummary2"/>
        /// </summary>
        public List<InfoSoftwareSummary2> ListSoftwaresummary2()
        {
            // Second summary shape; it reaches a different module member than Summary1 and returns
            // its own element type.
            return module.ListSoftwaresummary2();
        }

        ///<summary>
        /// ListSoftwaresummary2byGroup
        /// </summary>
        public List<InfoSoftwareSummary2> ListSoftwaresummary2byGroup(int groupId, int userId)
        {
            return module.ListSoftwaresummary2byGroup(groupId, userId);
        }

        ///<summary>
        /// <see cref="ISoftware.ListSoftwareName"/>
        /// </summary>
        public List<InfoSoftwareList> ListSoftwareName()
        {
            // Unscoped name list, with a group-scoped counterpart below and no station form. It
            // returns the shared InfoSoftwareList type.
            return module.ListSoftwareName();
        }

        ///<summary>
        /// ListSoftwareNamebyGroup
        /// </summary>
        public List<InfoSoftwareList> ListSoftwareNamebyGroup(int groupId, int userId)
        {
            return module.ListSoftwareNamebyGroup(groupId, userId);
        }

        ///<summary>
        /// ListSoftwareListCustomize
        /// </summary>
        public List<InfoSoftwareList> ListSoftwareListCustomize(string filterStations, string filterSoftware)
        {
            // Both filters are strings forwarded verbatim, with no trimming, escaping or null
            // check here, so their format and any handling of empty or null values are set
            // entirely by the module. Swapping the two arguments compiles but applies each filter
            // to the wrong side.
            return module.ListSoftwareListCustomize(filterStations, filterSoftware);
        }

        ///<summary>
        /// ListSoftwareListPrograms
        /// </summary>
        public List<InfoSoftwareList> ListSoftwareListPrograms()
        {
            // Programs and updates each get the same three scoped forms as the main software list,
            // all returning InfoSoftwareList.
            return module.ListSoftwareListPrograms();
        }

        ///<summary>
        /// ListSoftwareListProgramsbyStation
        /// </summary>
        public List<InfoSoftwareList> ListSoftwareListProgramsbyStation(int stationId)
        {
            // Same station-scoped pattern; the id is not checked before forwarding.
            return module.ListSoftwareListProgramsbyStation(stationId);
        }

        ///<summary>
        /// ListSoftwareListProgramsbyGroup
        /// </summary>
        public List<InfoSoftwareList> ListSoftwareListProgramsbyGroup(int groupId, int userId)
        {
            return module.ListSoftwareListProgramsbyGroup(groupId, userId);
        }

        ///<summary>
        /// ListSoftwareListUpdates
        /// </summary>
        public List<InfoSoftwareList> ListSoftwareListUpdates()
        {
            // Update listing in unscoped form. The element type is the same as for programs, so
            // only the called module member tells the two apart.
            return module.ListSoftwareListUpdates();
        }

        ///<summary>
        /// ListSoftwareListUpdatesbyStation
        /// </summary>
        public List<InfoSoftwareList> ListSoftwareListUpdatesbyStation(int stationId)
        {
            return module.ListSoftwareListUpdatesbyStation(stationId);
        }

        ///<summary>
        /// ListSoftwareListUpdatesbyGroup
        /// </summary>
        public List<InfoSoftwareList> ListSoftwareListUpdatesbyGroup(int groupId, int userId)
        {
            // Group-scoped update listing; arguments keep their order.
            return module.ListSoftwareListUpdatesbyGroup(groupId, userId);
        }

        ///<summary>
        /// <see cref="ISoftware.ListRegisteredSoftware"/>
        /// </summary>
        public List<InfoRegisteredSoftware> ListRegisteredSoftware()
        {
            // Registered software uses its own element type, InfoRegisteredSoftware, in the usual
            // unscoped, station and group forms.
            return module.ListRegisteredSoftware();
        }

        ///<summary>
        /// ListRegisteredSoftwarebyStation
        /// </summary>
        public List<InfoRegisteredSoftware> ListRegisteredSoftwarebyStation(int stationId)
        {
            return module.ListRegisteredSoftwarebyStation(stationId);
        }

        ///<summary>
        /// ListRegisteredSoftwarebyGroup
        /// </summary>
        public List<InfoRegisteredSoftware> ListRegisteredSoftwarebyGroup(int groupId, int userId)
        {
            return module.ListRegisteredSoftwarebyGroup(groupId, userId);
        }

        ///<summary>
        /// <see cref="ISoftware.ListMusicFiles"/>
        /// </summary>
        public List<InfoFiles> ListMusicFiles()
        {
            // The file categories (music, multimedia, graphic, document, system, other and source)
            // share one layout. Each has a detail list of InfoFiles in unscoped, group and station
            // forms, plus Summary1 and Summary2 lists of InfoSummaryFiles in unscoped and group
            // forms only. That makes seven forwarding methods per category.
            return module.ListMusicFiles();
        }

        ///<summary>
        /// ListMusicFilesbyGroup
        /// </summary>
        public List<InfoFiles> ListMusicFilesbyGroup(int groupId, int userId)
        {
            // In the file categories the group form is declared before the station form. The order
            // is only textual and has no effect on behavior.
            return module.ListMusicFilesbyGroup(groupId, userId);
        }

        ///<summary>
        /// ListMusicFilesbyStation
        /// </summary>
        public List<InfoFiles> ListMusicFilesbyStation(int stationId)
        {
            return module.ListMusicFilesbyStation(stationId);
        }

        ///<summary>
        /// <see cref="ISoftware.ListSummary1MusicFiles"/>
        /// </summary>
        public List<InfoSummaryFiles> ListSummary1MusicFiles()
        {
            // Summary1 and Summary2 of a category both return InfoSummaryFiles, so the compiler
            // cannot catch a call to the wrong one. They differ only in which module member they
            // reach.
            return module.ListSummary1MusicFiles();
        }

        ///<summary>
        /// ListSummary1MusicFilesbyGroup
        /// </summary>
        public List<InfoSummaryFiles> ListSummary1MusicFilesbyGroup(int groupId, int userId)
        {
            return module.ListSummary1MusicFilesbyGroup(groupId, userId);
        }

        ///<summary>
        /// <see cref="ISoftware.ListSummary2MusicFiles"/>
        /// </summary>
        public List<InfoSummaryFiles> ListSummary2MusicFiles()
        {
            return module.ListSummary2MusicFiles();
        }

        ///<summary>
        /// ListSummary2MusicFilesbyGroup
        /// </summary>
        public List<InfoSummaryFiles> ListSummary2MusicFilesbyGroup(int groupId, int userId)
        {
            return module.ListSummary2MusicFilesbyGroup(groupId, userId);
        }

        ///<summary>
        /// <see cref="ISoftware.ListMultiMediaFiles"/>
        /// </summary>
        public List<InfoFiles> ListMultiMediaFiles()
        {
            // Multimedia files follow the same seven-method layout as music files. Each method
            // forwards to the module member of the same name.
            return module.ListMultiMediaFiles();
        }

        ///<summary>
        /// ListMultiMediaFilesbyGroup
        /// </summary>
        public List<InfoFiles> ListMultiMediaFilesbyGroup(int groupId, int userId)
        {
            return module.ListMultiMediaFilesbyGroup(groupId, userId);
        }

        ///<summary>
        /// ListMultiMediaFilesbyStation
        /// </summary>
        public List<InfoFiles> ListMultiMediaFilesbyStation(int stationId)
        {
            return module.ListMultiMediaFilesbyStation(stationId);
        }

        ///<summary>
        /// <see cref="ISoftware.ListSummary1MultiMediaFiles"/>
        /// </summary>
        public List<InfoSummaryFiles> ListSummary1MultiMediaFiles()
        {
            return module.ListSummary1MultiMediaFiles();
        }

        ///<summary>
        /// ListSummary1MultiMediaFilesbyGroup
        /// </summary>
        public List<InfoSummaryFiles> ListSummary1MultiMediaFilesbyGroup(int groupId, int userId)
        {
            return module.ListSummary1MultiMediaFilesbyGroup(groupId, userId);
        }

        ///<summary>
        /// <see cref="ISoftware.ListSummary2MultiMediaFiles"/>
        /// </summary>
        public List<InfoSummaryFiles> ListSummary2MultiMediaFiles()
        {
            return module.ListSummary2MultiMediaFiles();
        }

        ///<summary>
        /// ListSummary2MultiMediaFilesbyGroup
        /// </summary>
        public List<InfoSummaryFiles> ListSummary2MultiMediaFilesbyGroup(int groupId, int userId)
        {
            return module.ListSummary2MultiMediaFilesbyGroup(groupId, userId);
        }

        ///<summary>
        /// <see cref="ISoftware.ListGraphicFiles"/>
        /// </summary>
        public List<InfoFiles> ListGraphicFiles()
        {
            // Graphic files: same layout, with InfoFiles for the detail list and InfoSummaryFiles
            // for both summaries.
            return module.ListGraphicFiles();
        }

        ///<summary>
        /// ListGraphicFilesbyGroup
        /// </summary>
        public List<InfoFiles> ListGraphicFilesbyGroup(int groupId, int userId)
        {
            return module.ListGraphicFilesbyGroup(groupId, userId);
        }

        ///<summary>
        /// ListGraphicFilesbyStation
        /// </summary>
        public List<InfoFiles> ListGraphicFilesbyStation(int stationId)
        {
            return module.ListGraphicFilesbyStation(stationId);
        }

        ///<summary>
        /// <see cref="ISoftware.ListSummary1GraphicFiles"/>
        /// </summary>
        public List<InfoSummaryFiles> ListSummary1GraphicFiles()
        {
            return module.ListSummary1GraphicFiles();
        }

        ///<summary>
        /// ListSummary1GraphicFilesbyGroup
        /// </summary>
        public List<InfoSummaryFiles> ListSummary1GraphicFilesbyGroup(int groupId, int userId)
        {
            return module.ListSummary1GraphicFilesbyGroup(groupId, userId);
        }

        ///<summary>
        /// <see cref="ISoftware.ListSummary2GraphicFiles"/>
        /// </summary>
        public List<InfoSummaryFiles> ListSummary2GraphicFiles()
        {
            return module.ListSummary2GraphicFiles();
        }

        ///<summary>
        /// ListSummary2GraphicFilesbyGroup
        /// </summary>
        public List<InfoSummaryFiles> ListSummary2GraphicFilesbyGroup(int groupId, int userId)
        {
            return module.ListSummary2GraphicFilesbyGroup(groupId, userId);
        }

        ///<summary>
        /// <see cref="ISoftware.ListDocumentFiles"/>
        /// </summary>
        public List<InfoFiles> ListDocumentFiles()
        {
            // Document files: same layout. Station-level queries exist only for the detail list,
            // not for the summaries.
            return module.ListDocumentFiles();
        }

        ///<summary>
        /// ListDocumentFilesbyGroup
        /// </summary>
        public List<InfoFiles> ListDocumentFilesbyGroup(int groupId, int userId)
        {
            return module.ListDocumentFilesbyGroup(groupId, userId);
        }

        ///<summary>
        /// ListDocumentFilesbyStation
        /// </summary>
        public List<InfoFiles> ListDocumentFilesbyStation(int stationId)
        {
            return module.ListDocumentFilesbyStation(stationId);
        }

        ///<summary>
        /// <see cref="ISoftware.ListSummary1DocumentFiles"/>
        /// </summary>
        public List<InfoSummaryFiles> ListSummary1DocumentFiles()
        {
            return module.ListSummary1DocumentFiles();
        }

        ///<summary>
        /// ListSummary1DocumentFilesbyGroup
        /// </summary>
        public List<InfoSummaryFiles> ListSummary1DocumentFilesbyGroup(int groupId, int userId)
        {
            return module.ListSummary1DocumentFilesbyGroup(groupId, userId);
        }

        ///<summary>
        /// <see cref="ISoftware.ListSummary2DocumentFiles"/>
        /// </summary>
        public List<InfoSummaryFiles> ListSummary2DocumentFiles()
        {
            return module.ListSummary2DocumentFiles();
        }

        ///<summary>
        /// ListSummary2DocumentFilesbyGroup
        /// </summary>
        public List<InfoSummaryFiles> ListSummary2DocumentFilesbyGroup(int groupId, int userId)
        {
            return module.ListSummary2DocumentFilesbyGroup(groupId, userId);
        }

        ///<summary>
        /// <see cref="ISoftware.ListSystemFiles"/>
        /// </summary>
        public List<InfoFiles> ListSystemFiles()
        {
            // System files: same seven forwarding methods.
            return module.ListSystemFiles();
        }

        ///<summary>
        /// ListSystemFilesbyGroup
        /// </summary>
        public List<InfoFiles> ListSystemFilesbyGroup(int groupId, int userId)
        {
            return module.ListSystemFilesbyGroup(groupId, userId);
        }

        ///<summary>
        /// ListSystemFilesbyStation
        /// </summary>
        public List<InfoFiles> ListSystemFilesbyStation(int stationId)
        {
            return module.ListSystemFilesbyStation(stationId);
        }

        ///<summary>
        /// <see cref="ISoftware.ListSummary1SystemFiles"/>
        /// </summary>
        public List<InfoSummaryFiles> ListSummary1SystemFiles()
        {
            return module.ListSummary1SystemFiles();
        }

        ///<summary>
        /// ListSummary1SystemFilesbyGroup
        /// </summary>
        public List<InfoSummaryFiles> ListSummary1SystemFilesbyGroup(int groupId, int userId)
        {
            return module.ListSummary1SystemFilesbyGroup(groupId, userId);
        }

        ///<summary>
        /// <see cref="ISoftware.ListSummary2SystemFiles"/>
        /// </summary>
        public List<InfoSummaryFiles> ListSummary2SystemFiles()
        {
            return module.ListSummary2SystemFiles();
        }

        ///<summary>
        /// ListSummary2SystemFilesbyGroup
        /// </summary>
        public List<InfoSummaryFiles> ListSummary2SystemFilesbyGroup(int groupId, int userId)
        {
            return module.ListSummary2SystemFilesbyGroup(groupId, userId);
        }

        ///<summary>
        /// <see cref="ISoftware.ListOtherFiles"/>
        /// </summary>
        public List<InfoFiles> ListOtherFiles()
        {
            // Other files: same layout, each call mapping one to one onto the module.
            return module.ListOtherFiles();
        }

        ///<summary>
        /// ListOtherFilesbyGroup
        /// </summary>
        public List<InfoFiles> ListOtherFilesbyGroup(int groupId, int userId)
        {
            return module.ListOtherFilesbyGroup(groupId, userId);
        }

        ///<summary>
        /// ListOtherFilesbyStation
        /// </summary>
        public List<InfoFiles> ListOtherFilesbyStation(int stationId)
        {
            return module.ListOtherFilesbyStation(stationId);
        }

        ///<summary>
        /// <see cref="ISoftware.ListSummary1OtherFiles"/>
        /// </summary>
        public List<InfoSummaryFiles> ListSummary1OtherFiles()
        {
            return module.ListSummary1OtherFiles();
        }

        ///<summary>
        /// ListSummary1OtherFilesbyGroup
        /// </summary>
        public List<InfoSummaryFiles> ListSummary1OtherFilesbyGroup(int groupId, int userId)
        {
            return module.ListSummary1OtherFilesbyGroup(groupId, userId);
        }

        ///<summary>
        /// <see cref="ISoftware.ListSummary2OtherFiles"/>
        /// </summary>
        public List<InfoSummaryFiles> ListSummary2OtherFiles()
        {
            return module.ListSummary2OtherFiles();
        }

        ///<summary>
        /// ListSummary2OtherFilesbyGroup
        /// </summary>
        public List<InfoSummaryFiles> ListSummary2OtherFilesbyGroup(int groupId, int userId)
        {
            return module.ListSummary2OtherFilesbyGroup(groupId, userId);
        }

        ///<summary>
        /// <see cref="ISoftware.ListSourceFiles"/>
        /// </summary>
        public List<InfoFiles> ListSourceFiles()
        {
            // Source files close the category set with the same seven methods.
            return module.ListSourceFiles();
        }

        ///<summary>
        /// ListSourceFilesbyGroup
        /// </summary>
        public List<InfoFiles> ListSourceFilesbyGroup(int groupId, int userId)
        {
            return module.ListSourceFilesbyGroup(groupId, userId);
        }

        ///<summary>
        /// ListSourceFilesbyStation
        /// </summary>
        public List<InfoFiles> ListSourceFilesbyStation(int stationId)
        {
            return module.ListSourceFilesbyStation(stationId);
        }

        ///<summary>
        /// <see cref="ISoftware.ListSummary1SourceFiles"/>
        /// </summary>
        public List<InfoSummaryFiles> ListSummary1SourceFiles()
        {
            return module.ListSummary1SourceFiles();
        }

        ///<summary>
        /// ListSummary1SourceFilesbyGroup
        /// </summary>
        public List<InfoSummaryFiles> ListSummary1SourceFilesbyGroup(int groupId, int userId)
        {
            return module.ListSummary1SourceFilesbyGroup(groupId, userId);
        }

        ///<summary>
        /// <see cref="ISoftware.ListSummary2SourceFiles"/>
        /// </summary>
        public List<InfoSummaryFiles> ListSummary2SourceFiles()
        {
            return module.ListSummary2SourceFiles();
        }

        ///<summary>
        /// ListSummary2SourceFilesbyGroup
        /// </summary>
        public List<InfoSummaryFiles> ListSummary2SourceFilesbyGroup(int groupId, int userId)
        {
            return module.ListSummary2SourceFilesbyGroup(groupId, userId);
        }

        /// <summary>
        /// <see cref="ISoftware.ListUnitMapping"/>
        /// </summary>
        public List<InfoUnitMapping> ListUnitMapping()
        {
            // Drive mappings return InfoUnitMapping in the usual unscoped, station and group
            // forms.
            return module.ListUnitMapping();
        }

        ///<summary>
        /// ListUnitMappingbyStation
        /// </summary>
        public List<InfoUnitMapping> ListUnitMappingbyStation(int stationId)
        {
            return module.ListUnitMappingbyStation(stationId);
        }

        ///<summary>
        /// ListUnitMappingbyGroup
        /// </summary>
        public List<InfoUnitMapping> ListUnitMappingbyGroup(int groupId, int userId)
        {
            return module.ListUnitMappingbyGroup(groupId, userId);
        }

        ///<summary>
        /// <see cref="ISoftware.ListSharedResource"/>
        /// </summary>
        public List<InfoSharedResource> ListSharedResource()
        {
            // Shared resources return InfoSharedResource. The permissions of a single share are
            // fetched separately through ListPermitBySharedResource.
            return module.ListSharedResource();
        }

        ///<summary>
        /// ListSharedResourcebyStation
        /// </summary>
        public List<InfoSharedResource> ListSharedResourcebyStation(int stationId)
        {
            return module.ListSharedResourcebyStation(stationId);
        }

        ///<summary>
        /// ListSharedResourcebyGroup
        /// </summary>
        public List<InfoSharedResource> ListSharedResourcebyGroup(int groupId, int userId)
        {
            return module.ListSharedResourcebyGroup(groupId, userId);
        }

        ///<summary>
        /// <see cref="ISoftware.ListPermitBySharedResource"/>
        /// </summary>
        public List<InfoPermitSharedResource> ListPermitBySharedResource(int stationId, string resourceName)
        {
            // A share is identified by a station id plus its name, both passed unchanged. The name
            // is not trimmed or case-normalized here, so any matching rules belong to the module.
            return module.ListPermitBySharedResource(stationId, resourceName);
        }

        ///<summary>
        /// <see cref="ISoftware.ListRunCommands"/>
        /// </summary>
        public List<InfoRunCommands> ListRunCommands()
        {
            // Run command queries follow the three scoped forms, with InfoRunCommands elements.
            return module.ListRunCommands();
        }

        ///<summary>
        /// ListRunCommandsbyStation
        /// </summary>
        public List<InfoRunCommands> ListRunCommandsbyStation(int stationId)
        {
            return module.ListRunCommandsbyStation(stationId);
        }

        ///<summary>
        /// ListRunCommandsbyGroup
        /// </summary>
        public List<InfoRunCommands> ListRunCommandsbyGroup(int groupId, int userId)
        {
            return module.ListRunCommandsbyGroup(groupId, userId);
        }

        /// <summary>
        /// <see cref="ISoftware.DeleteSoftware"/>
        /// </summary>
        public bool DeleteSoftware(int softwareId)
        {
            // One of the few writes in this class. The bool comes from the module as is, and
            // nothing here retries or rolls back on false or on an exception.
            return module.DeleteSoftware(softwareId);
        }

        /// <summary>
        /// <see cref="ISoftware.UpdateCustomSoftware"/>
        /// </summary>
        public bool UpdateCustomSoftware(int softwareId, int pcId, string uninstallString)
        {
            // softwareId and pcId are both int and are forwarded in this order, together with the
            // uninstall string. Swapping the two ids compiles but targets other values. The string
            // is passed unchanged, including when it is null or empty.
            return module.UpdateCustomSoftware(softwareId, pcId, uninstallString);
        }

        /// <summary>
        /// <see cref="ISoftware.ListSoftware"/>
        /// </summary>
        public List<InfoSoftwareList> ListSoftware()
        {
            // Another unscoped InfoSoftwareList query. It differs from ListSoftwareList only in
            // the module member it calls.
            return module.ListSoftware();
        }

        /// <summary>
        /// <see cref="ISoftware.ListSoftwareListbyGroupUpdate"/>
        /// </summary>
        public List<InfoSoftwareList> ListSoftwareListbyGroupUpdate(int groupId, int userId)
        {
            // Group-scoped variant that keeps the same groupId, userId order as the rest of the
            // class.
            return module.ListSoftwareListbyGroupUpdate(groupId, userId);
        }

        ///<summary>
        /// <see cref="ISoftware.ListSoftwareUpdate"/>
        /// </summary>
        public List<InfoSoftwareList> ListSoftwareUpdate()
        {
            // Unscoped counterpart of the group-scoped update query above, returning the same
            // element type.
            return module.ListSoftwareUpdate();
        }

        /// <summary>
        /// <see cref="ISoftware.ListSoftwareListbyGroupUser"/>
        /// </summary>
        public List<InfoSoftwareList> ListSoftwareListbyGroupUser(int groupId, int userId)
        {
            // Last group-scoped software query; like the others, it adds nothing between the
            // caller and the module.
            return module.ListSoftwareListbyGroupUser(groupId, userId);
        }
        #endregion
    }
}
