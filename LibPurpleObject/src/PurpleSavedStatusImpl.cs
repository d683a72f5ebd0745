using System;

namespace LibPurpleObject
{
    internal class PurpleSavedStatusImpl:PurpleObject
    {
        public PurpleSavedStatusImpl(IntPtr obj) : base(obj)
        { }
        //######################################################
        public PurpleStatusPrimitive Status
        {
            get { return ImportFunctions.purple_savedstatus_get_type(CurrentObject); }
            set { ImportFunctions.purple_savedstatus_set_type(CurrentObject, value);}
        }
    }
}
