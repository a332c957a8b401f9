/*
 * Lists, searches and fetches stations through an IStations module from Renlaza.Common. Deletion
 * goes instead to a separate IStationProfile module that marks the station for removal. Each
 * constructor fills both fields from a factory, default or named, and every method reads exactly
 * one of them, so both fields must be assigned for the whole class to work.
 */
namespace Renlaza.GALVARA.Business.Facade
{
    #region Using

    using System.Collections.Generic;
    using Renlaza.GALVARA.Business.Facade.Factories;
    using Renlaza.GALVARA.Common.Interfaces;
    using Renlaza.Common.Entities;

    #endregion
    
    /// <summary>
    /// Class Stations
    /// </summary>
    public class Stations
    {
        #region Attributes

        /// <summary>
        /// Module Stations
        /// </summary>
        private Renlaza.Common.Interfaces.IStations module;

        /// <summary>
        /// Used only by Delete. If it were left unassigned, Delete would throw a
        /// NullReferenceException while the listing methods kept working.
        /// </summary>
        private Renlaza.GALVARA.Common.Interfaces.IStationProfile moduleGALVARA;
        #endregion

        #region Public Methods

        /// <summary>
        /// Default Constructor
        /// </summary>
        public Stations()
        {
            module = ObjectFactory.CreateFactory().CreateStations();
            // Written with its full namespace. Like the line above, it uses the default factory,
            // so both modules come from the default configuration.
            moduleGALVARA = Renlaza.GALVARA.Business.Facade.Factories.ObjectFactory.CreateFactory().CreateStationProfile();
        }

        /// <summary>
        /// Constructor taking the object factory name to be used
        /// </summary>
        /// <param name="name">Name that identifies the object factory.</param>
        /// <remarks>The object factory configuration for the given name (ServerLocation) must exist in
        /// <para> the <i>ObjectFactories</i> configuration, which is located in the <i>GALVARA.Business.Facade.xml</i> file.</para>
        /// </remarks>
        public Stations(string name)
        {
            module = ObjectFactory.CreateFactory(name).CreateStations();
            // The same name goes to both factory calls, so the stations module and the profile
            // module come from the same configuration entry.
            moduleGALVARA = Renlaza.GALVARA.Business.Facade.Factories.ObjectFactory.CreateFactory(name).CreateStationProfile();
        }

        /// <summary>
        /// <see cref="IStations.List"/>
        /// </summary>
        public List<StationInfo> List()
        {
            return module.List();
        }

        /// <summary>
        /// <see cref="IStations.Search"/>
        /// </summary>
        public List<StationInfo> Search(string condition)
        {
            return module.Search(condition);
        }

        /// <summary>
        /// <see cref="IStations.Search"/>
        /// </summary>
        public List<StationInfo> Search(string condition, int userid)
        {
            // Adds a user id to the search. Both overloads pass condition unchanged, with no
            // escaping here.
            return module.Search(condition, userid);
        }

        /// <summary>
        /// <see cref="IStations.ListbyAgrupation"/>
        /// </summary>
        public List<StationInfo> ListbyAgrupation(int agrupationId)
        {
            return module.ListbyAgrupation(agrupationId);
        }

        /// <summary>
        /// <see cref="IStations.Get"/>
        /// </summary>
        public StationInfo Get(int systemId)
        {
            return module.Get(systemId);
        }

        /// <summary>
        /// <see cref="IStationProfile.PutStationForRemoval"/>
        /// </summary>
        public bool Delete(int stationId)
        {
            // Does not call the stations module. It forwards to PutStationForRemoval, and the bool
            // is that module's result for marking the station.
            return moduleGALVARA.PutStationForRemoval(stationId);
        }
        #endregion
    }
}
