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
    /// Rules of the Users module (IUser) over the database.
    /// </summary>
    public class Users : IUser
    {
        private readonly Database db;

        public Users(Database db)
        {
            this.db = db;
        }

        #region IUser
        public List<User> ListSearch(List<SearchCondition> lstItem)
        {
            throw new NotImplementedException();
        }

        public List<User> ListSearchClient(List<SearchCondition> lstItem, int projectId)
        {
            throw new NotImplementedException();
        }

        public List<User> ListEspecialistas(int projectId, int grpId)
        {
            throw new NotImplementedException();
        }

        public TableMapping GetSearchMapping(string language)
        {
            throw new NotImplementedException();
        }

        public List<User> ListStatus()
        {
            throw new NotImplementedException();
        }

        public User GetObject(int id)
        {
            throw new NotImplementedException();
        }

        public List<User> ListUla(int ulaId, int slaId)
        {
            throw new NotImplementedException();
        }

        public List<User> ListPerfiles()
        {
            throw new NotImplementedException();
        }

        public List<User> ListEspecialistasbyProjectId(int projectId)
        {
            throw new NotImplementedException();
        }

        public int Add(User item)
        {
            throw new NotImplementedException();
        }

        public bool Update(User item)
        {
            throw new NotImplementedException();
        }

        public bool UpdateClient(User item)
        {
            throw new NotImplementedException();
        }

        public void DeleteRelationUserCompany(int userId)
        {
            throw new NotImplementedException();
        }

        public void AddRelationUserCompany(int userId, int companyId)
        {
            throw new NotImplementedException();
        }

        public List<User> ListUserByProject(int projectId)
        {
            throw new NotImplementedException();
        }

        public int AddUserProject(User item, bool flag)
        {
            throw new NotImplementedException();
        }

        public void DeleteUserProject(User item, bool flag)
        {
            throw new NotImplementedException();
        }

        public List<User> ListUserByCompany(int vendorId)
        {
            throw new NotImplementedException();
        }

        public void AddUserCompany(int userId, int companyId)
        {
            throw new NotImplementedException();
        }

        public void DeleteUserCompany(int userId, int companyId)
        {
            throw new NotImplementedException();
        }

        public List<User> ListResponsablesGroup(int roleId)
        {
            throw new NotImplementedException();
        }

        public void AddUserUla(int ulaId, int userId)
        {
            throw new NotImplementedException();
        }

        public void DeleteUserUla(int ulaId, int userId)
        {
            throw new NotImplementedException();
        }

        public int PasswMustbeChanged(int userId)
        {
            throw new NotImplementedException();
        }

        public string PasswCanbeChanged(int userId, string passWord)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
