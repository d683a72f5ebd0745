/*
 * A mutable holder that lets the checkbox state set inside a marshalled message box call reach the
 * caller afterwards.
 */
namespace GUI.Import
{
    public class InvokeResult
    {
        #region Private Fields

        private bool _useSame;

        #endregion // Private Fields

        #region Public Properties

        public bool UseSame
        {
            get
            {
                return _useSame;
            }
            set
            {
                _useSame = value;
            }
        }

        #endregion // Public Properties
    }
}
