using GUI.Enums;

namespace GUI.Infrastructure.SystemStatistic
{
    /// <summary>
    /// Base class for all classes used to send data to statistic service
    /// </summary>
    public abstract class BaseStatistic
    {
        #region Constructor

        public BaseStatistic()
        {

        }

        public BaseStatistic(string token)
        {
            Token = token;
        }

        #endregion

        #region Public Propersies

        public string Token { get; protected set; }
        #endregion

    }
}
