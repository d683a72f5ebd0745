/*
 * Common event data: an error flag and message, both fixed at construction because the setters are
 * private.
 */
using System;

namespace DataStore
{
    public class BaseEntityEventArgs : EventArgs
    {
        public bool HasError { get; private set; }
        public string ErrorMessage { get; private set; }

        public BaseEntityEventArgs(bool hasError, string errorMessage)
        {
            HasError = hasError;
            ErrorMessage = errorMessage;
        }
    }
}
