using System;

namespace LibPurpleObject
{
    public class PurpleEventLoopUiOpsImpl : PurpleObject
    {
        public PurpleEventLoopUiOpsImpl(IntPtr obj) : base(obj)
        { }
        //##########################################################
        public void Init()
        {
            ImportFunctions.InitPurpleEventLoopUiOps();
        }
    }
}
