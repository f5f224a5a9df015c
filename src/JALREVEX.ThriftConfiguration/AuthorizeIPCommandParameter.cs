/*
 * Carries authorized IPv4 and IPv6 entries as a command parameter. For each address family there
 * is a list of single addresses, a list of range starts and a list of range ends. Each property
 * reads and writes its own backing list directly and raises no change notification. All six lists
 * stay null until a caller assigns them.
 */
using System.Collections.Generic;

namespace JALREVEX.ThriftConfiguration
{
    public class AuthorizeIPCommandParameter : CommandParameter
    {
        private List<string> _authorizeIP4Addresses;
        /// <summary>
        /// Range starts and ends are kept in separate fields, and nothing in this class keeps the
        /// two lists the same length or pairs up their entries.
        /// </summary>
        private List<string> _authorizeIP4StartIpRange;
        private List<string> _authorizeIP4EndIpRange;
        private List<string> _authorizeIP6Addresses;
        private List<string> _authorizeIP6StartIpRange;
        private List<string> _authorizeIP6EndIpRange;

        public List<string> AuthorizeIP4Addresses
        {
            get { return _authorizeIP4Addresses; }
            set { _authorizeIP4Addresses = value; }
        }

        public List<string> AuthorizeIP4StartIpRange
        {
            get { return _authorizeIP4StartIpRange; }
            set { _authorizeIP4StartIpRange = value; }
        }

        public List<string> AuthorizeIP4EndIpRange
        {
            get { return _authorizeIP4EndIpRange; }
            set { _authorizeIP4EndIpRange = value; }
        }

        public List<string> AuthorizeIP6Addresses
        {
            get { return _authorizeIP6Addresses; }
            set { _authorizeIP6Addresses = value; }
        }

        public List<string> AuthorizeIP6StartIpRange
        {
            get { return _authorizeIP6StartIpRange; }
            set { _authorizeIP6StartIpRange = value; }
        }

        public List<string> AuthorizeIP6EndIpRange
        {
            get { return _authorizeIP6EndIpRange; }
            set { _authorizeIP6EndIpRange = value; }
        }
    }
}
