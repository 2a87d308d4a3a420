/*
 * Peer modes numbered from 0 in declared order, ending with Unknown as 5.
 */
namespace SuperBrowserShared.Model
{
    public enum _Mode
    {
        SymmetricActive,
        SymmetricPassive,
        Client,
        Server,
        Broadcast,
        Unknown
    }
}
