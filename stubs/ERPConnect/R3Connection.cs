// Stand-in for ERPConnect.R3Connection (ERPConnect, a commercial SAP RFC client, is not served).
// The connection goes to the in-memory SAP system (SapSystem): Open checks the server (host and system number,
// or message server, SID and logon group), the client, the user and the password against the system file.
// A SAProuter prefix in Host ("router\host") is passed over. The system offers no SNC logon.
using System;
using System.Globalization;

namespace ERPConnect
{
    /// <summary>
    /// A connection to the SAP system.
    /// </summary>
    public sealed class R3Connection : IDisposable
    {
        private SapSystem _system;

        public string Host { get; set; }

        public int SystemNumber { get; set; }

        public string MessageServer { get; set; }

        public string SID { get; set; }

        public string LogonGroup { get; set; }

        public string Client { get; set; }

        public string Language { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public bool UsesLoadBalancing { get; set; }

        public bool MultithreadingEnvironment { get; set; }

        public bool Logging { get; set; }

        public string LogDir { get; set; }

        public SNCSettings SNCSettings { get; set; }

        public ClientProtocol Protocol { get; set; }

        public bool IsOpen => _system != null;

        /// <summary>
        /// Whether the SAP system is a Unicode system (known once open).
        /// </summary>
        public bool IsUnicode => _system != null && _system.Unicode;

        public string ToConnectionString()
        {
            string server = UsesLoadBalancing
                ? $"MSHOST={MessageServer} R3NAME={SID} GROUP={LogonGroup}"
                : $"ASHOST={Host} SYSNR={SystemNumber:00}";
            string snc = SNCSettings != null && SNCSettings.Enabled
                ? $" SNC_MODE=1 SNC_PARTNERNAME={SNCSettings.PartnerName} SNC_QOP={SNCSettings.QualityOfProtection}"
                : string.Empty;
            return $"{server} CLIENT={Client} LANG={Language} USER={UserName} PASSWD={Password}{snc}";
        }

        public void Open(bool loadBalancing)
        {
            UsesLoadBalancing = loadBalancing;
            Open();
        }

        public void Open()
        {
            SapSystem system = SapSystem.Load();

            if (UsesLoadBalancing)
            {
                if (!Same(MessageServer, system.MessageServer) || !Same(SID, system.SystemId))
                {
                    throw new ERPException($"RFC_COMMUNICATION_FAILURE: message server '{MessageServer}' of system '{SID}' not reached: Connection refused");
                }

                if (!string.IsNullOrEmpty(LogonGroup) && !system.LogonGroups.Exists(g => Same(g, LogonGroup)))
                {
                    throw new ERPException($"RFC_COMMUNICATION_FAILURE: logon group '{LogonGroup}' not found");
                }
            }
            else
            {
                string host = Host ?? string.Empty;
                host = host.Substring(host.LastIndexOf('\\') + 1);
                if (!Same(host, system.Host) || SystemNumber != system.SystemNumber)
                {
                    throw new ERPException($"RFC_COMMUNICATION_FAILURE: partner '{host}:sapgw{SystemNumber.ToString("00", CultureInfo.InvariantCulture)}' not reached: Connection refused");
                }
            }

            if (!Same(Client, system.Client))
            {
                throw new ERPException($"RFC_LOGON_FAILURE: client {Client} is not available in this system");
            }

            if (SNCSettings != null && SNCSettings.Enabled && string.IsNullOrEmpty(UserName))
            {
                throw new ERPException("RFC_LOGON_FAILURE: SNC logon is not offered by this system");
            }

            SapSystemUser user = system.Users.Find(u => Same(u.Name, UserName));
            if (user == null || !string.Equals(user.Password, Password, StringComparison.Ordinal))
            {
                throw new ERPException("RFC_LOGON_FAILURE: Name or password is incorrect. Please re-enter");
            }

            _system = system;
        }

        public void Ping()
        {
            EnsureOpen();
        }

        /// <summary>
        /// The function module <paramref name="name"/>; FU_NOT_FOUND when the system does not have it.
        /// </summary>
        public RFCFunction CreateFunction(string name)
        {
            EnsureOpen();

            return SapFunctions.Create((name ?? string.Empty).ToUpperInvariant(), this, _system)
                   ?? throw new ERPException($"FU_NOT_FOUND: function module {name} not found", "FU_NOT_FOUND");
        }

        public void Close()
        {
            _system = null;
        }

        public void Dispose()
        {
            Close();
        }

        internal void EnsureOpen()
        {
            if (_system == null)
            {
                throw new ERPException("RFC_INVALID_HANDLE: connection is closed");
            }
        }

        private static bool Same(string a, string b)
        {
            return string.Equals(a ?? string.Empty, b ?? string.Empty, StringComparison.OrdinalIgnoreCase);
        }
    }
}
