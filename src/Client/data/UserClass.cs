/*
 * Carries a user's name, password, role and active flag as a data contract, set together by the
 * constructor and each readable and writable through a property.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Joy.TagDefinition.Client.data
{
    [DataContract]
    public class UserClass
    {
        private string _Username;
        private string _Password;
        private UserRoles _Role;
        private bool _Active;
        

        /// <summary>
        /// No parameterless constructor is declared; DataContractSerializer does not call
        /// constructors when it deserializes, so fields then come only from the data members.
        /// </summary>
        public UserClass(string Username, string Password, UserRoles Role, bool Active)
        {
            this._Username = Username;
            this._Password = Password;
            this._Role = Role;
            this._Active = Active;
        }


        [DataMember]
        public string Username { get { return _Username; } set { _Username = value; } }
        [DataMember]
        public string Password { get { return _Password; } set { _Password = value; } }
        [DataMember]
        public bool Active { get { return _Active; } set { _Active = value; } }
        [DataMember]
        public UserRoles Role { get { return _Role; } set { _Role = value; } }

    }
}
