using System.Collections.Generic;
using Renlaza.GALVARA.Common.Entities;

namespace Renlaza.GALVARA.Common.Interfaces
{
    /// <summary>
    /// Surveys, their field configuration, value lists and statuses.
    /// </summary>
    public interface ISurvey
    {
        List<InfoSurvey> ListSurvey();

        List<InfoSurvey> ListSurveyUrl();

        List<InfoSurveyDetail> ListSurveyDetail();

        /// <summary>
        /// The survey fields of one table: 0 users, 1 station profile, 2 additional data.
        /// </summary>
        List<InfoSurveyDetail> ListSurveyDetailByTableName(int typeTable);

        List<InfoLookAdditionalData> ListLookAdditionalData();

        List<InfoInformationLookAdditionalData> ListInformationLookAdditionalData(int idLookUp);

        List<InfoInformationLookAdditionalData> ListInformationLookByName(string fieldName);

        List<InfoUserStatus> ListUserStatus();

        List<InfoStationStatus> ListStationStatus();

        bool DeleteSurvey();

        /// <summary>
        /// Adds the survey and returns its id.
        /// </summary>
        int InsertSurvey(InfoSurvey infoSurvey);

        /// <summary>
        /// Replaces the survey fields of one table (type as in ListSurveyDetailByTableName).
        /// </summary>
        bool InsertSurveyDetail(List<InfoSurveyDetailConfig> listInfoSurveyDetailConfig, int type);

        int InsertInformationLookUp(InfoInformationLookAdditionalData item);

        int InsertUserStatus(InfoUserStatus item);

        int InsertStationStatus(InfoStationStatus item);

        bool UpdateInformationLookUp(InfoInformationLookAdditionalData item);

        bool UpdateUserStatus(InfoUserStatus item);

        bool UpdateStationStatus(InfoStationStatus item);

        bool DeleteInformationLookUp(InfoInformationLookAdditionalData item);

        bool DeleteUserStatus(InfoUserStatus item);

        bool DeleteStationStatus(InfoStationStatus item);

        List<InfoSurveyDetailConfig> ListStationProfileConfig();

        List<InfoSurveyDetailConfig> ListUsersConfig();

        List<InfoSurveyDetailConfig> ListAdditionalConfig();
    }
}
