// Part of the stand-in for ERPConnect (a commercial SAP RFC client that is not served): the SAP system behind it.
// An in-memory SAP system read from a JSON file: the path in the environment variable ERPCONNECT_SAP_SYSTEM,
// else sap-system.json beside this assembly. The file is read at each R3Connection.Open.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace ERPConnect
{
    /// <summary>
    /// The in-memory SAP system: logon data, installation number, function modules and tables.
    /// </summary>
    internal sealed class SapSystem
    {
        internal const string EnvironmentVariable = "ERPCONNECT_SAP_SYSTEM";

        private static readonly JsonSerializerOptions Options = new JsonSerializerOptions
        {
            PropertyNameCaseInsensitive = true,
            ReadCommentHandling = JsonCommentHandling.Skip,
            AllowTrailingCommas = true
        };

        /// <summary>
        /// The system id (SID), checked with load balancing.
        /// </summary>
        public string SystemId { get; set; }

        public string Host { get; set; }

        public int SystemNumber { get; set; }

        public string MessageServer { get; set; }

        public List<string> LogonGroups { get; set; } = new List<string>();

        public string Client { get; set; }

        public bool Unicode { get; set; }

        public string InstallationNumber { get; set; }

        public List<SapSystemUser> Users { get; set; } = new List<SapSystemUser>();

        /// <summary>
        /// The function modules installed: RPY_TABLE_READ, CMO_GET_INSTNO, /SDF/CMO_GET_INSTNO; any other name is the read function.
        /// </summary>
        public List<string> Functions { get; set; } = new List<string>();

        public List<SapSystemTable> Tables { get; set; } = new List<SapSystemTable>();

        public static SapSystem Load()
        {
            string path = Environment.GetEnvironmentVariable(EnvironmentVariable);
            if (string.IsNullOrWhiteSpace(path))
            {
                path = Path.Combine(Path.GetDirectoryName(typeof(SapSystem).Assembly.Location) ?? AppContext.BaseDirectory, "sap-system.json");
            }

            if (!File.Exists(path))
            {
                throw new ERPException($"RFC_COMMUNICATION_FAILURE: no SAP system, file '{path}' not found");
            }

            return JsonSerializer.Deserialize<SapSystem>(File.ReadAllText(path), Options);
        }

        public SapSystemTable FindTable(string name)
        {
            return Tables.Find(t => string.Equals(t.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        public bool HasFunction(string name)
        {
            return Functions.Exists(f => string.Equals(f, name, StringComparison.OrdinalIgnoreCase));
        }
    }
}
