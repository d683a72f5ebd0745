namespace ElleLia.Enums
{
    public enum RBuddyStatus
    {
        ROnline = 0, // В сети
        RAway = 1,       // Отошел
        RBusy = 2,    // Занят
        ROffline = 3,    // Не в сети
    }
}
