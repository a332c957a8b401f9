using System;
using System.Collections.Generic;
using Renlaza.Common.Entities;
using Renlaza.Common.Interfaces;
using Renlaza.GALVARA.Common.Entities;
using Renlaza.GALVARA.Common.Interfaces;
using Renlaza.GALVARA.Common.Objects.Interfaces;
using Renlaza.GALVARA.Data.Access;

namespace Renlaza.GALVARA.Business.Rules.Methods
{
    /// <summary>
    /// Rules of the Survey module (ISurvey) over the database.
    /// </summary>
    public class Survey : ISurvey
    {
        private readonly Database db;

        public Survey(Database db)
        {
            this.db = db;
        }

        #region ISurvey
        public List<InfoSurvey> ListSurvey()
        {
            throw new NotImplementedException();
        }

        public List<InfoSurvey> ListSurveyUrl()
        {
            throw new NotImplementedException();
        }

        public List<InfoSurveyDetail> ListSurveyDetail()
        {
            throw new NotImplementedException();
        }

        public List<InfoSurveyDetail> ListSurveyDetailByTableName(int typeTable)
        {
            throw new NotImplementedException();
        }

        public List<InfoLookAdditionalData> ListLookAdditionalData()
        {
            throw new NotImplementedException();
        }

        public List<InfoInformationLookAdditionalData> ListInformationLookAdditionalData(int idLookUp)
        {
            throw new NotImplementedException();
        }

        public List<InfoInformationLookAdditionalData> ListInformationLookByName(string fieldName)
        {
            throw new NotImplementedException();
        }

        public List<InfoUserStatus> ListUserStatus()
        {
            throw new NotImplementedException();
        }

        public List<InfoStationStatus> ListStationStatus()
        {
            throw new NotImplementedException();
        }

        public bool DeleteSurvey()
        {
            throw new NotImplementedException();
        }

        public int InsertSurvey(InfoSurvey infoSurvey)
        {
            throw new NotImplementedException();
        }

        public bool InsertSurveyDetail(List<InfoSurveyDetailConfig> listInfoSurveyDetailConfig, int type)
        {
            throw new NotImplementedException();
        }

        public int InsertInformationLookUp(InfoInformationLookAdditionalData item)
        {
            throw new NotImplementedException();
        }

        public int InsertUserStatus(InfoUserStatus item)
        {
            throw new NotImplementedException();
        }

        public int InsertStationStatus(InfoStationStatus item)
        {
            throw new NotImplementedException();
        }

        public bool UpdateInformationLookUp(InfoInformationLookAdditionalData item)
        {
            throw new NotImplementedException();
        }

        public bool UpdateUserStatus(InfoUserStatus item)
        {
            throw new NotImplementedException();
        }

        public bool UpdateStationStatus(InfoStationStatus item)
        {
            throw new NotImplementedException();
        }

        public bool DeleteInformationLookUp(InfoInformationLookAdditionalData item)
        {
            throw new NotImplementedException();
        }

        public bool DeleteUserStatus(InfoUserStatus item)
        {
            throw new NotImplementedException();
        }

        public bool DeleteStationStatus(InfoStationStatus item)
        {
            throw new NotImplementedException();
        }

        public List<InfoSurveyDetailConfig> ListStationProfileConfig()
        {
            throw new NotImplementedException();
        }

        public List<InfoSurveyDetailConfig> ListUsersConfig()
        {
            throw new NotImplementedException();
        }

        public List<InfoSurveyDetailConfig> ListAdditionalConfig()
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
