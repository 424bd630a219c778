using System;
using System.Collections.Generic;
using System.IO;

namespace fentaVel.PrivacyProtection
{
    /// <summary>
    /// The privacy protection list: the SAP table fields that hold personal data. It is read once from
    /// <see cref="ListFileName"/> beside the assembly: a line "TABLE;FIELD", '#' starts a comment.
    /// </summary>
    public sealed class PrivacyProtectionListManager
    {
        public const string ListFileName = "PrivacyProtectionList.txt";

        private static readonly Lazy<PrivacyProtectionListManager> LazyInstance = new Lazy<PrivacyProtectionListManager>(
            () => new PrivacyProtectionListManager(Path.Combine(Path.GetDirectoryName(typeof(PrivacyProtectionListManager).Assembly.Location) ?? AppContext.BaseDirectory, ListFileName)));

        private readonly HashSet<string> _fields = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        private PrivacyProtectionListManager(string path)
        {
            foreach (var line in File.ReadAllLines(path))
            {
                var entry = line.Split('#')[0].Trim();
                if (entry.Length == 0)
                {
                    continue;
                }

                var parts = entry.Split(';');
                if (parts.Length != 2)
                {
                    throw new InvalidDataException($"{path}: '{line}' is not 'TABLE;FIELD'");
                }

                _fields.Add(Key(parts[0], parts[1]));
            }
        }

        #region Instance

        public static PrivacyProtectionListManager Instance => LazyInstance.Value;

        #endregion

        #region ContainsField

        /// <summary>
        /// Whether <paramref name="field"/> of <paramref name="table"/> is on the list.
        /// </summary>
        public bool ContainsField(string table, string field)
        {
            return _fields.Contains(Key(table, field));
        }

        #endregion

        private static string Key(string table, string field)
        {
            return (table ?? string.Empty).Trim() + ";" + (field ?? string.Empty).Trim();
        }
    }
}
