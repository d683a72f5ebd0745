/*
 * Holds an email and password fixed at construction; GetAsyncCurrentToken sends it as the JSON
 * body of the token request.
 */
namespace GUI.Infrastructure.SystemStatistic
{
    public class Credentials
    {
        #region Public Members

        public string Email { get; private set; }
        public string Password { get; private set; } 

        #endregion

        #region Constructor

        public Credentials(string mail, string password)
        {
            this.Email = mail;
            this.Password = password;
        } 

        #endregion
    }
}
