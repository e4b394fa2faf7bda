/*
 * Holds the unit's settings table and fills it with default items when constructed. Each item is a
 * value-type struct boxed in a Hashtable under its tag. To change an item, a caller must copy it
 * out, change the copy and store it back under the same tag. The Value setter tracks changes
 * through IsModified, and the constructor clears that flag so that a fresh table starts with
 * nothing modified.
 */
namespace Falcon_Profiler
{
    using System;
    using System.Collections;

    public enum Measurement
    {
        general,
        minutes,
        seconds,
        milisecond_100th
    }

    public enum NVRAM_DataTypes
    {
        Int,
        Int16,
        Int8,
        HEX32,
        String
    }

    public enum NVRAM_Section
    {
        All,
        Pots,
        Power,
        SMS,
        Tracking
    }

    /// <summary>
    /// The unit's settings, keyed in hashNVRAM by the Tag of the control that shows each one.
    /// MinVal and MaxVal are in stored units; for String items they bound the length.
    /// </summary>
    public class NVRAM_Structure
    {
        public struct NVRAMitemStruct
        {
            public string TAG;
            public string Name;
            public string DefaultVal;
            public long MinVal;
            public long MaxVal;
            public NVRAM_DataTypes DataType;
            public NVRAM_Section Section;
            public bool InUse;
            public bool IsModified;
            private string value;

            /// <summary>
            /// Setting a text other than the one held marks the item modified.
            /// </summary>
            public string Value
            {
                get
                {
                    return value;
                }
                set
                {
                    // The comparison is ordinal string inequality. Assigning the same text again
                    // (for example "F6780000" to E4) leaves IsModified as it was, and a null held
                    // value followed by any non-null text counts as a change.
                    if (value != this.value)
                    {
                        IsModified = true;
                    }
                    this.value = value;
                }
            }
        }

        /// <summary>
        /// Keys are tag strings and values are boxed NVRAMitemStruct copies. Changing a struct read
        /// from here has no effect until it is written back with hashNVRAM[tag] = item, and writing
        /// under an existing tag replaces that entry.
        /// </summary>
        public Hashtable hashNVRAM = new Hashtable();

        /// <summary>
        /// Bit x of the trigger value E4.
        /// </summary>
        public bool[] userTriggers = new bool[32];

        /// <summary>
        /// Every default item is created in the Tracking section with InUse false. The range and
        /// default of each item are in stored units, so E3 times are in seconds: 3600 is shown to a
        /// user working in minutes as 60.
        /// </summary>
        public NVRAM_Structure()
        {
            addItem("E3 [000]", "Periodic position message time", NVRAM_DataTypes.Int, 1800, 604800, "3600");
            addItem("E3 [001]", "Instant/alert message time", NVRAM_DataTypes.Int, 300, 604800, "1800");
            addItem("E3 [003]", "Minimum GPS satellites", NVRAM_DataTypes.Int, 0, 6, "5");
            addItem("E1 [000]", "LTO configuration status", NVRAM_DataTypes.String, 0, 19, "");
            addItem("E1 [002]", "Tracking message header", NVRAM_DataTypes.String, 0, 19, "");
            addItem("E1 [003]", "Instant/alert message header", NVRAM_DataTypes.String, 0, 19, "");
            addItem("C6", "SMS destination", NVRAM_DataTypes.String, 0, 50, "");
            // The upper bound 0xFFFFFFFF does not fit in an int, which is one reason MinVal and
            // MaxVal are long.
            addItem("E4", "Trigger value", NVRAM_DataTypes.HEX32, 0, 0xFFFFFFFF, "F6780000");
        }

        private void addItem(string tag, string name, NVRAM_DataTypes dataType, long minVal, long maxVal, string defaultVal)
        {
            NVRAMitemStruct item = new NVRAMitemStruct();
            item.TAG = tag;
            item.Name = name;
            item.DataType = dataType;
            item.Section = NVRAM_Section.Tracking;
            item.MinVal = minVal;
            item.MaxVal = maxVal;
            item.DefaultVal = defaultVal;
            // Setting Value from the struct's initial null marks the item modified, so the next
            // line has to clear the flag again; without it, every default would count as modified.
            item.Value = defaultVal;
            item.IsModified = false;
            // The indexer overwrites, so a repeated tag keeps only the last item added.
            hashNVRAM[tag] = item;
        }
    }
}
