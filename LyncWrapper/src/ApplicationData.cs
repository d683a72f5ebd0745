/*
 * Pairs the REST interface, fixed at construction, with the application resource that the
 * connector replaces after sign-in and after each update.
 */
using LyncWrapper.Interfaces;
using LyncWrapper.JSON;

namespace LyncWrapper
{
    public class ApplicationData : IApplicationData
    {
        public ApplicationData(LyncREST rest)
        {
            REST = rest;
        }

        /// <summary>
        /// Rest Interface
        /// </summary>
        public LyncREST REST { get; protected set; }
        /// <summary>
        /// Ucron data interface
        /// </summary>
        public ApplicationRepounce Application { get; set; }
    }
}
