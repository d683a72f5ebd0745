/*
 * Holds a request outcome, either a response or an exception, never both. Reading Response
 * rethrows the stored exception, so a failure surfaces where the result is read rather than where
 * it was stored.
 */
using RestSharp;
using System;

namespace LyncWrapper.Args
{
    public class LyncRequestCallBack
    {
        private Exception _exception;
        private IRestResponse _response;

        public LyncRequestCallBack(Exception exception)
        {
            _exception = exception;
        }

        public LyncRequestCallBack(IRestResponse response)
        {
            _response = response;
        }

        public IRestResponse Response
        {
            get
            {
                if (_exception != null)
                {
                    throw _exception;
                }

                return _response;
            }
        }
    }
}
