// Stand-in for Redemption (Outlook COM library, needs Outlook): not reachable by any job; logging on throws NotSupportedException.
using System;

namespace Redemption
{
    public class RDOPstStore
    {
    }

    public class RDOSession
    {
        public RDOPstStore LogonPstStore(string path, int format, string displayName, string password, object encryption)
        {
            throw new NotSupportedException("Redemption (Outlook COM) is not available.");
        }
    }
}
