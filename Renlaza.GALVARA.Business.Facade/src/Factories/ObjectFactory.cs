using Methods = Renlaza.GALVARA.Business.Rules.Methods;
using Renlaza.GALVARA.Common.Interfaces;
using Renlaza.GALVARA.Common.Objects.Interfaces;
using Renlaza.GALVARA.Data.Access;
using ICommon = Renlaza.Common.Interfaces;

namespace Renlaza.GALVARA.Business.Facade.Factories
{
    /// <summary>
    /// Gives the object factory of an entry (ServerLocation) of the ObjectFactories configuration in
    /// GALVARA.Business.Facade.xml.
    /// </summary>
    public static class ObjectFactory
    {
        /// <summary>
        /// Factory of the default entry.
        /// </summary>
        public static IFactory CreateFactory()
        {
            return CreateFactory(null);
        }

        /// <summary>
        /// Factory of the entry <paramref name="name"/>.
        /// </summary>
        public static IFactory CreateFactory(string name)
        {
            return new Factory(new Database(name));
        }
    }

    /// <summary>
    /// Creates the business rules modules over one database, and the remote administrator of a station.
    /// </summary>
    public class Factory : IFactory
    {
        private readonly Database db;

        public Factory(Database db)
        {
            this.db = db;
        }

        public IHardware CreateHardware() { return new Methods.Hardware(db); }

        public ISoftware CreateSoftware() { return new Methods.Software(db); }

        public ICommon.IStations CreateStations() { return new Methods.Stations(db); }

        public ICommon.IAgrupation CreateAgrupation() { return new Methods.Agrupation(db); }

        public ICommon.IAuthentication CreateAuthentication() { return new Methods.Authentication(db); }

        public ICommon.IAuthorization CreateAuthorization() { return new Methods.Authorization(db); }

        public ICommon.IConcurrency CreateConcurrency() { return new Methods.Concurrency(db); }

        public ICommon.ILicenses CreateLicenses() { return new Methods.Licenses(db); }

        public ICommon.ISetting CreateSetting() { return new Methods.Setting(db); }

        public ICommon.IEventLog CreateEventLog() { return new Methods.EventLog(db); }

        public ICommon.ICatalogs CreateCatalogs() { return new Methods.Catalogs(db); }

        public IStationProfile CreateStationProfile() { return new Methods.StationProfile(db); }

        public IChange CreateChange() { return new Methods.Change(db); }

        public IAssociateGroup CreateAssociateGroup() { return new Methods.AssociateGroup(db); }

        public ISurvey CreateSurvey() { return new Methods.Survey(db); }

        public ICommon.IUser CreateUser() { return new Methods.Users(db); }

        public IAdministrator CreateAdministrator(string client, int port) { return new Renlaza.GALVARA.Business.Remote.Administrator(client, port); }

        public ICommon.IAFS CreateAFS() { return new Methods.AFS(db); }

        public ICommon.IMail CreateMail() { return new Methods.Mail(db); }
    }
}
