using System.Collections.Generic;
using Renlaza.Common.Entities;

namespace Renlaza.Common.Interfaces
{
    /// <summary>
    /// User records, their relations and password rules.
    /// </summary>
    public interface IUser
    {
        List<User> ListSearch(List<SearchCondition> lstItem);

        List<User> ListSearchClient(List<SearchCondition> lstItem, int projectId);

        List<User> ListEspecialistas(int projectId, int grpId);

        /// <summary>
        /// The searchable user fields, named in the given language.
        /// </summary>
        TableMapping GetSearchMapping(string language);

        List<User> ListStatus();

        User GetObject(int id);

        List<User> ListUla(int ulaId, int slaId);

        List<User> ListPerfiles();

        List<User> ListEspecialistasbyProjectId(int projectId);

        int Add(User item);

        bool Update(User item);

        bool UpdateClient(User item);

        void DeleteRelationUserCompany(int userId);

        void AddRelationUserCompany(int userId, int companyId);

        List<User> ListUserByProject(int projectId);

        int AddUserProject(User item, bool specialist);

        void DeleteUserProject(User item, bool specialist);

        List<User> ListUserByCompany(int vendorId);

        void AddUserCompany(int userId, int companyId);

        void DeleteUserCompany(int userId, int companyId);

        List<User> ListResponsablesGroup(int roleId);

        void AddUserUla(int ulaId, int userId);

        void DeleteUserUla(int ulaId, int userId);

        int PasswMustbeChanged(int userId);

        string PasswCanbeChanged(int userId, string passWord);
    }
}
