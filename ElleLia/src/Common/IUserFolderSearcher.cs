using System.Collections.Generic;

namespace ElleLia.Common
{
    public interface IUserFolderSearcher
    {
        string CommonUserFolder { get; }

        List<string> UsersNameByFolder { get; }
    }
}
