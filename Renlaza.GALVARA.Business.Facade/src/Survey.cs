/*
 * Manages inventory survey settings and their lookup and status tables by forwarding each call to
 * one ISurvey implementation built from an object factory in the constructor. Reads return the
 * module's lists as is; inserts return the module's int result, and updates and deletes return its
 * bool. Some methods reach the field as this.module and others as module, but both refer to the
 * same private field.
 */
namespace Renlaza.GALVARA.Business.Facade
{
    #region Using

    using Renlaza.GALVARA.Business.Facade.Factories;
    using Renlaza.GALVARA.Common.Interfaces;
    using Renlaza.Common.Entities;
    using System.Collections.Generic;
    using Common.Entities;

    #endregion Using

    /// <summary>
    /// Holds only the module reference. Every public member is a one-line forwarding call, with no
    /// state shared beyond that field.
    /// </summary>
    public class Survey
    {
        #region Attributes

        /// <summary>
        /// Module Survey
        /// </summary>
        private ISurvey module;

        #endregion

        /// <summary>
        /// Constructor taking the object factory name to be used
        /// </summary>
        /// <param name="name">Name that identifies the object factory.</param>
        /// <remarks>The object factory configuration for the given name (ServerLocation) must exist in
        /// <para> the <i>ObjectFactories</i> configuration, which is located in the <i>GALVARA.Business.Facade.xml</i> file.</para>
        /// </remarks>
        public Survey(string name)
        {
            // The name selects the factory that builds the module. This is the only place in the
            // class where that choice is made.
            module = ObjectFactory.CreateFactory(name).CreateSurvey();
        }

        /// <summary>
        /// Default Constructor
        /// </summary>
        public Survey()
        {
            // Default factory; the module is never reassigned after construction.
            module = ObjectFactory.CreateFactory().CreateSurvey();
        }
        #region ListSurvey

        ///<summary>
        /// ListSurvey
        /// </summary>
        public List<InfoSurvey> ListSurvey()
        {
            return module.ListSurvey();
        }

        #endregion

        #region ListSurveyUrl

        ///<summary>
        /// ListSurvey Url
        /// </summary>
        public List<InfoSurvey> ListSurveyUrl()
        {
            return this.module.ListSurveyUrl();
        }

        #endregion
        #region ListSurveyDetail

        ///<summary>
        /// ListSurveyDetail
        /// </summary>
        public List<InfoSurveyDetail> ListSurveyDetail()
        {
            return this.module.ListSurveyDetail();
        }

        #endregion

        #region ListSurveyDetailByTableName

        ///<summary>
        /// ListSurveyDetailByTableName
        /// </summary>
        public List<InfoSurveyDetail> ListSurveyDetailByTableName(int typeTable)
        {
            // typeTable is an int passed straight through. Its accepted values are defined by the
            // module, not checked here.
            return this.module.ListSurveyDetailByTableName(typeTable);
        }

        #endregion

        #region ListLookAdditionalData

        ///<summary>
        /// ListLookAdditionalData
        /// </summary>
        public List<InfoLookAdditionalData> ListLookAdditionalData()
        {
            return this.module.ListLookAdditionalData();
        }

        #endregion 

        #region ListInformationLookAdditionalData

        ///<summary>
        /// ListInformationLookAdditionalData
        /// </summary>
        public List<InfoInformationLookAdditionalData> ListInformationLookAdditionalData(int idLookUp)
        {
            return this.module.ListInformationLookAdditionalData(idLookUp);
        }

        #endregion 

        #region ListInformationLookByName

        ///<summary>
        /// ListInformationLookByName
        /// </summary>
        public List<InfoInformationLookAdditionalData> ListInformationLookByName(string fieldName)
        {
            // fieldName goes to the module verbatim, with no trimming or null check.
            return this.module.ListInformationLookByName(fieldName);
        }

        #endregion 

        #region ListUserStatus

        ///<summary>
        /// ListUserStatus
        /// </summary>
        public List<InfoUserStatus> ListUserStatus()
        {
            return this.module.ListUserStatus();
        }

        #endregion

        #region ListStationStatus

        ///<summary>
        /// ListStationStatus
        /// </summary>
        public List<InfoStationStatus> ListStationStatus()
        {
            return this.module.ListStationStatus();
        }

        #endregion

        #region DeleteSurvey

        ///<summary>
        /// DeleteSurvey
        /// </summary>
        public bool DeleteSurvey()
        {
            // Takes no argument, so no record id is supplied. Which rows it affects is decided
            // entirely by the module.
            return this.module.DeleteSurvey();
        }

        #endregion

        #region InsertSurvey

        ///<summary>
        /// InsertSurvey
        /// </summary>
        public int InsertSurvey(InfoSurvey infoSurvey)
        {
            // Returns the module's int unchanged. InsertInformationLookUp, InsertUserStatus and
            // InsertStationStatus follow the same int-returning pattern.
            return this.module.InsertSurvey(infoSurvey);
        }

        #endregion

        #region InsertSurveyDetail

        ///<summary>
        /// InsertSurveyDetail
        /// </summary>
        public bool InsertSurveyDetail(List<InfoSurveyDetailConfig> listInfoSurveyDetailConfig, int type)
        {
            // The list and the type are forwarded together. An empty or null list reaches the
            // module unchanged, and the module's bool comes back as is.
            return this.module.InsertSurveyDetail(listInfoSurveyDetailConfig, type);
        }

        #endregion

        #region InsertInformationLookUp

        ///<summary>
        /// InsertInformationLookUp
        /// </summary>
        public int InsertInformationLookUp(InfoInformationLookAdditionalData item)
        {
            return this.module.InsertInformationLookUp(item);
        }

        #endregion

        #region InsertUserStatus

        ///<summary>
        /// InsertUserStatus
        /// </summary>
        public int InsertUserStatus(InfoUserStatus item)
        {
            return this.module.InsertUserStatus(item);
        }

        #endregion

        #region InsertStationStatus

        ///<summary>
        /// InsertStationStatus
        /// </summary>
        public int InsertStationStatus(InfoStationStatus item)
        {
            return this.module.InsertStationStatus(item);
        }

        #endregion

        #region UpdateInformationLookUp

        /// <summary>
        /// UpdateInformationLookUp
        /// </summary>
        public bool UpdateInformationLookUp(InfoInformationLookAdditionalData item)
        {
            // Updates and deletes take the whole item rather than an id, so the module reads
            // whatever key fields it needs from it.
            return this.module.UpdateInformationLookUp(item);
        }

        #endregion

        #region UpdateUserStatus

        ///<summary>
        /// UpdateUserStatus
        /// </summary>
        public bool UpdateUserStatus(InfoUserStatus item)
        {
            return this.module.UpdateUserStatus(item);
        }

        #endregion

        #region UpdateStationStatus

        ///<summary>
        /// UpdateStationStatus
        /// </summary>
        public bool UpdateStationStatus(InfoStationStatus item)
        {
            return this.module.UpdateStationStatus(item);
        }

        #endregion

        #region DeleteInformationLookUp

        ///<summary>
        /// DeleteInformationLookUp
        /// </summary>
        public bool DeleteInformationLookUp(InfoInformationLookAdditionalData item)
        {
            return this.module.DeleteInformationLookUp(item);
        }

        #endregion

        #region DeleteUserStatus

        ///<summary>
        /// DeleteUserStatus
        /// </summary>
        public bool DeleteUserStatus(InfoUserStatus item)
        {
            return this.module.DeleteUserStatus(item);
        }

        #endregion

        #region DeleteStationStatus

        ///<summary>
        /// DeleteStationStatus
        /// </summary>
        public bool DeleteStationStatus(InfoStationStatus item)
        {
            return this.module.DeleteStationStatus(item);
        }

        #endregion

        #region ListStationConfig
        /// <summary>
        /// ListStationProfileConfig
        /// </summary>
        public List<InfoSurveyDetailConfig> ListStationProfileConfig()
        {
            // The three configuration lists share the InfoSurveyDetailConfig element type, the
            // same one InsertSurveyDetail accepts. A list read here is therefore type-compatible
            // with that insert.
            return module.ListStationProfileConfig();
        }
        #endregion

        #region ListUsersConfig
        /// <summary>
        /// ListUsersConfig
        /// </summary>
        public List<InfoSurveyDetailConfig> ListUsersConfig()
        {
            return module.ListUsersConfig();
        }
        #endregion

        #region ListAdditionalConfig
        /// <summary>
        /// ListAdditionalConfig
        /// </summary>
        public List<InfoSurveyDetailConfig> ListAdditionalConfig()
        {
            return module.ListAdditionalConfig();
        }
        #endregion
    }
}
