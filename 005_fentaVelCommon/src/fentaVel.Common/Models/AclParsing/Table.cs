/*
 * Describes one table in a serializable data contract: its name plus lists of alias and field
 * names, which both constructors start empty.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace fentaVel.Common.Models.AclParsing {
    [Serializable]
    [DataContract(Namespace = "http://www.vendor.example")]
    public sealed class Table {
        public Table(string tableName) {
            Name = tableName;
            Aliases = new List<string>();
            Fields = new List<string>();
        }

        /// <summary>
        /// The parameterless constructor yields an empty name and empty lists rather than nulls.
        /// </summary>
        public Table() : this("") { }

        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public List<string> Aliases { get; set; }
        [DataMember]
        public List<string> Fields { get; set; }
    }
}
