namespace GarviDex
{
    /// <summary>
    /// Names of the hash algorithms understood by HashWorks
    /// </summary>
    public class Crypt
    {
        public readonly string _MD5 = "MD5";
    }

    /// <summary>
    /// Hands the e-mail and name of the logged in GroupWise user on
    /// </summary>
    public delegate void GetUserEmailFromGWCollbackHandler(string email, string name);
}
