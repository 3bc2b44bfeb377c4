/*
 * Records load figures for one server address and gathers them in a keyed collection. The key
 * joins ServerType and Address, so the same address under two server types gives two entries.
 * Adding a second item with an equal key makes KeyedCollection throw ArgumentException.
 */
using System.Collections.ObjectModel;

namespace Dranovan.UserManager.DataContract.Statistical
{
    public class ServerAddressLoad
    {
        private string fAddress;
        public string Address
        {
            get { return fAddress; }
            set { fAddress = value; }
        }


        private int fServerType;
        public int ServerType 
        {
            get { return fServerType; }
            set { fServerType = value; }
        }


        private int fConcurrentSessions;
        public int ConcurrentSessions
        {
            get { return fConcurrentSessions; }
            set { fConcurrentSessions = value; }
        }


        private float fSession;
        public float Session 
        {
            get { return fSession; }
            set { fSession = value; }
        }


        private int fMaxConcurrentSessions;
        public int MaxConcurrentSessions
        {
            get { return fMaxConcurrentSessions; }
            set { fMaxConcurrentSessions = value; }
        }

        /// <summary>
        /// Example: ServerType 2 and Address "hostA" give "2_hostA"; a null Address gives "2_".
        /// </summary>
        public string GetServerKey()
        {
            return ServerType + "_" + Address;
        }
    }

    public class ServerAddressLoadCollection : KeyedCollection<string, ServerAddressLoad>
    {
        /// <summary>
        /// The key is taken when an item is added, so changing ServerType or Address afterwards
        /// leaves the stored key stale.
        /// </summary>
        protected override string GetKeyForItem(ServerAddressLoad item)
        {
            return item.GetServerKey();
        }
    }
}
