using System;

namespace LibPurpleObject
{
    public partial class PurpleSslOpsImpl : PurpleObject
    {
        public PurpleSslOpsImpl(IntPtr obj) : base(obj)
        { }
        //##########################################################
        struct PurpleSslOps
        {
            public DInit init;
            public DUninit uninit;
            public DConnectfunc connectfunc;
            public DClose close;
            public DRead read;
            public DWrite write;
            public DGet_peer_certificates get_peer_certificates;

            // Padding for future expansion
            public IntPtr purple_reserved2;
            public IntPtr purple_reserved3;
            public IntPtr purple_reserved4;
        }
        //#########################################################
        public void Init()
        {
            
        }
    }
}
