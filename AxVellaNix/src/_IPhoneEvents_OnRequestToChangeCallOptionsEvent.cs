/*
 * Carries a request to change a call's audio and video modes, plus an accept flag. Handlers may
 * set accept, and the multicaster copies it back to the component.
 */
using System;
using VellaNix;

namespace AxVellaNix
{
    public class _IPhoneEvents_OnRequestToChangeCallOptionsEvent
    {
        public EConnectivityMode audioMode;
        public EConnectivityMode videoMode;
        public Boolean accept;

        public _IPhoneEvents_OnRequestToChangeCallOptionsEvent(EConnectivityMode audioMode, EConnectivityMode videoMode, Boolean accept)
        {
            this.audioMode = audioMode;
            this.videoMode = videoMode;
            this.accept = accept;
        }
    }
}
