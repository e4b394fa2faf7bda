namespace Falcon_Profiler
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Globalization;
    using System.Management;
    using System.Windows.Forms;

    /// <summary>
    /// Static helpers that bind form controls to hashNVRAM entries through each control's Tag,
    /// convert between display and stored units, and write entries to the unit over the serial
    /// link.
    /// </summary>
    internal class commonFunctions
    {
        private static leoComms tempSerialcomm;

        public static void loadForm(ArrayList coll, NVRAM_Structure potsData)
        {
            loadForm(coll, potsData, Measurement.general, Measurement.general);
        }

        /// <summary>
        /// display and store name the units shown and stored. When they differ, only minutes over
        /// seconds and general over milisecond_100th convert; any other pair passes the value
        /// through.
        /// </summary>
        public static void loadForm(ArrayList coll, NVRAM_Structure potsData, Measurement display, Measurement store)
        {
            foreach (Control obj2 in coll)
            {
                Label label;
                NVRAM_Structure.NVRAMitemStruct structInfot;
                TextBox box;
                double result;
                int num2;
                ComboBox box2;
                int index;
                CheckBox box3;
                Dotnetrix.Controls.TrackBar bar;
                ListBox box4;
                if (obj2 is Label)
                {
                    label = (Label) obj2;
                    try
                    {
                        // Each control's Tag holds its key into hashNVRAM. A control with no Tag,
                        // or a key with no entry, throws inside this try and is skipped silently,
                        // leaving the item's InUse flag untouched.
                        structInfot = (NVRAM_Structure.NVRAMitemStruct) potsData.hashNVRAM[label.Tag.ToString()];
                        // An empty label is a range label and gets "Min - Max" filled in. A label
                        // with text is a name label: its text, prefixed with the panel heading,
                        // becomes the item's Name used in error messages, and it marks the item
                        // InUse.
                        if (label.Text == "")
                        {
                            if (display != store)
                            {
                                try
                                {
                                    // Only this pair scales the bounds: Min 1 and Max 50 show as
                                    // "100 - 5000". Any other unequal pair, minutes over seconds
                                    // included, shows the bounds unchanged.
                                    if ((display == Measurement.general) && (store == Measurement.milisecond_100th))
                                    {
                                        label.Text = (structInfot.MinVal * 100.0).ToString() + " - " + (structInfot.MaxVal * 100.0).ToString();
                                    }
                                    else
                                    {
                                        throw new Exception();
                                    }
                                }
                                catch
                                {
                                    label.Text = structInfot.MinVal.ToString() + " - " + structInfot.MaxVal.ToString();
                                }
                            }
                            else
                            {
                                label.Text = structInfot.MinVal.ToString() + " - " + structInfot.MaxVal.ToString();
                            }
                        }
                        else
                        {
                            structInfot.Name = getHeading(label) + label.Text;
                            structInfot.InUse = true;
                            potsData.hashNVRAM[label.Tag.ToString()] = structInfot;
                        }
                    }
                    catch
                    {
                    }
                }
                if (obj2 is TextBox)
                {
                    box = (TextBox) obj2;
                    try
                    {
                        structInfot = (NVRAM_Structure.NVRAMitemStruct) potsData.hashNVRAM[box.Tag.ToString()];
                        if (display != store)
                        {
                            try
                            {
                                // Stored seconds show as whole minutes by integer division: "300"
                                // shows 5 and "90" shows 1. A value that does not parse falls
                                // through to the catch and is shown as stored.
                                if ((display == Measurement.minutes) && (store == Measurement.seconds))
                                {
                                    box.Text = (long.Parse(structInfot.Value) / 60L).ToString();
                                }
                                else if ((display == Measurement.general) && (store == Measurement.milisecond_100th))
                                {
                                    // A stored "3" shows as 300.
                                    box.Text = (long.Parse(structInfot.Value) * 100L).ToString();
                                }
                                else
                                {
                                    // An unhandled display/store pair is sent to the catch so the
                                    // stored text is shown unchanged.
                                    throw new Exception();
                                }
                            }
                            catch
                            {
                                box.Text = structInfot.Value;
                            }
                        }
                        else
                        {
                            // Integer types are parsed with the invariant culture and shown with
                            // the current culture's format; text that does not parse is shown as
                            // stored.
                            if (((structInfot.DataType == NVRAM_DataTypes.Int) || (structInfot.DataType == NVRAM_DataTypes.Int16)) || (structInfot.DataType == NVRAM_DataTypes.Int8))
                            {
                                result = 0.0;
                                if (double.TryParse(structInfot.Value, NumberStyles.Number, NumberFormatInfo.InvariantInfo, out result))
                                {
                                    box.Text = result.ToString();
                                }
                                else
                                {
                                    box.Text = structInfot.Value;
                                }
                            }
                            else if (structInfot.DataType == NVRAM_DataTypes.HEX32)
                            {
                                num2 = 0;
                                // HEX32 is stored as hex text and shown in decimal: "1F" shows 31
                                // and "FFFFFFFF" shows -1.
                                if (int.TryParse(structInfot.Value, NumberStyles.AllowHexSpecifier, NumberFormatInfo.InvariantInfo, out num2))
                                {
                                    box.Text = num2.ToString();
                                }
                                else
                                {
                                    box.Text = structInfot.Value;
                                }
                            }
                            else
                            {
                                box.Text = structInfot.Value;
                            }
                        }
                        structInfot.InUse = true;
                        potsData.hashNVRAM[box.Tag.ToString()] = structInfot;
                    }
                    catch
                    {
                    }
                }
                if (obj2 is ComboBox)
                {
                    box2 = (ComboBox) obj2;
                    try
                    {
                        structInfot = (NVRAM_Structure.NVRAMitemStruct) potsData.hashNVRAM[box2.Tag.ToString()];
                        num2 = 0;
                        int.TryParse(structInfot.Value, out num2);
                        // FindString matches the first item whose text starts with the value, so
                        // "1" can select "10" if that item comes first. With no match the number
                        // is used as the index, and unparsable text gives 0. An index beyond the
                        // list throws, and the control is skipped without being marked InUse.
                        index = box2.FindString(num2.ToString());
                        if (index != -1)
                        {
                            box2.SelectedIndex = index;
                        }
                        else if (num2 > -1)
                        {
                            box2.SelectedIndex = num2;
                        }
                        else
                        {
                            box2.SelectedIndex = 0;
                        }
                        structInfot.InUse = true;
                        potsData.hashNVRAM[box2.Tag.ToString()] = structInfot;
                    }
                    catch
                    {
                    }
                }
                if (obj2 is CheckBox)
                {
                    box3 = (CheckBox) obj2;
                    try
                    {
                        structInfot = (NVRAM_Structure.NVRAMitemStruct) potsData.hashNVRAM[box3.Tag.ToString()];
                        num2 = 0;
                        int.TryParse(structInfot.Value, out num2);
                        // Only a value of exactly 1 checks the box; 0, any other number or
                        // unparsable text leaves it unchecked.
                        if (num2 == 1)
                        {
                            box3.Checked = true;
                        }
                        else
                        {
                            box3.Checked = false;
                        }
                        structInfot.InUse = true;
                        potsData.hashNVRAM[box3.Tag.ToString()] = structInfot;
                    }
                    catch
                    {
                    }
                }
                if (obj2 is Dotnetrix.Controls.TrackBar)
                {
                    bar = (Dotnetrix.Controls.TrackBar) obj2;
                    try
                    {
                        structInfot = (NVRAM_Structure.NVRAMitemStruct) potsData.hashNVRAM[bar.Tag.ToString()];
                        bar.Text = structInfot.Value;
                        num2 = 0;
                        // Unparsable text sets the bar to 0 while Text keeps the raw value.
                        int.TryParse(structInfot.Value, out num2);
                        bar.Value = num2;
                        structInfot.InUse = true;
                        potsData.hashNVRAM[bar.Tag.ToString()] = structInfot;
                    }
                    catch
                    {
                    }
                }
                if (obj2 is ListBox)
                {
                    box4 = (ListBox) obj2;
                    try
                    {
                        structInfot = (NVRAM_Structure.NVRAMitemStruct) potsData.hashNVRAM[box4.Tag.ToString()];
                        num2 = 0;
                        int.TryParse(structInfot.Value, out num2);
                        // The stored value is the list index; unparsable text selects index 0, and
                        // an index the list cannot take throws and skips the control.
                        box4.SelectedIndex = num2;
                        structInfot.InUse = true;
                        potsData.hashNVRAM[box4.Tag.ToString()] = structInfot;
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// saveValue never sets InUse; items are marked by loadForm or applyDefaults, and only
        /// those are sent by saveGenericSettings.
        /// </summary>
        public static bool saveValue(ArrayList coll, NVRAM_Structure potsData)
        {
            return saveValue(coll, potsData, Measurement.general, Measurement.general);
        }

        public static bool saveValue(ArrayList coll, NVRAM_Structure potsData, Measurement display, Measurement store)
        {
            return saveValue(coll, potsData, display, store, true);
        }

        /// <summary>
        /// Validation, when asked for, runs over the whole collection first, so one bad field stops
        /// the save before any field is written back.
        /// </summary>
        public static bool saveValue(ArrayList coll, NVRAM_Structure potsData, Measurement display, Measurement store, bool validatBeforeSaving)
        {
            if (validatBeforeSaving && !validate(coll, potsData, display, store))
            {
                return false;
            }
            foreach (Control control in coll)
            {
                TextBox box;
                NVRAM_Structure.NVRAMitemStruct structInfot;
                int num;
                ComboBox box2;
                int num2;
                CheckBox box3;
                Dotnetrix.Controls.TrackBar bar;
                ListBox box4;
                if (control is TextBox)
                {
                    box = (TextBox) control;
                    try
                    {
                        structInfot = (NVRAM_Structure.NVRAMitemStruct) potsData.hashNVRAM[box.Tag.ToString()];
                        if (display != store)
                        {
                            try
                            {
                                if ((display == Measurement.minutes) && (store == Measurement.seconds))
                                {
                                    // Reverse of the load conversion: 7 minutes is stored as
                                    // "420". Text that is not an integer is stored as typed.
                                    structInfot.Value = (int.Parse(box.Text) * 60).ToString();
                                }
                                else if ((display == Measurement.general) && (store == Measurement.milisecond_100th))
                                {
                                    // Integer division: both 250 and 299 are stored as "2".
                                    structInfot.Value = (int.Parse(box.Text) / 100).ToString();
                                }
                                else
                                {
                                    throw new Exception();
                                }
                            }
                            catch
                            {
                                structInfot.Value = box.Text;
                            }
                        }
                        else
                        {
                            structInfot.Value = box.Text;
                        }
                        // HEX32 typed in decimal goes back to upper-case hex: 31 becomes "1F" and
                        // -1 becomes "FFFFFFFF". Text that does not parse is stored as typed.
                        if (structInfot.DataType == NVRAM_DataTypes.HEX32)
                        {
                            num = 0;
                            if (int.TryParse(structInfot.Value, out num))
                            {
                                structInfot.Value = num.ToString("X");
                            }
                        }
                        potsData.hashNVRAM[box.Tag.ToString()] = structInfot;
                    }
                    catch
                    {
                    }
                }
                if (control is ComboBox)
                {
                    box2 = (ComboBox) control;
                    try
                    {
                        structInfot = (NVRAM_Structure.NVRAMitemStruct) potsData.hashNVRAM[box2.Tag.ToString()];
                        // The item's text is stored; for integer types a non-numeric item falls
                        // back to its index, e.g. "High" at index 2 stores "2". With nothing
                        // selected this throws and the entry stays unchanged.
                        structInfot.Value = box2.SelectedItem.ToString();
                        if (((structInfot.DataType == NVRAM_DataTypes.Int) || (structInfot.DataType == NVRAM_DataTypes.Int8)) || (structInfot.DataType == NVRAM_DataTypes.Int16))
                        {
                            num2 = 0;
                            if (!int.TryParse(structInfot.Value, out num2))
                            {
                                structInfot.Value = box2.SelectedIndex.ToString();
                            }
                        }
                        potsData.hashNVRAM[box2.Tag.ToString()] = structInfot;
                    }
                    catch
                    {
                    }
                }
                if (control is CheckBox)
                {
                    box3 = (CheckBox) control;
                    try
                    {
                        structInfot = (NVRAM_Structure.NVRAMitemStruct) potsData.hashNVRAM[box3.Tag.ToString()];
                        if (box3.Checked)
                        {
                            structInfot.Value = "1";
                        }
                        else
                        {
                            structInfot.Value = "0";
                        }
                        potsData.hashNVRAM[box3.Tag.ToString()] = structInfot;
                    }
                    catch
                    {
                    }
                }
                if (control is Dotnetrix.Controls.TrackBar)
                {
                    bar = (Dotnetrix.Controls.TrackBar) control;
                    try
                    {
                        structInfot = (NVRAM_Structure.NVRAMitemStruct) potsData.hashNVRAM[bar.Tag.ToString()];
                        structInfot.Value = bar.Value.ToString();
                        potsData.hashNVRAM[bar.Tag.ToString()] = structInfot;
                    }
                    catch
                    {
                    }
                }
                if (control is ListBox)
                {
                    box4 = (ListBox) control;
                    try
                    {
                        structInfot = (NVRAM_Structure.NVRAMitemStruct) potsData.hashNVRAM[box4.Tag.ToString()];
                        // -1 is stored when nothing is selected.
                        structInfot.Value = box4.SelectedIndex.ToString();
                        potsData.hashNVRAM[box4.Tag.ToString()] = structInfot;
                    }
                    catch
                    {
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Looks at the label's grandparent and takes the text of the first control there whose
        /// Name contains "Heading_". If the grandparent is not a Panel or has no heading, the name
        /// gets no prefix.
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
        /// Checks text boxes only. Each value is converted to stored units as saveValue does, so
        /// MinVal and MaxVal are in stored units: 7 minutes is tested as 420. It works on a local
        /// copy and never writes to hashNVRAM.
        /// </summary>
        private static bool validate(ArrayList coll, NVRAM_Structure potsData, Measurement display, Measurement store)
        {
            foreach (Control obj2 in coll)
            {
                TextBox box;
                NVRAM_Structure.NVRAMitemStruct structInfot;
                bool flag;
                long num;
                if (obj2 is TextBox)
                {
                    box = (TextBox) obj2;
                    try
                    {
                        structInfot = (NVRAM_Structure.NVRAMitemStruct) potsData.hashNVRAM[box.Tag.ToString()];
                        if (display != store)
                        {
                            try
                            {
                                if ((display == Measurement.minutes) && (store == Measurement.seconds))
                                {
                                    structInfot.Value = (int.Parse(box.Text) * 60).ToString();
                                }
                                else if ((display == Measurement.general) && (store == Measurement.milisecond_100th))
                                {
                                    structInfot.Value = (int.Parse(box.Text) / 100).ToString();
                                }
                                else
                                {
                                    throw new Exception();
                                }
                            }
                            catch
                            {
                                structInfot.Value = box.Text;
                            }
                        }
                        else
                        {
                            structInfot.Value = box.Text;
                        }
                        flag = true;
                        // Integer types must parse and lie within MinVal to MaxVal inclusive;
                        // String types are bounded by length; other types, HEX32 included, are not
                        // range-checked.
                        if (((structInfot.DataType == NVRAM_DataTypes.Int) || (structInfot.DataType == NVRAM_DataTypes.Int8)) || (structInfot.DataType == NVRAM_DataTypes.Int16))
                        {
                            if (long.TryParse(structInfot.Value, out num))
                            {
                                flag = (num >= structInfot.MinVal) && (num <= structInfot.MaxVal);
                            }
                            else
                            {
                                flag = false;
                            }
                        }
                        else if (structInfot.DataType == NVRAM_DataTypes.String)
                        {
                            flag = (structInfot.Value.Length >= structInfot.MinVal) && (structInfot.Value.Length <= structInfot.MaxVal);
                        }
                        // The first failing field shows one message and ends validation. A field
                        // that throws, such as one with no Tag or no entry, is passed over rather
                        // than counted as invalid.
                        if (!flag)
                        {
                            MessageBox.Show("Invalid value for " + structInfot.Name, " CAUTION ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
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

        public static void applyDefaults(ArrayList coll, NVRAM_Structure potsData)
        {
            applyDefaults(coll, potsData, Measurement.general, Measurement.general);
        }

        /// <summary>
        /// Same binding as loadForm but reads DefaultVal, and marks each filled item InUse. Only
        /// text boxes, combo boxes and check boxes are handled.
        /// </summary>
        public static void applyDefaults(ArrayList coll, NVRAM_Structure potsData, Measurement display, Measurement store)
        {
            foreach (Control obj2 in coll)
            {
                TextBox box;
                NVRAM_Structure.NVRAMitemStruct structInfot;
                double result;
                ComboBox box2;
                int num;
                int num2;
                int num3;
                CheckBox box3;
                if (obj2 is TextBox)
                {
                    box = (TextBox) obj2;
                    try
                    {
                        structInfot = (NVRAM_Structure.NVRAMitemStruct) potsData.hashNVRAM[box.Tag.ToString()];
                        if (display != store)
                        {
                            try
                            {
                                if ((display == Measurement.minutes) && (store == Measurement.seconds))
                                {
                                    box.Text = (long.Parse(structInfot.DefaultVal) / 60L).ToString();
                                }
                                else if ((display == Measurement.general) && (store == Measurement.milisecond_100th))
                                {
                                    box.Text = (long.Parse(structInfot.DefaultVal) * 100L).ToString();
                                }
                                else
                                {
                                    throw new Exception();
                                }
                            }
                            catch
                            {
                                box.Text = structInfot.DefaultVal;
                            }
                        }
                        else
                        {
                            if (((structInfot.DataType == NVRAM_DataTypes.Int16) || (structInfot.DataType == NVRAM_DataTypes.Int16)) || ((structInfot.DataType == NVRAM_DataTypes.Int8) || (structInfot.DataType == NVRAM_DataTypes.Int)))
                            {
                                result = 0.0;
                                if (double.TryParse(structInfot.DefaultVal, NumberStyles.Number, NumberFormatInfo.InvariantInfo, out result))
                                {
                                    box.Text = result.ToString();
                                }
                                else
                                {
                                    box.Text = structInfot.DefaultVal;
                                }
                            }
                            else
                            {
                                box.Text = structInfot.DefaultVal;
                            }
                        }
                        structInfot.InUse = true;
                        potsData.hashNVRAM[box.Tag.ToString()] = structInfot;
                    }
                    catch
                    {
                    }
                }
                if (obj2 is ComboBox)
                {
                    box2 = (ComboBox) obj2;
                    try
                    {
                        structInfot = (NVRAM_Structure.NVRAMitemStruct) potsData.hashNVRAM[box2.Tag.ToString()];
                        num = 0;
                        int.TryParse(structInfot.DefaultVal, out num);
                        num2 = box2.FindString(num.ToString());
                        // Unlike loadForm, a default with no matching item selects the first item
                        // instead of being used as an index.
                        if (num2 != -1)
                        {
                            box2.SelectedIndex = num2;
                        }
                        else
                        {
                            box2.SelectedIndex = 0;
                        }
                        structInfot.InUse = true;
                        potsData.hashNVRAM[box2.Tag.ToString()] = structInfot;
                    }
                    catch
                    {
                    }
                }
                if (obj2 is CheckBox)
                {
                    box3 = (CheckBox) obj2;
                    try
                    {
                        structInfot = (NVRAM_Structure.NVRAMitemStruct) potsData.hashNVRAM[box3.Tag.ToString()];
                        num3 = 0;
                        int.TryParse(structInfot.DefaultVal, out num3);
                        if (num3 == 1)
                        {
                            box3.Checked = true;
                        }
                        else
                        {
                            box3.Checked = false;
                        }
                        structInfot.InUse = true;
                        potsData.hashNVRAM[box3.Tag.ToString()] = structInfot;
                    }
                    catch
                    {
                    }
                }
            }
        }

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

        public static void saveGenericSettings(NVRAM_Structure nvram_data, leoComms serialcomm, bool saveOnlyModified, NVRAM_Section section)
        {
            try
            {
                string str2 = "";
                string title = "";
                if (serialcomm.connect() == true)
                {
                    bool flag2 = false;
                    string str3 = "";
                    string serialstring = "SET ";
                    foreach (DictionaryEntry entry in nvram_data.hashNVRAM)
                    {
                        NVRAM_Structure.NVRAMitemStruct structInfot = (NVRAM_Structure.NVRAMitemStruct) entry.Value;
                        // Only items marked InUse by loadForm, applyDefaults or a name label are
                        // sent, so settings not bound to any form are never written here.
                        if (!structInfot.InUse)
                        {
                            continue;
                        }
                        // With section All every section passes; with saveOnlyModified only items
                        // whose IsModified is set are sent.
                        if (((structInfot.Section != section) && (section != NVRAM_Section.All)) || (saveOnlyModified && !structInfot.IsModified))
                        {
                            continue;
                        }
                        // Each item goes out as its own command, e.g. TAG "A1" with Value "30"
                        // gives "SET A1 30". Hashtable order decides the sending order.
                        title = serialstring + structInfot.TAG + " " + structInfot.Value;
                        if (serialcomm.sendCommand(title, Falcon_Profiler.global.Result_OK, 1000, ref str2, true, false) == false)
                        {
                            // A failed item with an empty Value is left out of the report, so the
                            // message lists only items that had something to write.
                            if (structInfot.Value != "")
                            {
                                flag2 = true;
                                str3 = str3 + " * " + structInfot.Name + " value:" + structInfot.Value + " TAG:" + structInfot.TAG + " Error:" + str2 + " MIN:" + structInfot.MinVal + " MAX:" + structInfot.MaxVal + Environment.NewLine;
                            }
                        }
                    }
                    if (flag2)
                    {
                        MessageBox.Show("The following settings could not be saved" + Environment.NewLine + Environment.NewLine + str3 + Environment.NewLine + Environment.NewLine + "While there was a problem in saving the above setting(s), all other values have been saved.", "Errors", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    // The link is closed on both the normal and the exception path; if connect
                    // returns false nothing is sent.
                    serialcomm.disconnect();
                }
            }
            catch
            {
                serialcomm.disconnect();
            }
        }

        public static void saveTrackingSettings(NVRAM_Structure nvram_data, leoComms serialcomm, bool alwaysActive, bool isRestoring)
        {
            string str = "";
            saveTrackingSettings(nvram_data, serialcomm, alwaysActive, ref str, isRestoring);
        }

        public static void saveTrackingSettings(NVRAM_Structure nvram_data, leoComms serialcomm, bool alwaysActive)
        {
            string str = "";
            saveTrackingSettings(nvram_data, serialcomm, alwaysActive, ref str, false);
        }

        public static void saveTrackingSettings(NVRAM_Structure nvram_data, leoComms serialcomm, bool alwaysActive, ref string summary)
        {
            saveTrackingSettings(nvram_data, serialcomm, alwaysActive, ref summary, false);
        }

        public static void saveTrackingSettings(NVRAM_Structure nvram_data, leoComms serialcomm, bool alwaysActive, ref string summary, bool isRestoring)
        {
            try
            {
                string str2 = "";
                string title = "";
                if (serialcomm.connect() == true)
                {
                    bool flag2 = false;
                    string str3 = "";
                    string serialstring = "SET ";
                    string command = "";
                    // Sent before any tracking item, so the items are written with E2 at 0; its
                    // own result is ignored. The E2 command after the loop decides the state the
                    // unit is left in.
                    command = serialstring + "E2 0";
                    serialcomm.sendCommand(command, Falcon_Profiler.global.Result_OK, 1000, ref str2, true, false);
                    foreach (DictionaryEntry entry in nvram_data.hashNVRAM)
                    {
                        NVRAM_Structure.NVRAMitemStruct structInfot = (NVRAM_Structure.NVRAMitemStruct) entry.Value;
                        // Every Tracking item is sent, whether or not InUse or IsModified is set,
                        // unlike saveGenericSettings.
                        if (structInfot.Section != NVRAM_Section.Tracking)
                        {
                            continue;
                        }
                        title = serialstring + structInfot.TAG + " " + structInfot.Value;
                        if (serialcomm.sendCommand(title, Falcon_Profiler.global.Result_OK, 2000, ref str2, true, false) == false)
                        {
                            if (structInfot.Value != "")
                            {
                                flag2 = true;
                                str3 = str3 + " * " + structInfot.Name + " value:" + structInfot.Value + " TAG:" + structInfot.TAG + " Error:" + str2 + " MIN:" + structInfot.MinVal + " MAX:" + structInfot.MaxVal + Environment.NewLine;
                            }
                        }
                        // summary gets each command as sent, failed or not, and then the final E2
                        // command, so a caller can show or keep the full list.
                        summary = summary + title + Environment.NewLine;
                    }
                    // With alwaysActive the unit is left at E2 1 with no prompt, and a failure of
                    // that command is not added to the error list.
                    if (alwaysActive)
                    {
                        command = serialstring + "E2 1";
                        serialcomm.sendCommand(command, Falcon_Profiler.global.Result_OK, 1000, ref str2, true, false);
                    }
                    else
                    {
                        // When restoring, no prompt is shown and E2 ends at 0.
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
                        if (serialcomm.sendCommand(command, Falcon_Profiler.global.Result_OK, 1000, ref str2, true, false) == false)
                        {
                            flag2 = true;
                            str3 = str3 + "Error While turning tracking ON" + Environment.NewLine;
                        }
                    }
                    summary = summary + command + Environment.NewLine;
                    if (flag2)
                    {
                        MessageBox.Show("The following settings could not be saved" + Environment.NewLine + Environment.NewLine + str3 + Environment.NewLine + Environment.NewLine + "While there was a problem in saving the above setting(s), all other values have been saved.", "Errors", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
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

        public static Panel enableWaitPanel(Form window)
        {
            return enableWaitPanel(window, null);
        }

        /// <summary>
        /// Every top-level control of the form is disabled, then a 280 by 100 panel is centred and
        /// put at index 0 so it draws above them: an 800 by 600 client area places it at 260, 250.
        /// The returned panel is what addStatus, removeStatus and disableWaitPanel take.
        /// </summary>
        public static Panel enableWaitPanel(Form window, leoComms serialcomm)
        {
            // Kept in a static field, so a second panel opened before the first is closed points
            // both Cancel links at the newer link.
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
                // Image and text are laid out as a pair: the image sits at 45, 25 and the label
                // starts 20 pixels to its right, at 115. A failure here leaves the panel with
                // whatever was already set.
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
            linkLab.Top = (panel.Height - linkLab.Height) + 5;
            linkLab.Left = panel.Width - 40;
            // Cancel appears only when a link was given; clicking it only sets CancelRequest, and
            // nothing here stops the work.
            if (serialcomm != null)
            {
                panel.Controls.Add(linkLab);
            }
            linkLab.Enabled = true;
            return panel;
        }

        private static void linkLab_Click(object sender, EventArgs e)
        {
            tempSerialcomm.CancelRequest = true;
        }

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
                SizeF ef = new SizeF();
                using (Graphics graphics = l.CreateGraphics())
                {
                    ef = graphics.MeasureString(status, l.Font);
                }
                // Centred on the measured text width: 100 pixels of text on a 280-wide panel
                // starts at 90. Any earlier status label is removed first, so only one is shown.
                l.Left = (waitPan.Width / 2) - (((int) ef.Width) / 2);
                l.Top = (waitPan.Height - l.Height) - 2;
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
        /// The panel is found by name and removed, then every top-level control is enabled,
        /// including any that were disabled before the panel was shown.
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

        public static bool isDriversInstalled()
        {
            try
            {
                string str = @"USB\VID_2461&PID_0100&MI_02";
                ManagementPath scope = new ManagementPath();
                ManagementClass class2 = null;
                scope.Server = ".";
                scope.NamespacePath = @"root\CIMV2";
                scope.RelativePath = "Win32_PnPentity";
                using (ManagementClass class3 = class2 = new ManagementClass(new ManagementScope(scope), scope, new ObjectGetOptions(null, new TimeSpan(0, 0, 0, 2), true)))
                {
                    ManagementObjectCollection instances = class2.GetInstances();
                    foreach (ManagementObject obj3 in instances)
                    {
                        try
                        {
                            PropertyDataCollection properties = obj3.Properties;
                            // Contains rather than Equals, so any DeviceID that embeds this ID
                            // matches, such as one with a trailing instance suffix. A device whose
                            // DeviceID or ClassGuid cannot be read throws here and is skipped
                            // without ending the search.
                            if (!properties["DeviceID"].Value.ToString().Contains(str))
                            {
                                continue;
                            }
                            // A matching device counts as having its driver only when its
                            // ClassGuid equals this exact lower-case text; a match under any other
                            // class is passed over and the search goes on.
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

        public static bool isDeviceConnected()
        {
            try
            {
                string str = @"USB\VID_2461&PID_0100&MI_02";
                ManagementPath scope = new ManagementPath();
                ManagementClass class2 = null;
                scope.Server = ".";
                scope.NamespacePath = @"root\CIMV2";
                scope.RelativePath = "Win32_PnPentity";
                using (ManagementClass class3 = class2 = new ManagementClass(new ManagementScope(scope), scope, new ObjectGetOptions(null, new TimeSpan(0, 0, 0, 2), true)))
                {
                    ManagementObjectCollection instances = class2.GetInstances();
                    foreach (ManagementObject obj3 in instances)
                    {
                        try
                        {
                            // Presence alone is enough here; the class GUID is not checked, so
                            // this can return true while isDriversInstalled returns false.
                            if (obj3.Properties["DeviceID"].Value.ToString().Contains(str))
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

        public static IsatDock_Model_Types getModelFromBootString(string bootString)
        {
            IsatDock_Model_Types none = IsatDock_Model_Types.None;
            try
            {
                // Split drops empty fields, and fewer than three fields gives None. With "1" as
                // the first field the second is the model in hex; otherwise fields after the first
                // are trimmed, lowered and searched for "mdl=", the first match being used.
                string[] strArray = bootString.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                if (strArray.Length > 2)
                {
                    short num = -1;
                    if (strArray[0].Equals("1"))
                    {
                        // Parsed as hex into a short: "1A" is 26, while values from 8000 up come
                        // out negative and so give None.
                        if (!short.TryParse(strArray[1], NumberStyles.AllowHexSpecifier, NumberFormatInfo.InvariantInfo, out num))
                        {
                            num = -1;
                        }
                    }
                    else
                    {
                        for (int i = 1; i < strArray.Length; i++)
                        {
                            strArray[i] = strArray[i].ToLower().Trim();
                            if (strArray[i].StartsWith("mdl="))
                            {
                                if (!short.TryParse(strArray[i].Replace("mdl=", ""), NumberStyles.AllowHexSpecifier, NumberFormatInfo.InvariantInfo, out num))
                                {
                                    num = -1;
                                }
                                break;
                            }
                        }
                    }
                    if (num > -1)
                    {
                        // No break, so if several entries share ModelHexNum the last one wins. A
                        // null or unparsable string gives None.
                        foreach (unitDetailsDataBase _unitDetailsDataBase in Falcon_Profiler.global.UnitDetails)
                        {
                            if (num == _unitDetailsDataBase.ModelHexNum)
                            {
                                none = _unitDetailsDataBase.Model;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            return none;
        }
    }
}
