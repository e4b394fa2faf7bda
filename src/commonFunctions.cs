/*
 * Binds groups of WinForms controls to entries of an NVRAM_Structure table and sends those entries
 * to a unit over leoComms. Each control's Tag is its key into hashNVRAM. loadForm and
 * applyDefaults copy an entry's Value or DefaultVal into the control and set InUse, and saveValue
 * optionally runs validate, then copies control state back into Value. The save*Settings methods
 * then connect, send one "SET <TAG> <Value>" command per chosen entry, report failures in one
 * message box and disconnect. A wait panel shares its link through the static tempSerialcomm field
 * so a Cancel link can flag it, and WMI queries plus boot-string parsing identify the attached
 * device and its model.
 */
namespace Falcon_Profiler
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Globalization;
    using System.Management;
    using System.Windows.Forms;

    /// <summary>
    /// Holds no state apart from tempSerialcomm, and every public member is static, so callers use
    /// the class without an instance.
    /// </summary>
    internal class commonFunctions
    {
        /// <summary>
        /// Link remembered by the latest enableWaitPanel call so the Cancel click handler can reach
        /// it. Every call overwrites it, even with null, so only one wait panel's link is tracked
        /// at a time.
        /// </summary>
        private static leoComms tempSerialcomm;

        /// <summary>
        /// Loads with no unit conversion. Passing general for both display and store makes every
        /// converting branch below fall through to the plain copy.
        /// </summary>
        public static void loadForm(ArrayList coll, NVRAM_Structure nvram_data)
        {
            loadForm(coll, nvram_data, Measurement.general, Measurement.general);
        }

        /// <summary>
        /// Fills each control in coll from the hashNVRAM entry named by its Tag and marks that
        /// entry InUse, which is what later lets saveGenericSettings include it. Each control type
        /// is handled inside its own try with an empty catch, so a bad Tag, a missing key or a
        /// failed cast skips just that control and loading goes on. display and store choose a
        /// conversion between the shown and the stored value. Only the minutes/seconds and
        /// general/milisecond_100th pairs are handled; any other mismatched pair shows the raw
        /// value.
        /// </summary>
        public static void loadForm(ArrayList coll, NVRAM_Structure nvram_data, Measurement display, Measurement store)
        {
            foreach (Control control in coll)
            {
                Label label;
                NVRAM_Structure.NVRAMitemStruct item;
                TextBox textBox;
                double result;
                int number;
                ComboBox comboBox;
                int index;
                CheckBox checkBox;
                Dotnetrix.Controls.TrackBar trackBar;
                ListBox listBox;
                // An empty label is a range caption and gets MinVal and MaxVal joined by " - ". A
                // label that already has text instead names the entry: that text, prefixed by the
                // panel heading from getHeading, becomes item.Name, which validate and the save
                // error lists put in their messages.
                if (control is Label)
                {
                    label = (Label) control;
                    try
                    {
                        // The Tag must hold a hashNVRAM key. A null Tag, or a key that is not in
                        // the table, ends up in the empty catch below and the label is left as it
                        // was.
                        item = (NVRAM_Structure.NVRAMitemStruct) nvram_data.hashNVRAM[label.Tag.ToString()];
                        if (label.Text == "")
                        {
                            if (display != store)
                            {
                                try
                                {
                                    // For general/milisecond_100th the range is shown multiplied
                                    // by 100, so a stored range of 1 to 50 shows as "100 - 5000".
                                    // The thrown exception sends every other mismatched pair to
                                    // the unscaled text in the catch.
                                    if ((display == Measurement.general) && (store == Measurement.milisecond_100th))
                                    {
                                        label.Text = (item.MinVal * 100.0).ToString() + " - " + (item.MaxVal * 100.0).ToString();
                                    }
                                    else
                                    {
                                        throw new Exception();
                                    }
                                }
                                catch
                                {
                                    label.Text = item.MinVal.ToString() + " - " + item.MaxVal.ToString();
                                }
                            }
                            else
                            {
                                label.Text = item.MinVal.ToString() + " - " + item.MaxVal.ToString();
                            }
                        }
                        else
                        {
                            // The edited item is stored back under the same key, as every branch
                            // in this method does after changing an item.
                            item.Name = getHeading(label) + label.Text;
                            item.InUse = true;
                            nvram_data.hashNVRAM[label.Tag.ToString()] = item;
                        }
                    }
                    catch
                    {
                    }
                }
                if (control is TextBox)
                {
                    textBox = (TextBox) control;
                    try
                    {
                        // Text boxes get the stored value, converted for display when display and
                        // store differ.
                        item = (NVRAM_Structure.NVRAMitemStruct) nvram_data.hashNVRAM[textBox.Tag.ToString()];
                        if (display != store)
                        {
                            try
                            {
                                // Stored seconds are shown as whole minutes by integer division,
                                // so 150 shows as 2 and the remaining 30 seconds are dropped. In
                                // the other pair the stored number is multiplied by 100, so 7
                                // shows as 700. Text that does not parse as a long, or an
                                // unhandled pair, lands in the catch and is shown as stored.
                                if ((display == Measurement.minutes) && (store == Measurement.seconds))
                                {
                                    textBox.Text = (long.Parse(item.Value) / 60L).ToString();
                                }
                                else if ((display == Measurement.general) && (store == Measurement.milisecond_100th))
                                {
                                    textBox.Text = (long.Parse(item.Value) * 100L).ToString();
                                }
                                else
                                {
                                    throw new Exception();
                                }
                            }
                            catch
                            {
                                textBox.Text = item.Value;
                            }
                        }
                        else
                        {
                            // With no conversion, integer types are parsed with the invariant
                            // culture and printed again, which drops group separators: "1,000"
                            // shows as 1000. Text that does not parse is shown unchanged.
                            if (((item.DataType == NVRAM_DataTypes.Int) || (item.DataType == NVRAM_DataTypes.Int16)) || (item.DataType == NVRAM_DataTypes.Int8))
                            {
                                result = 0.0;
                                if (double.TryParse(item.Value, NumberStyles.Number, NumberFormatInfo.InvariantInfo, out result))
                                {
                                    textBox.Text = result.ToString();
                                }
                                else
                                {
                                    textBox.Text = item.Value;
                                }
                            }
                            else if (item.DataType == NVRAM_DataTypes.HEX32)
                            {
                                number = 0;
                                // HEX32 values are held as hexadecimal text and shown in decimal,
                                // so "FF" shows as 255 and "FFFFFFFF" as -1. Text that is not
                                // valid hex of up to 32 bits is shown as stored.
                                if (int.TryParse(item.Value, NumberStyles.AllowHexSpecifier, NumberFormatInfo.InvariantInfo, out number))
                                {
                                    textBox.Text = number.ToString();
                                }
                                else
                                {
                                    textBox.Text = item.Value;
                                }
                            }
                            else
                            {
                                textBox.Text = item.Value;
                            }
                        }
                        // InUse is set on every path that reaches here, including the fallbacks
                        // that show the raw text.
                        item.InUse = true;
                        nvram_data.hashNVRAM[textBox.Tag.ToString()] = item;
                    }
                    catch
                    {
                    }
                }
                if (control is ComboBox)
                {
                    comboBox = (ComboBox) control;
                    try
                    {
                        item = (NVRAM_Structure.NVRAMitemStruct) nvram_data.hashNVRAM[comboBox.Tag.ToString()];
                        // The stored number is first searched as item text. FindString matches the
                        // first item that starts with that text, ignoring case, so 1 can select an
                        // item "10" if it comes first. If nothing matches, the number is used as a
                        // position, and a value that does not parse becomes 0. A position past the
                        // item count throws, the empty catch absorbs it, and InUse stays unset for
                        // that entry.
                        number = 0;
                        int.TryParse(item.Value, out number);
                        index = comboBox.FindString(number.ToString());
                        if (index != -1)
                        {
                            comboBox.SelectedIndex = index;
                        }
                        else if (number > -1)
                        {
                            comboBox.SelectedIndex = number;
                        }
                        else
                        {
                            comboBox.SelectedIndex = 0;
                        }
                        item.InUse = true;
                        nvram_data.hashNVRAM[comboBox.Tag.ToString()] = item;
                    }
                    catch
                    {
                    }
                }
                if (control is CheckBox)
                {
                    checkBox = (CheckBox) control;
                    try
                    {
                        item = (NVRAM_Structure.NVRAMitemStruct) nvram_data.hashNVRAM[checkBox.Tag.ToString()];
                        // Only a stored value of exactly 1 checks the box. 0, any other number, or
                        // text that does not parse leaves it unchecked.
                        number = 0;
                        int.TryParse(item.Value, out number);
                        if (number == 1)
                        {
                            checkBox.Checked = true;
                        }
                        else
                        {
                            checkBox.Checked = false;
                        }
                        item.InUse = true;
                        nvram_data.hashNVRAM[checkBox.Tag.ToString()] = item;
                    }
                    catch
                    {
                    }
                }
                if (control is Dotnetrix.Controls.TrackBar)
                {
                    trackBar = (Dotnetrix.Controls.TrackBar) control;
                    try
                    {
                        item = (NVRAM_Structure.NVRAMitemStruct) nvram_data.hashNVRAM[trackBar.Tag.ToString()];
                        // Text gets the raw stored string, while the position gets its integer, 0
                        // when the string does not parse.
                        trackBar.Text = item.Value;
                        number = 0;
                        int.TryParse(item.Value, out number);
                        trackBar.Value = number;
                        item.InUse = true;
                        nvram_data.hashNVRAM[trackBar.Tag.ToString()] = item;
                    }
                    catch
                    {
                    }
                }
                if (control is ListBox)
                {
                    listBox = (ListBox) control;
                    try
                    {
                        item = (NVRAM_Structure.NVRAMitemStruct) nvram_data.hashNVRAM[listBox.Tag.ToString()];
                        // The stored integer is the selected row index, 0 when it does not parse.
                        number = 0;
                        int.TryParse(item.Value, out number);
                        listBox.SelectedIndex = number;
                        item.InUse = true;
                        nvram_data.hashNVRAM[listBox.Tag.ToString()] = item;
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Saves with no unit conversion and with validation on.
        /// </summary>
        public static bool saveValue(ArrayList coll, NVRAM_Structure nvram_data)
        {
            return saveValue(coll, nvram_data, Measurement.general, Measurement.general);
        }

        /// <summary>
        /// Saves with the given conversion and with validation on.
        /// </summary>
        public static bool saveValue(ArrayList coll, NVRAM_Structure nvram_data, Measurement display, Measurement store)
        {
            return saveValue(coll, nvram_data, display, store, true);
        }

        /// <summary>
        /// Copies each control's state back into its hashNVRAM entry. When validatBeforeSaving is
        /// set, validate checks the text boxes first, and a failure returns false before any entry
        /// is written, so a failed check leaves the table as it was. Labels are ignored here and
        /// InUse is not changed, so saving alone does not add entries to what saveGenericSettings
        /// sends. The method returns true once the loop ends, even if some controls were skipped by
        /// their empty catches.
        /// </summary>
        public static bool saveValue(ArrayList coll, NVRAM_Structure nvram_data, Measurement display, Measurement store, bool validatBeforeSaving)
        {
            if (validatBeforeSaving && !validate(coll, nvram_data, display, store))
            {
                return false;
            }
            foreach (Control control in coll)
            {
                TextBox textBox;
                NVRAM_Structure.NVRAMitemStruct item;
                int hexNumber;
                ComboBox comboBox;
                int itemNumber;
                CheckBox checkBox;
                Dotnetrix.Controls.TrackBar trackBar;
                ListBox listBox;
                if (control is TextBox)
                {
                    textBox = (TextBox) control;
                    try
                    {
                        item = (NVRAM_Structure.NVRAMitemStruct) nvram_data.hashNVRAM[textBox.Tag.ToString()];
                        if (display != store)
                        {
                            try
                            {
                                // This undoes loadForm's conversion. Minutes are multiplied by 60,
                                // so 3 is stored as "180". In the other pair the text is divided
                                // by 100 with integer division, so both 750 and 799 store "7".
                                // Text that does not parse as an int, or an unhandled pair, is
                                // stored exactly as typed.
                                if ((display == Measurement.minutes) && (store == Measurement.seconds))
                                {
                                    item.Value = (int.Parse(textBox.Text) * 60).ToString();
                                }
                                else if ((display == Measurement.general) && (store == Measurement.milisecond_100th))
                                {
                                    item.Value = (int.Parse(textBox.Text) / 100).ToString();
                                }
                                else
                                {
                                    throw new Exception();
                                }
                            }
                            catch
                            {
                                item.Value = textBox.Text;
                            }
                        }
                        else
                        {
                            item.Value = textBox.Text;
                        }
                        // HEX32 entries typed in decimal go back as upper-case hex, so 255 becomes
                        // "FF" and -1 becomes "FFFFFFFF". Text that is not a decimal int is kept
                        // as typed.
                        if (item.DataType == NVRAM_DataTypes.HEX32)
                        {
                            hexNumber = 0;
                            if (int.TryParse(item.Value, out hexNumber))
                            {
                                item.Value = hexNumber.ToString("X");
                            }
                        }
                        nvram_data.hashNVRAM[textBox.Tag.ToString()] = item;
                    }
                    catch
                    {
                    }
                }
                if (control is ComboBox)
                {
                    comboBox = (ComboBox) control;
                    try
                    {
                        // The selected item's text is stored. With nothing selected, SelectedItem
                        // is null, the ToString call throws, and the entry keeps its old value.
                        item = (NVRAM_Structure.NVRAMitemStruct) nvram_data.hashNVRAM[comboBox.Tag.ToString()];
                        item.Value = comboBox.SelectedItem.ToString();
                        // For integer types, an item whose text is not a number is stored by its
                        // position instead, so picking the third entry "High" stores "2".
                        if (((item.DataType == NVRAM_DataTypes.Int) || (item.DataType == NVRAM_DataTypes.Int8)) || (item.DataType == NVRAM_DataTypes.Int16))
                        {
                            itemNumber = 0;
                            if (!int.TryParse(item.Value, out itemNumber))
                            {
                                item.Value = comboBox.SelectedIndex.ToString();
                            }
                        }
                        nvram_data.hashNVRAM[comboBox.Tag.ToString()] = item;
                    }
                    catch
                    {
                    }
                }
                if (control is CheckBox)
                {
                    checkBox = (CheckBox) control;
                    try
                    {
                        item = (NVRAM_Structure.NVRAMitemStruct) nvram_data.hashNVRAM[checkBox.Tag.ToString()];
                        // Stored as "1" or "0", the same encoding that loadForm and applyDefaults
                        // read back.
                        if (checkBox.Checked)
                        {
                            item.Value = "1";
                        }
                        else
                        {
                            item.Value = "0";
                        }
                        nvram_data.hashNVRAM[checkBox.Tag.ToString()] = item;
                    }
                    catch
                    {
                    }
                }
                if (control is Dotnetrix.Controls.TrackBar)
                {
                    trackBar = (Dotnetrix.Controls.TrackBar) control;
                    try
                    {
                        item = (NVRAM_Structure.NVRAMitemStruct) nvram_data.hashNVRAM[trackBar.Tag.ToString()];
                        // The position is stored as decimal text.
                        item.Value = trackBar.Value.ToString();
                        nvram_data.hashNVRAM[trackBar.Tag.ToString()] = item;
                    }
                    catch
                    {
                    }
                }
                if (control is ListBox)
                {
                    listBox = (ListBox) control;
                    try
                    {
                        item = (NVRAM_Structure.NVRAMitemStruct) nvram_data.hashNVRAM[listBox.Tag.ToString()];
                        // The selected row index is stored. With no selection it is -1.
                        item.Value = listBox.SelectedIndex.ToString();
                        nvram_data.hashNVRAM[listBox.Tag.ToString()] = item;
                    }
                    catch
                    {
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Looks for a caption two levels up: the label's parent's parent must be a Panel, and the
        /// text of the first child there whose Name contains "Heading_" is returned, followed by "
        /// : ". A missing parent, a grandparent that is not a Panel, or no such child gives an
        /// empty string, so the entry name is then just the label text.
        /// </summary>
        private static string getHeading(Label l)
        {
            try
            {
                Panel parent = (Panel) l.Parent.Parent;
                foreach (Control control in parent.Controls)
                {
                    if (control.Name.Contains("Heading_"))
                    {
                        return (control.Text + " : ");
                    }
                }
            }
            catch
            {
            }
            return "";
        }

        /// <summary>
        /// Checks each text box's value against its entry's limits after the same conversion
        /// saveValue applies, and stops at the first failure with a warning naming the entry. The
        /// converted text is only checked; nothing is written to hashNVRAM. Other control types are
        /// not checked, and a text box whose lookup throws is passed over rather than failing.
        /// </summary>
        private static bool validate(ArrayList coll, NVRAM_Structure nvram_data, Measurement display, Measurement store)
        {
            foreach (Control control in coll)
            {
                TextBox textBox;
                NVRAM_Structure.NVRAMitemStruct item;
                bool isValid;
                long number;
                if (control is TextBox)
                {
                    textBox = (TextBox) control;
                    try
                    {
                        item = (NVRAM_Structure.NVRAMitemStruct) nvram_data.hashNVRAM[textBox.Tag.ToString()];
                        if (display != store)
                        {
                            try
                            {
                                if ((display == Measurement.minutes) && (store == Measurement.seconds))
                                {
                                    item.Value = (int.Parse(textBox.Text) * 60).ToString();
                                }
                                else if ((display == Measurement.general) && (store == Measurement.milisecond_100th))
                                {
                                    item.Value = (int.Parse(textBox.Text) / 100).ToString();
                                }
                                else
                                {
                                    throw new Exception();
                                }
                            }
                            catch
                            {
                                item.Value = textBox.Text;
                            }
                        }
                        else
                        {
                            item.Value = textBox.Text;
                        }
                        isValid = true;
                        // Integer types must parse as a long and lie within MinVal to MaxVal
                        // inclusive. With limits 1 to 60 in a minutes/seconds view, typing 3
                        // becomes 180 and fails, while typing 1 becomes 60 and passes.
                        if (((item.DataType == NVRAM_DataTypes.Int) || (item.DataType == NVRAM_DataTypes.Int8)) || (item.DataType == NVRAM_DataTypes.Int16))
                        {
                            if (long.TryParse(item.Value, out number))
                            {
                                isValid = (number >= item.MinVal) && (number <= item.MaxVal);
                            }
                            else
                            {
                                isValid = false;
                            }
                        }
                        else if (item.DataType == NVRAM_DataTypes.String)
                        {
                            // Strings are checked by length, so limits 0 to 16 accept any text up
                            // to 16 characters. Every other data type passes.
                            isValid = (item.Value.Length >= item.MinVal) && (item.Value.Length <= item.MaxVal);
                        }
                        if (!isValid)
                        {
                            // The warning is raised here, before saveValue returns false.
                            MessageBox.Show("Invalid value for " + item.Name, " CAUTION ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                    }
                    catch
                    {
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Applies defaults with no unit conversion.
        /// </summary>
        public static void applyDefaults(ArrayList coll, NVRAM_Structure nvram_data)
        {
            applyDefaults(coll, nvram_data, Measurement.general, Measurement.general);
        }

        /// <summary>
        /// Works like loadForm but reads DefaultVal instead of Value, and fills only text boxes,
        /// combo boxes and check boxes. Labels, track bars and list boxes keep what they show. Each
        /// entry it fills is marked InUse. Only the controls change; item.Value stays as it was
        /// until saveValue copies the controls back.
        /// </summary>
        public static void applyDefaults(ArrayList coll, NVRAM_Structure nvram_data, Measurement display, Measurement store)
        {
            foreach (Control control in coll)
            {
                TextBox textBox;
                NVRAM_Structure.NVRAMitemStruct item;
                double result;
                ComboBox comboBox;
                int number;
                int index;
                int checkedNumber;
                CheckBox checkBox;
                if (control is TextBox)
                {
                    textBox = (TextBox) control;
                    try
                    {
                        item = (NVRAM_Structure.NVRAMitemStruct) nvram_data.hashNVRAM[textBox.Tag.ToString()];
                        if (display != store)
                        {
                            try
                            {
                                // Uses the same conversions as loadForm, applied to the default: a
                                // default of 600 seconds shows as 10 minutes.
                                if ((display == Measurement.minutes) && (store == Measurement.seconds))
                                {
                                    textBox.Text = (long.Parse(item.DefaultVal) / 60L).ToString();
                                }
                                else if ((display == Measurement.general) && (store == Measurement.milisecond_100th))
                                {
                                    textBox.Text = (long.Parse(item.DefaultVal) * 100L).ToString();
                                }
                                else
                                {
                                    throw new Exception();
                                }
                            }
                            catch
                            {
                                textBox.Text = item.DefaultVal;
                            }
                        }
                        else
                        {
                            // With no conversion, integer defaults are printed again after an
                            // invariant-culture parse. There is no HEX32 branch here, so a hex
                            // default is shown as stored.
                            if (((item.DataType == NVRAM_DataTypes.Int16) || (item.DataType == NVRAM_DataTypes.Int16)) || ((item.DataType == NVRAM_DataTypes.Int8) || (item.DataType == NVRAM_DataTypes.Int)))
                            {
                                result = 0.0;
                                if (double.TryParse(item.DefaultVal, NumberStyles.Number, NumberFormatInfo.InvariantInfo, out result))
                                {
                                    textBox.Text = result.ToString();
                                }
                                else
                                {
                                    textBox.Text = item.DefaultVal;
                                }
                            }
                            else
                            {
                                textBox.Text = item.DefaultVal;
                            }
                        }
                        item.InUse = true;
                        nvram_data.hashNVRAM[textBox.Tag.ToString()] = item;
                    }
                    catch
                    {
                    }
                }
                if (control is ComboBox)
                {
                    comboBox = (ComboBox) control;
                    try
                    {
                        item = (NVRAM_Structure.NVRAMitemStruct) nvram_data.hashNVRAM[comboBox.Tag.ToString()];
                        // A default that matches no item's text selects the first item. Unlike
                        // loadForm, the number is not tried as a position.
                        number = 0;
                        int.TryParse(item.DefaultVal, out number);
                        index = comboBox.FindString(number.ToString());
                        if (index != -1)
                        {
                            comboBox.SelectedIndex = index;
                        }
                        else
                        {
                            comboBox.SelectedIndex = 0;
                        }
                        item.InUse = true;
                        nvram_data.hashNVRAM[comboBox.Tag.ToString()] = item;
                    }
                    catch
                    {
                    }
                }
                if (control is CheckBox)
                {
                    checkBox = (CheckBox) control;
                    try
                    {
                        item = (NVRAM_Structure.NVRAMitemStruct) nvram_data.hashNVRAM[checkBox.Tag.ToString()];
                        checkedNumber = 0;
                        int.TryParse(item.DefaultVal, out checkedNumber);
                        if (checkedNumber == 1)
                        {
                            checkBox.Checked = true;
                        }
                        else
                        {
                            checkBox.Checked = false;
                        }
                        item.InUse = true;
                        nvram_data.hashNVRAM[checkBox.Tag.ToString()] = item;
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Sends the Pots section. The Power and SMS methods below do the same for their sections.
        /// </summary>
        public static void savePotsSettings(NVRAM_Structure nvram_data, leoComms serialcomm, bool saveOnlyModified)
        {
            saveGenericSettings(nvram_data, serialcomm, saveOnlyModified, NVRAM_Section.Pots);
        }

        public static void savePowerSettings(NVRAM_Structure nvram_data, leoComms serialcomm, bool saveOnlyModified)
        {
            saveGenericSettings(nvram_data, serialcomm, saveOnlyModified, NVRAM_Section.Power);
        }

        public static void saveSmsSettings(NVRAM_Structure nvram_data, leoComms serialcomm, bool saveOnlyModified)
        {
            saveGenericSettings(nvram_data, serialcomm, saveOnlyModified, NVRAM_Section.SMS);
        }

        /// <summary>
        /// Opens the link, then sends "SET &lt;TAG&gt; &lt;Value&gt;" for each hashNVRAM entry that
        /// is InUse and belongs to section (any section when section is All). When saveOnlyModified
        /// is set, an entry must also be flagged IsModified. Each send has a timeout argument of
        /// 1000 and waits for the OK result. Entries go out in the Hashtable's enumeration order,
        /// which follows no set order. If connect returns false, nothing is sent and no message
        /// appears. Any exception closes the link and is swallowed.
        /// </summary>
        public static void saveGenericSettings(NVRAM_Structure nvram_data, leoComms serialcomm, bool saveOnlyModified, NVRAM_Section section)
        {
            try
            {
                string response = "";
                string itemCommand = "";
                if (serialcomm.connect() == true)
                {
                    bool hasErrors = false;
                    string errors = "";
                    string serialstring = "SET ";
                    foreach (DictionaryEntry entry in nvram_data.hashNVRAM)
                    {
                        NVRAM_Structure.NVRAMitemStruct item = (NVRAM_Structure.NVRAMitemStruct) entry.Value;
                        if (!item.InUse)
                        {
                            continue;
                        }
                        if (((item.Section != section) && (section != NVRAM_Section.All)) || (saveOnlyModified && !item.IsModified))
                        {
                            continue;
                        }
                        // An entry with TAG "A1" and Value "5" is sent as "SET A1 5".
                        itemCommand = serialstring + item.TAG + " " + item.Value;
                        if (serialcomm.sendCommand(itemCommand, Falcon_Profiler.global.Result_OK, 1000, ref response, true, false) == false)
                        {
                            // A failed send is listed only when its value is non-empty, so
                            // failures of empty entries are not reported. Sending goes on after a
                            // failure either way.
                            if (item.Value != "")
                            {
                                hasErrors = true;
                                errors = errors + " * " + item.Name + " value:" + item.Value + " TAG:" + item.TAG + " Error:" + response + " MIN:" + item.MinVal + " MAX:" + item.MaxVal + Environment.NewLine;
                            }
                        }
                    }
                    if (hasErrors)
                    {
                        MessageBox.Show("The following settings could not be saved" + Environment.NewLine + Environment.NewLine + errors + Environment.NewLine + Environment.NewLine + "While there was a problem in saving the above setting(s), all other values have been saved.", "Errors", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    // The link is closed here on the normal path and in the catch when something
                    // throws.
                    serialcomm.disconnect();
                }
            }
            catch
            {
                serialcomm.disconnect();
            }
        }

        /// <summary>
        /// Lets the caller say whether this is a restore. The summary text is built and then thrown
        /// away.
        /// </summary>
        public static void saveTrackingSettings(NVRAM_Structure nvram_data, leoComms serialcomm, bool alwaysActive, bool isRestoring)
        {
            string summary = "";
            saveTrackingSettings(nvram_data, serialcomm, alwaysActive, ref summary, isRestoring);
        }

        /// <summary>
        /// Saves tracking as a normal, non-restoring save and throws away the summary.
        /// </summary>
        public static void saveTrackingSettings(NVRAM_Structure nvram_data, leoComms serialcomm, bool alwaysActive)
        {
            string summary = "";
            saveTrackingSettings(nvram_data, serialcomm, alwaysActive, ref summary, false);
        }

        /// <summary>
        /// Hands the summary back to the caller and treats the save as non-restoring, so the
        /// tracking prompt can appear.
        /// </summary>
        public static void saveTrackingSettings(NVRAM_Structure nvram_data, leoComms serialcomm, bool alwaysActive, ref string summary)
        {
            saveTrackingSettings(nvram_data, serialcomm, alwaysActive, ref summary, false);
        }

        /// <summary>
        /// Sends every Tracking-section entry between two writes of E2: E2 is set to 0 first, then
        /// the entries go out, then E2 gets its final value. Unlike saveGenericSettings, InUse and
        /// IsModified are ignored, so all tracking entries are sent, each with a timeout argument
        /// of 2000. Every command sent after the first E2 write is appended to summary, one per
        /// line. A failed connect raises an exception naming the configured COM port. That
        /// exception, and any other, is rethrown after the link is closed.
        /// </summary>
        public static void saveTrackingSettings(NVRAM_Structure nvram_data, leoComms serialcomm, bool alwaysActive, ref string summary, bool isRestoring)
        {
            try
            {
                string response = "";
                string itemCommand = "";
                if (serialcomm.connect() == true)
                {
                    bool hasErrors = false;
                    string errors = "";
                    string serialstring = "SET ";
                    string command = "";
                    command = serialstring + "E2 0";
                    // The result of this first E2 write is not checked.
                    serialcomm.sendCommand(command, Falcon_Profiler.global.Result_OK, 1000, ref response, true, false);
                    foreach (DictionaryEntry entry in nvram_data.hashNVRAM)
                    {
                        NVRAM_Structure.NVRAMitemStruct item = (NVRAM_Structure.NVRAMitemStruct) entry.Value;
                        if (item.Section != NVRAM_Section.Tracking)
                        {
                            continue;
                        }
                        itemCommand = serialstring + item.TAG + " " + item.Value;
                        if (serialcomm.sendCommand(itemCommand, Falcon_Profiler.global.Result_OK, 2000, ref response, true, false) == false)
                        {
                            if (item.Value != "")
                            {
                                hasErrors = true;
                                errors = errors + " * " + item.Name + " value:" + item.Value + " TAG:" + item.TAG + " Error:" + response + " MIN:" + item.MinVal + " MAX:" + item.MaxVal + Environment.NewLine;
                            }
                        }
                        summary = summary + itemCommand + Environment.NewLine;
                    }
                    // With alwaysActive, E2 goes to 1 without asking, and a failure of that write
                    // is not reported. Otherwise a restore writes 0, and a normal save asks the
                    // user, writing 1 on Yes and 0 on No. Only this branch adds a failed E2 write
                    // to the error list.
                    if (alwaysActive)
                    {
                        command = serialstring + "E2 1";
                        serialcomm.sendCommand(command, Falcon_Profiler.global.Result_OK, 1000, ref response, true, false);
                    }
                    else
                    {
                        if (isRestoring)
                        {
                            command = serialstring + "E2 0";
                        }
                        else
                        {
                            DialogResult result = MessageBox.Show("Would you like to turn ON Tracking?", "Tracking", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (result == DialogResult.Yes)
                            {
                                command = serialstring + "E2 1";
                            }
                            else
                            {
                                command = serialstring + "E2 0";
                            }
                        }
                        if (serialcomm.sendCommand(command, Falcon_Profiler.global.Result_OK, 1000, ref response, true, false) == false)
                        {
                            hasErrors = true;
                            errors = errors + "Error While turning tracking ON" + Environment.NewLine;
                        }
                    }
                    // The final E2 command ends the summary, so two tracking entries give a
                    // three-line summary.
                    summary = summary + command + Environment.NewLine;
                    if (hasErrors)
                    {
                        MessageBox.Show("The following settings could not be saved" + Environment.NewLine + Environment.NewLine + errors + Environment.NewLine + Environment.NewLine + "While there was a problem in saving the above setting(s), all other values have been saved.", "Errors", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    serialcomm.disconnect();
                }
                else
                {
                    throw new Exception("The unit could not be reached on " + Falcon_Profiler.Properties.Settings.Default.comPort);
                }
            }
            catch
            {
                // The link is closed and the failure goes on to the caller.
                serialcomm.disconnect();
                throw;
            }
        }

        /// <summary>
        /// Shows a wait panel without a Cancel link.
        /// </summary>
        public static Panel enableWaitPanel(Form window)
        {
            return enableWaitPanel(window, null);
        }

        /// <summary>
        /// Disables every control already on the form, then adds a 280 by 100 white panel holding a
        /// spinner image and a "Processing" label. SetChildIndex 0 puts the panel above the other
        /// controls. It is added after the disabling loop, so it stays enabled. The Cancel link is
        /// added only when serialcomm is given. The returned panel is what addStatus, removeStatus
        /// and disableWaitPanel expect.
        /// </summary>
        public static Panel enableWaitPanel(Form window, leoComms serialcomm)
        {
            // Stored before the panel is built, so a Cancel click on this panel reaches this link.
            tempSerialcomm = serialcomm;
            foreach (Control control in window.Controls)
            {
                control.Enabled = false;
            }
            Panel panel = new Panel
            {
                Name = "waitPan",
                Size = new Size(280, 100),
                BackColor = Color.White
            };
            panel.BringToFront();
            PictureBox box = new PictureBox();
            Label l = new Label();
            panel.Controls.Add(box);
            panel.Controls.Add(l);
            // Centred in the client area: on a 600 by 400 client the panel sits at left 160 and
            // top 150.
            panel.Left = (window.ClientSize.Width - panel.Width) / 2;
            panel.Top = (window.ClientSize.Height - panel.Height) / 2;
            panel.BorderStyle = BorderStyle.FixedSingle;
            box.BackColor = Color.Transparent;
            box.SizeMode = PictureBoxSizeMode.StretchImage;
            window.Controls.Add(panel);
            window.Controls.SetChildIndex(panel, 0);
            try
            {
                box.Size = new Size(50, 50);
                box.Image = Falcon_Profiler.Properties.Resources.ajax_loader;
                // The 50 by 50 image sits 70 pixels left of centre, at left 45 and top 25. The
                // label starts 20 pixels to its right, at left 115.
                box.Left = ((panel.Width - box.Width) / 2) - 70;
                box.Top = (panel.Height - box.Height) / 2;
                l.Text = "Processing . . . ";
                l.Font = new Font("Arial", 15f, FontStyle.Bold);
                l.AutoSize = true;
                l.Left = (box.Left + box.Width) + 20;
                l.Top = (panel.Height - l.Height) / 2;
            }
            catch
            {
            }
            LinkLabel linkLab = new LinkLabel();
            linkLab.AutoSize = true;
            linkLab.Text = "Cancel";
            linkLab.Font = new Font(linkLab.Font, FontStyle.Underline);
            linkLab.Click += new EventHandler(commonFunctions.linkLab_Click);
            // The link sits near the bottom right corner. Its left is 240, and its top is the
            // panel height minus the link height, plus 5.
            linkLab.Top = (panel.Height - linkLab.Height) + 5;
            linkLab.Left = panel.Width - 40;
            if (serialcomm != null)
            {
                panel.Controls.Add(linkLab);
            }
            linkLab.Enabled = true;
            return panel;
        }

        /// <summary>
        /// Only sets CancelRequest on the link stored by enableWaitPanel. The panel stays on screen
        /// until disableWaitPanel removes it.
        /// </summary>
        private static void linkLab_Click(object sender, EventArgs e)
        {
            tempSerialcomm.CancelRequest = true;
        }

        /// <summary>
        /// Shows status text centred along the bottom of the wait panel, replacing any earlier
        /// label named statusLable. The width comes from MeasureString on the new label's Graphics,
        /// so a text 100 pixels wide on the 280-wide panel starts at 90. Any failure is ignored.
        /// </summary>
        public static void addStatus(Panel waitPan, string status)
        {
            try
            {
                Label l = new Label
                {
                    Name = "statusLable",
                    Text = status,
                    AutoSize = true
                };
                SizeF textSize = new SizeF();
                using (Graphics graphics = l.CreateGraphics())
                {
                    textSize = graphics.MeasureString(status, l.Font);
                }
                l.Left = (waitPan.Width / 2) - (((int) textSize.Width) / 2);
                l.Top = (waitPan.Height - l.Height) - 2;
                // Earlier status labels are removed after the new label is built but before it is
                // added, so this loop never removes the new one.
                foreach (Control control in waitPan.Controls)
                {
                    if (control.Name.Equals("statusLable"))
                    {
                        waitPan.Controls.Remove(control);
                    }
                }
                waitPan.Controls.Add(l);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Removes the label that addStatus added, found by its name.
        /// </summary>
        public static void removeStatus(Panel waitPan)
        {
            foreach (Control control in waitPan.Controls)
            {
                if (control.Name.Equals("statusLable"))
                {
                    waitPan.Controls.Remove(control);
                }
            }
        }

        private void MeasureStringMin(PaintEventArgs e)
        {
        }

        /// <summary>
        /// Removes the panel whose name matches the given panel's name. It then enables every
        /// control left on the form, including any that were already disabled before
        /// enableWaitPanel ran.
        /// </summary>
        public static void disableWaitPanel(Panel waitPan, Form window)
        {
            foreach (Control control in window.Controls)
            {
                if (control.Name == waitPan.Name)
                {
                    window.Controls.Remove(waitPan);
                    break;
                }
            }
            foreach (Control control2 in window.Controls)
            {
                control2.Enabled = true;
            }
        }

        /// <summary>
        /// Queries WMI Win32_PnPentity on the local machine with a 2-second timeout. Returns true
        /// when an instance whose DeviceID contains the fixed USB id also reports the fixed
        /// ClassGuid. A device whose properties are null is skipped by the inner catch, and any
        /// other WMI failure gives false.
        /// </summary>
        public static bool isDriversInstalled()
        {
            try
            {
                string deviceId = @"USB\VID_2461&PID_0100&MI_02";
                ManagementPath path = new ManagementPath();
                path.Server = ".";
                path.NamespacePath = @"root\CIMV2";
                path.RelativePath = "Win32_PnPentity";
                using (ManagementClass pnpEntities = new ManagementClass(new ManagementScope(path), path, new ObjectGetOptions(null, new TimeSpan(0, 0, 0, 2), true)))
                {
                    ManagementObjectCollection instances = pnpEntities.GetInstances();
                    foreach (ManagementObject device in instances)
                    {
                        try
                        {
                            PropertyDataCollection properties = device.Properties;
                            if (!properties["DeviceID"].Value.ToString().Contains(deviceId))
                            {
                                continue;
                            }
                            if (properties["ClassGuid"].Value.ToString().Equals("{4d36e978-e325-11ce-bfc1-08002be10318}"))
                            {
                                return true;
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Runs the same query as isDriversInstalled but checks only DeviceID, so the device counts
        /// as connected even when its ClassGuid differs.
        /// </summary>
        public static bool isDeviceConnected()
        {
            try
            {
                string deviceId = @"USB\VID_2461&PID_0100&MI_02";
                ManagementPath path = new ManagementPath();
                path.Server = ".";
                path.NamespacePath = @"root\CIMV2";
                path.RelativePath = "Win32_PnPentity";
                using (ManagementClass pnpEntities = new ManagementClass(new ManagementScope(path), path, new ObjectGetOptions(null, new TimeSpan(0, 0, 0, 2), true)))
                {
                    ManagementObjectCollection instances = pnpEntities.GetInstances();
                    foreach (ManagementObject device in instances)
                    {
                        try
                        {
                            if (device.Properties["DeviceID"].Value.ToString().Contains(deviceId))
                            {
                                return true;
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Splits the boot string on commas, dropping empty fields, and needs at least three
        /// fields. The model number is read as hex and matched against ModelHexNum in
        /// global.UnitDetails. None is returned when the string is null, too short, unparsable or
        /// unmatched.
        /// </summary>
        public static IsatDock_Model_Types getModelFromBootString(string bootString)
        {
            IsatDock_Model_Types model = IsatDock_Model_Types.None;
            try
            {
                string[] fields = bootString.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                if (fields.Length > 2)
                {
                    short modelNumber = -1;
                    // When the first field is "1", the second field is the number, so "1,1A,x"
                    // gives 26.
                    if (fields[0].Equals("1"))
                    {
                        if (!short.TryParse(fields[1], NumberStyles.AllowHexSpecifier, NumberFormatInfo.InvariantInfo, out modelNumber))
                        {
                            modelNumber = -1;
                        }
                    }
                    else
                    {
                        // Otherwise the first later field starting with "mdl=" holds it, after
                        // lower-casing and trimming, so "2, MDL=0C ,x" gives 12.
                        for (int i = 1; i < fields.Length; i++)
                        {
                            fields[i] = fields[i].ToLower().Trim();
                            if (fields[i].StartsWith("mdl="))
                            {
                                if (!short.TryParse(fields[i].Replace("mdl=", ""), NumberStyles.AllowHexSpecifier, NumberFormatInfo.InvariantInfo, out modelNumber))
                                {
                                    modelNumber = -1;
                                }
                                break;
                            }
                        }
                    }
                    // Hex of 8000 and above parses as a negative short, so such numbers give None.
                    if (modelNumber > -1)
                    {
                        // There is no break, so when two entries share a ModelHexNum the later one
                        // is returned.
                        foreach (unitDetailsDataBase details in Falcon_Profiler.global.UnitDetails)
                        {
                            if (modelNumber == details.ModelHexNum)
                            {
                                model = details.Model;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            return model;
        }
    }
}
