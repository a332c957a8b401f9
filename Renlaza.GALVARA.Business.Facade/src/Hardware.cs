/*
 * Forwards hardware inventory queries and a single delete to an IHardware implementation,
 * returning each result exactly as that implementation produced it. A constructor picks the
 * factory once, either ObjectFactory.CreateFactory() or CreateFactory(name), and stores the
 * IHardware it builds in module, which every later call on the instance uses. Most component kinds
 * come in three calls: an unfiltered list, a list for one station id, and a list for a group id
 * paired with a user id. Nothing here validates, caches, converts or catches, so null results,
 * empty lists and exceptions from the module reach the caller unchanged.
 */
using System.Collections.Generic;
using Renlaza.GALVARA.Common.Entities;
using Renlaza.GALVARA.Common.Interfaces;
using Renlaza.GALVARA.Business.Facade.Factories;

namespace Renlaza.GALVARA.Business.Facade
{
    /// <summary>
    /// Clase de capa de proxy para los méotodos de Hardware.
    /// </summary>
    public class Hardware
    {
        #region Variables

        /// <summary>
        /// Interfaz
        /// </summary>
        private IHardware module;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor de la clase que traer la fabrica por defecto.
        /// </summary>
        public Hardware()
        {
            // The default factory is asked for its IHardware only here. module is assigned in the
            // constructors and nowhere else, so all methods of one instance share the same object.
            // If the factory call throws, the constructor fails and no instance exists.
            this.module = ObjectFactory.CreateFactory().CreateHardware();
        }

        /// <summary>
        /// Constructor que traer la fabrica pasada como parametro.
        /// </summary>
        /// <param name="name">Nombre de la base de datos</param>
        public Hardware(string name)
        {
            // Identical to the parameterless constructor except that name is handed to
            // ObjectFactory.CreateFactory. The facade neither checks nor trims the string, so only
            // the factory deals with, or rejects, a null or unknown name.
            this.module = ObjectFactory.CreateFactory(name).CreateHardware();
        }

        #endregion

        #region BIOS

        /// <summary>
        /// Metodo de capa de proxy para lista de bios
        /// </summary>
        /// <returns>Lista de Bios</returns>
        public List<InfoBios> ListBios()
        {
            // Unfiltered BIOS listing with no arguments. The list the module returns is handed
            // back directly, with no copy, sort or filter added at this layer.
            return module.ListBios();
        }

        /// <summary>
        /// Metodo de capa de proxy para obtener la lista de bios por estación de trabajo
        /// </summary>
        /// <param name="stationId">Id estación de trabajo</param>
        /// <returns>Lista de bios</returns>
        public List<InfoBios> ListBiosbyStation(int stationId)
        {
            // stationId is forwarded untouched, with no range check here, so zero or negative ids
            // reach the module as given.
            return module.ListBiosbyStation(stationId);
        }

        /// <summary>
        /// Metodo de capa de proxy para obtener la lista de bios por grupo de usuario
        /// </summary>
        /// <param name="groupId">Id grupo de usuario</param>
        /// <param name="userId">Id usuario</param>
        /// <returns>Lista de bios</returns>
        public List<InfoBios> ListBiosbyGroup(int groupId, int userId)
        {
            // groupId and userId are both int and are forwarded in declared order. Swapping them
            // at a call site still compiles but sends each value in the other's place, and the
            // same holds for every byGroup method in this class.
            return module.ListBiosbyGroup(groupId, userId);
        }

        #endregion

        #region Memeory

        /// <summary>
        /// Metodo de capa de proxy para obtener la lista de memoria
        /// </summary>
        /// <returns>Lista de memoria</returns>
        public List<InfoMemory> ListMemory()
        {
            // Memory uses the same three-call pattern as BIOS, with InfoMemory as the element type
            // of each list.
            return module.ListMemory();
        }

        /// <summary>
        /// Metodo de capa de proxy para obtener la lista de memoria por estación de trabajo
        /// </summary>
        /// <param name="stationId">Id estación de trabajo</param>
        /// <returns>Lista de memoria</returns>
        public List<InfoMemory> ListMemorybyStation(int stationId)
        {
            return module.ListMemorybyStation(stationId);
        }

        /// <summary>
        /// Metodo de capa de proxy para obtener la lista de memoria por grupo de usuario
        /// </summary>
        /// <param name="groupId">Id grupo de usuario</param>
        /// <param name="userId">Id usuario</param>
        /// <returns>Lista de memoria</returns>
        public List<InfoMemory> ListMemorybyGroup(int groupId, int userId)
        {
            // Group form of the memory listing. An empty list from the module is returned as an
            // empty list, not replaced with null.
            return module.ListMemorybyGroup(groupId, userId);
        }

        #endregion

        #region BoardSlots

        /// <summary>
        /// Metodo de capa de proxy para obtener la lista de slots de la placa base
        /// </summary>
        /// <returns>Lista de slots de la placa base</returns>
        public List<InfoBoardSlots> ListBoardSlots()
        {
            // Board slots and memory slots are separate queries with separate element types,
            // InfoBoardSlots here and InfoMemorySlots below, so one result cannot be passed where
            // the other is expected.
            return module.ListBoardSlots();
        }

        /// <summary>
        /// Metodo de capa de proxy para obtener la lista de slots de la placa base por estación de trabajo
        /// </summary>
        /// <param name="stationId">Id estación de trabajo</param>
        /// <returns>Lista de slots de la placa base</returns>
        public List<InfoBoardSlots> ListBoardSlotsbyStation(int stationId)
        {
            return module.ListBoardSlotsbyStation(stationId);
        }

        /// <summary>
        /// Metodo de capa de proxy para obtener la lista de slots de la placa base por grupo de usuario
        /// </summary>
        /// <param name="groupId">Id grupo de usuario</param>
        /// <param name="userId">Id usuario</param>
        /// <returns>Lista de slots de la placa base</returns>
        public List<InfoBoardSlots> ListBoardSlotsbyGroup(int groupId, int userId)
        {
            // Group-scoped board slots. The user id travels with the group id, and both must be
            // supplied because neither has a default.
            return module.ListBoardSlotsbyGroup(groupId, userId);
        }

        #endregion

        #region MemorySlots

        /// <summary>
        /// Metodo de capa de proxy para obtener la lista de zocalos de memoria
        /// </summary>
        /// <returns>Lista de zocalos de memoria</returns>
        public List<InfoMemorySlots> ListMemorySlots()
        {
            // Memory sockets keep the three-call layout. The unfiltered form takes no arguments
            // and returns every row the module reports.
            return module.ListMemorySlots();
        }

        /// <summary>
        /// Metodo de capa de proxy para obtener la lista de zocalos de memoria por estación de trabajo
        /// </summary>
        /// <param name="stationId">Id estación de trabajo</param>
        /// <returns>Lista de zocalos de memoria</returns>
        public List<InfoMemorySlots> ListMemorySlotsbyStation(int stationId)
        {
            return module.ListMemorySlotsbyStation(stationId);
        }

        /// <summary>
        /// Metodo de capa de proxy para obtener la lista de zocalos de memoria por grupo de usuario
        /// </summary>
        /// <param name="groupId">Id grupo de usuario</param>
        /// <param name="userId">Id usuario</param>
        /// <returns>Lista de zocalos de memoria</returns>
        public List<InfoMemorySlots> ListMemorySlotsbyGroup(int groupId, int userId)
        {
            return module.ListMemorySlotsbyGroup(groupId, userId);
        }

        #endregion

        #region Processor

        /// <summary>
        /// Metodo de capa de proxy para obtener la lista de procesadores
        /// </summary>
        /// <returns>Lista de procesadores</returns>
        public List<InfoProcessor> ListProcessor()
        {
            return module.ListProcessor();
        }

        /// <summary>
        /// Metodo de capa de proxy para obtener la lista de procesadores por estación de trabajo
        /// </summary>
        /// <param name="stationId">Id estación de trabajo</param>
        /// <returns>Lista de procesadores</returns>
        public List<InfoProcessor> ListProcessorbyStation(int stationId)
        {
            // Returns a List for one station. GetProcessorbyStation takes the same station id but
            // returns a single InfoProcessor, so callers choose by whether they need every row or
            // one object.
            return module.ListProcessorbyStation(stationId);
        }

        /// <summary>
        /// Metodo de capa de proxy para obtener la lista de procesadores por grupo de usuario
        /// </summary>
        /// <param name="groupId">Id grupo de usuario</param>
        /// <param name="userId">Id usuario</param>
        /// <returns>Lista de procesadores</returns>
        public List<InfoProcessor> ListProcessorbyGroup(int groupId, int userId)
        {
            // Group form of the processor list. There is no single-object group counterpart to
            // GetProcessorbyStation.
            return module.ListProcessorbyGroup(groupId, userId);
        }

        #endregion

        #region GetProcessor

        /// <summary>
        /// Single-object counterpart of ListProcessorbyStation. The module's InfoProcessor, or null
        /// if it returns null, goes straight to the caller with no fallback to the list call.
        /// </summary>
        public InfoProcessor GetProcessorbyStation(int stationId)
        {
            return module.GetProcessorbyStation(stationId);
        }

        #endregion

        #region Video

        /// <summary>
        /// Metodo de capa de proxy para obtener la lista de tarjetas de video
        /// </summary>
        /// <returns>Lista de tarjetas de video</returns>
        public List<InfoVideo> ListVideo()
        {
            // Video adapters follow the three-call pattern with InfoVideo elements, and this
            // unfiltered form takes no argument.
            return module.ListVideo();
        }

        /// <summary>
        /// Metodo de capa de proxy para obtener la lista de tarjetas de video por estación de trabajo
        /// </summary>
        /// <param name="stationId">Id estación de trabajo</param>
        /// <returns>Lista de tarjetas de video</returns>
        public List<InfoVideo> ListVideobyStation(int stationId)
        {
            return module.ListVideobyStation(stationId);
        }

        /// <summary>
        /// Metodo de capa de proxy para obtener la lista de tarjetas de video por grupo de usuario
        /// </summary>
        /// <param name="groupId">Id grupo de usuario</param>
        /// <param name="userId">Id usuario</param>
        /// <returns>Lista de tarjetas de video</returns>
        public List<InfoVideo> ListVideobyGroup(int groupId, int userId)
        {
            // Group-scoped video listing. Both ids are forwarded even if one is zero, because no
            // id is tested for a special value here.
            return module.ListVideobyGroup(groupId, userId);
        }

        #endregion

        #region PhysicalDisks

        /// <summary>
        /// Metodo de capa de proxy para obtener la lista de discos físicos
        /// </summary>
        /// <returns>Lista de discos físicos</returns>
        public List<InfoPhysicalDisks> ListPhysicalDisks()
        {
            // Physical and logical disks are queried separately. This unfiltered physical listing
            // takes no arguments, and only the logical station query below adds a disk argument.
            return module.ListPhysicalDisks();
        }

        /// <summary>
        /// Metodo de capa de proxy para obtener la lista de discos físicos por estación de trabajo
        /// </summary>
        /// <param name="stationId">Id estación de trabajo</param>
        /// <returns>Lista de discos físicos</returns>
        public List<InfoPhysicalDisks> ListPhysicalDisksbyStation(int stationId)
        {
            return module.ListPhysicalDisksbyStation(stationId);
        }

        /// <summary>
        /// Metodo de capa de proxy para obtener la lista de discos físicos por grupo de usuario
        /// </summary>
        /// <param name="groupId">Id grupo de usuario</param>
        /// <param name="userId">Id usuario</param>
        /// <returns>Lista de discos físicos</returns>
        public List<InfoPhysicalDisks> ListPhysicalDisksbyGroup(int groupId, int userId)
        {
            return module.ListPhysicalDisksbyGroup(groupId, userId);
        }

        #endregion

        #region LogicalDisks

        /// <summary>
        /// Metodo de capa de proxy para obtener la lista de discos lógicos
        /// </summary>
        /// <returns>Lista de discos lógicos</returns>
        public List<InfoLogicalDisks> ListLogicalDisks()
        {
            // Unfiltered logical disk listing with no arguments. The disk filter exists only on
            // the station form.
            return module.ListLogicalDisks();
        }

        /// <summary>
        /// Metodo de capa de proxy para obtener la lista de discos lógicos por estación de trabajo
        /// </summary>
        /// <param name="stationId">Id estación de trabajo</param>
        /// <returns>Lista de discos lógicos</returns>
        public List<InfoLogicalDisks> ListLogicalDisksbyStation(int stationId, int id_disk = 0)
        {
            // id_disk is optional with a default of 0, so a call that passes only stationId still
            // sends 0 as the second argument. For example, ListLogicalDisksbyStation(7) and
            // ListLogicalDisksbyStation(7, 0) make the same module call. The value is forwarded
            // without interpretation here.
            return module.ListLogicalDisksbyStation(stationId, id_disk);
        }

        /// <summary>
        /// Metodo de capa de proxy para obtener la lista de discos lógicoe por grupo de usuario
        /// </summary>
        /// <param name="groupId">Id grupo de usuario</param>
        /// <param name="userId">Id usuario</param>
        /// <returns>Lista de discos lógicos</returns>
        public List<InfoLogicalDisks> ListLogicalDisksbyGroup(int groupId, int userId)
        {
            // The group form has no disk argument, so it cannot narrow by disk the way the station
            // form can.
            return module.ListLogicalDisksbyGroup(groupId, userId);
        }

        #endregion

        #region Monitor

        /// <summary>
        /// Metodo de capa de proxy para obtener la lista de tarjetas de monitor
        /// </summary>
        /// <returns>Lista de tarjetas de monitor</returns>
        public List<InfoMonitor> ListMonitor()
        {
            // Monitors use InfoMonitor elements in the usual three-call layout, and this form
            // takes no arguments.
            return module.ListMonitor();
        }

        /// <summary>
        /// Metodo de capa de proxy para obtener la lista de tarjetas de monitor por estación de trabajo
        /// </summary>
        /// <param name="stationId">Id estación de trabajo</param>
        /// <returns>Lista de tarjetas de monitor</returns>
        public List<InfoMonitor> ListMonitorbyStation(int stationId)
        {
            return module.ListMonitorbyStation(stationId);
        }

        /// <summary>
        /// Metodo de capa de proxy para obtener la lista de tarjetas de monitor por grupo de usuario
        /// </summary>
        /// <param name="groupId">Id grupo de usuario</param>
        /// <param name="userId">Id usuario</param>
        /// <returns>Lista de tarjetas de monitor</returns>
        public List<InfoMonitor> ListMonitorbyGroup(int groupId, int userId)
        {
            return module.ListMonitorbyGroup(groupId, userId);
        }

        #endregion

        #region Network

        /// <summary>
        /// Metodo de capa de proxy para obtener la lista de tarjetas de red
        /// </summary>
        /// <returns>Lista de tarjetas de red</returns>
        public List<InfoNetwork> ListNetwork()
        {
            // Network adapters are reported as InfoNetwork, a type distinct from the
            // InfoNetworkPrinters used by the printer queries further down.
            return module.ListNetwork();
        }

        /// <summary>
        /// Metodo de capa de proxy para obtener la lista de tarjetas de red por estación de trabajo
        /// </summary>
        /// <param name="stationId">Id estación de trabajo</param>
        /// <returns>Lista de tarjetas de red</returns>
        public List<InfoNetwork> ListNetworkbyStation(int stationId)
        {
            // Station-scoped network adapters. The station id is not checked against any known
            // station here.
            return module.ListNetworkbyStation(stationId);
        }

        /// <summary>
        /// Metodo de capa de proxy para obtener la lista de tarjetas de red por grupo de usuario
        /// </summary>
        /// <param name="groupId">Id grupo de usuario</param>
        /// <param name="userId">Id usuario</param>
        /// <returns>Lista de tarjetas de red</returns>
        public List<InfoNetwork> ListNetworkbyGroup(int groupId, int userId)
        {
            return module.ListNetworkbyGroup(groupId, userId);
        }

        #endregion

        #region Hardware List

        /// <summary>
        /// Metodo de traer la lista de Hardware
        /// </summary>
        /// <returns>Informacion de estación de trabajo</returns>
        public List<InfoHardwareList> ListHardwareList()
        {
            // Every hardware list method from here to ListHardwareListCustomize returns
            // InfoHardwareList elements. Results from the unfiltered, station, group, detached,
            // type and customized queries can therefore go through the same handling code.
            return module.ListHardwareList();
        }

        /// <summary>
        /// Retorna la lista de hardware de una estación
        /// </summary>
        /// <param name="stationId">Id Estación</param>
        /// <returns>Lista de Hardware InfoHardwareList</returns>
        public List<InfoHardwareList> ListHardwareListbyStation(int stationId)
        {
            // Station-scoped form of the combined hardware list, with stationId passed through
            // unchecked.
            return module.ListHardwareListbyStation(stationId);
        }

        /// <summary>
        /// Retorna la lista del hadware del grupo
        /// </summary>
        /// <param name="groupId">Id del grupo</param>
        /// <param name="userId">Id del usuario en sesión</param>
        /// <returns>Lista de hardware del grupo</returns>
        public List<InfoHardwareList> ListHardwareListbyGroup(int groupId, int userId)
        {
            // Forwards groupId then userId to the module's group-scoped hardware list, with no
            // local filtering.
            return module.ListHardwareListbyGroup(groupId, userId);
        }

        /// <summary>
        /// Retorna la lista de hardware que no tenga estación de trabajo asociada
        /// </summary>
        /// <returns>Información de la tabla HW_Hardware</returns>
        public List<InfoHardwareList> ListHardwareDetached()
        {
            // Takes no filter, so which hardware counts as having no station is decided entirely
            // by the module.
            return module.ListHardwareDetached();
        }

        /// <summary>
        /// Retorna lista de hardware por tipo
        /// </summary>
        /// <returns>Información de la tabla HW_Hardware</returns>
        public List<InfoHardwareList> ListHardwareType()
        {
            // Takes no argument at all, so any grouping or ordering by type comes from the module.
            return module.ListHardwareType();
        }

        /// <summary>
        /// Retorna lista de hardware por tipo
        /// </summary>
        /// <param name="groupId">Id grupo de usuario</param>
        /// <param name="userId">Id del usuario</param>
        /// <returns>Información de la tabla HW_Hardware</returns>
        public List<InfoHardwareList> ListHardwareTypebyGroup(int groupId, int userId)
        {
            // Group-scoped form of ListHardwareType, forwarding groupId then userId.
            return module.ListHardwareTypebyGroup(groupId, userId);
        }

        /// <summary>
        /// Hardware customizado ó filtrado de manera dinámica
        /// </summary>
        /// <param name="filterStations">filtros de estaciones</param>
        /// <param name="filterType">filtros tipo de hardware</param>
        /// <returns>listado de hardware customizado</returns>
        public List<InfoHardwareList> ListHardwareListCustomize(string filterStations, string filterType)
        {
            // Both filter strings go to the module verbatim, and this layer does not parse, split,
            // escape or validate them. Their format is whatever the module's
            // ListHardwareListCustomize expects, and null or empty strings arrive as given.
            return module.ListHardwareListCustomize(filterStations, filterType);
        }

        #endregion

        #region NetworkPrinters

        /// <summary>
        /// Metodo de capa de proxy para obtener la lista de impresoras de red
        /// </summary>
        /// <returns>Lista de impresoras de red</returns>
        public List<InfoNetworkPrinters> ListNetworkPrinters()
        {
            // Network printers keep the three-call layout with InfoNetworkPrinters elements, and
            // this form takes no arguments.
            return module.ListNetworkPrinters();
        }

        /// <summary>
        /// Metodo de capa de proxy para obtener la lista de impresoras de red por estación de trabajo
        /// </summary>
        /// <param name="stationId">Id estación de trabajo</param>
        /// <returns>Lista de impresoras de red</returns>
        public List<InfoNetworkPrinters> ListNetworkPrintersbyStation(int stationId)
        {
            return module.ListNetworkPrintersbyStation(stationId);
        }

        /// <summary>
        /// Metodo de capa de proxy para obtener la lista de impresoras de red por grupo de usuario
        /// </summary>
        /// <param name="groupId">Id grupo usuario</param>
        /// <param name="userId">Id usuario</param>
        /// <returns>Lista de impresoras de red</returns>
        public List<InfoNetworkPrinters> ListNetworkPrintersbyGroup(int groupId, int userId)
        {
            // Printers for a group, with userId sent alongside groupId exactly as received.
            return module.ListNetworkPrintersbyGroup(groupId, userId);
        }

        #endregion

        #region Keyboard

        /// <summary>
        /// Metodo de capa de proxy para obtener la lista de teclados
        /// </summary>
        /// <returns>Lista de teclados</returns>
        public List<InfoKeyboard> ListKeyboard()
        {
            // Keyboards follow the same three-call layout with InfoKeyboard elements.
            return module.ListKeyboard();
        }

        /// <summary>
        /// Metodo de capa de proxy para obtener la lista de teclados por estación de trabajo
        /// </summary>
        /// <param name="stationId">Id estación de trabajo</param>
        /// <returns>Lista de teclados</returns>
        public List<InfoKeyboard> ListKeyboardbyStation(int stationId)
        {
            return module.ListKeyboardbyStation(stationId);
        }

        /// <summary>
        /// Metodo de capa de proxy para obtener la lista de teclados por grupo de usuario
        /// </summary>
        /// <param name="groupId">Id grupo de usuario</param>
        /// <param name="userId">Id usuario</param>
        /// <returns>Lista de teclados</returns>
        public List<InfoKeyboard> ListKeyboardbyGroup(int groupId, int userId)
        {
            return module.ListKeyboardbyGroup(groupId, userId);
        }

        #endregion

        #region SetupInformation

        /// <summary>
        /// Metodo de capa de proxy para obtener la lista de información de instalación
        /// </summary>
        /// <returns>Lista de información de instalación</returns>
        public List<InfoSetupInformation> ListSetupInformation()
        {
            // Setup information is listed as InfoSetupInformation in the same three forms: all
            // rows, one station, or one group for a user.
            return module.ListSetupInformation();
        }

        /// <summary>
        /// Metodo de capa de proxy para obtener la lista de información de instalación por estación de trabajo
        /// </summary>
        /// <param name="stationId">Id estación de trabajo</param>
        /// <returns>Lista de información de instalación</returns>
        public List<InfoSetupInformation> ListSetupInformationbyStation(int stationId)
        {
            // Station-scoped setup information. A station with no rows yields whatever the module
            // returns, since nothing here substitutes a default.
            return module.ListSetupInformationbyStation(stationId);
        }

        /// <summary>
        /// Metodo de capa de proxy para obtener la lista de información de instalación por grupo de usuario
        /// </summary>
        /// <param name="groupId">Id grupo de usuario</param>
        /// <param name="userId">Id usuario</param>
        /// <returns>Lista de información de instalación</returns>
        public List<InfoSetupInformation> ListSetupInformationbyGroup(int groupId, int userId)
        {
            return module.ListSetupInformationbyGroup(groupId, userId);
        }

        #endregion

        #region Delete

        /// <summary>
        /// Metodo de capa de proxy para eliminar un registro de hardware
        /// </summary>
        /// <param name="hardwareId">Id registro</param>
        /// <returns>verdadero si es ok, falso sino</returns>
        public bool DeleteHardware(int hardwareId)
        {
            // The only write in this class: hardwareId is forwarded and the module's bool comes
            // back unchanged. A false result and a thrown exception are separate outcomes for the
            // caller, since nothing here turns one into the other.
            return module.DeleteHardware(hardwareId);
        }

        #endregion

    }
}
