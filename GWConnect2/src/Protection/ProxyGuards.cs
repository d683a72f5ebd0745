// Integrity guards and initialisers that the generated GroupWise proxy's protected classes call and
// that no part held; they work as the ones in Guards.cs: the integrity check compares the real
// digest with the stored value and halts by throwing when they differ, the initialisers have nothing
// to prepare.
namespace Protection
{
    internal static class IntegrityGuard
    {
        public static string ComputeTokenHash(string value, string salt)
        {
            return IntegrityCheck.ComputeHash(value, salt);
        }

        public static void Halt()
        {
            IntegrityCheck.Fail();
        }
    }
}

internal static class RuntimeGuard
{
    public static void Initialize()
    {
    }
}

internal static class ModuleInitializer
{
    public static void Run()
    {
    }
}

internal static class ModuleSetup
{
    public static void Initialize()
    {
    }
}
