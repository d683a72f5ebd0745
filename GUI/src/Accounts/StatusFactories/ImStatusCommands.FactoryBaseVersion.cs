using ElleLia.Abstract;
using ElleLia.Enums;

namespace GUI.Accounts.StatusFactories
{
    public class ImStatusCommands : BaseAccountCommandFactory
    {
        public ImStatusCommands(IStatusCommander account)
            : base(account)
        {
        }
    }
}
