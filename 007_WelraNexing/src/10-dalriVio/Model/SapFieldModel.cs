/*
 * Holds one field's metadata in plain settable properties: name, description, data type, length,
 * decimals, key flag, index and offset. No value is checked.
 */
using System;

namespace dalriVio.Model
{
    public sealed class SapFieldModel
    {
        public string Name { get; set; }

        public string Description { get; set; }



        public string SapDataType { get; set; }

        public int Length { get; set; }

        public int Decimals { get; set; }



        public bool IsKeyField { get; set; }

        public int Index { get; set; }

        public int Offset { get; set; }
    }
}
