/*
 * Exercises commonFunctions end to end against a real NVRAM_Structure and real WinForms controls.
 * Controls are matched to settings by their Tag string. Tests that send commands use a FakeUnit
 * serial peer and read back what the program sent. Tests whose code under test pops up a message
 * box first start a Ui.Answer watcher on another thread. That watcher closes the box with a chosen
 * result, so the blocking call can return.
 */
namespace Falcon_Profiler.Tests
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;
    using Xunit;

    public class CommonFunctionsTests
    {
        private static NVRAM_Structure.NVRAMitemStruct Item(NVRAM_Structure nvram, string tag)
        {
            // Unboxes a copy of the stored item, so the assertions see the value as it is in the
            // table right now.
            return (NVRAM_Structure.NVRAMitemStruct) nvram.hashNVRAM[tag];
        }

        private static void Add(NVRAM_Structure nvram, string tag, NVRAM_Section section, bool inUse, bool modified)
        {
            // The initializer's Value = "1" sets IsModified to true (null to "1"), so the flag is
            // overwritten on the next line to get the state the caller asked for.
            NVRAM_Structure.NVRAMitemStruct item = new NVRAM_Structure.NVRAMitemStruct { TAG = tag, Name = tag, Section = section, InUse = inUse, Value = "1" };
            item.IsModified = modified;
            nvram.hashNVRAM[tag] = item;
        }

        [Fact]
        public void LoadAndSaveConvertUnitsHexAndRanges()
        {
            NVRAM_Structure nvram = new NVRAM_Structure();
            TextBox minutes = new TextBox { Tag = "E3 [000]" };
            Label range = new Label { Tag = "E3 [000]" };
            // With minutes shown and seconds stored, the default 3600 appears as 60, while the
            // range label shows the stored bounds 1800 - 604800 unchanged. The test also expects
            // loading to mark the item InUse.
            commonFunctions.loadForm(new ArrayList { minutes, range }, nvram, Measurement.minutes, Measurement.seconds);
            Assert.Equal("60", minutes.Text);
            Assert.Equal("1800 - 604800", range.Text);
            Assert.True(Item(nvram, "E3 [000]").InUse);

            TextBox satellites = new TextBox { Tag = "E3 [003]" };
            Label satelliteRange = new Label { Tag = "E3 [003]" };
            // Using general and milisecond_100th as the two units, the test expects both the value
            // and its bounds to be scaled by 100: 5 shows as 500 and 0–6 shows as 0 - 600.
            commonFunctions.loadForm(new ArrayList { satellites, satelliteRange }, nvram, Measurement.general, Measurement.milisecond_100th);
            Assert.Equal("500", satellites.Text);
            Assert.Equal("0 - 600", satelliteRange.Text);
            satellites.Text = "299";
            // Saving 299 back stores 2, the whole quotient of 299 / 100, which falls inside the
            // 0–6 range.
            Assert.True(commonFunctions.saveValue(new ArrayList { satellites }, nvram, Measurement.general, Measurement.milisecond_100th));
            Assert.Equal("2", Item(nvram, "E3 [003]").Value);

            TextBox trigger = new TextBox { Tag = "E4" };
            commonFunctions.loadForm(new ArrayList { trigger }, nvram);
            // The HEX32 default F6780000 is shown as the signed 32-bit decimal of those bits.
            // Typing 31 is then saved as the hex text 1F.
            Assert.Equal(unchecked((int) 0xF6780000).ToString(), trigger.Text);
            trigger.Text = "31";
            Assert.True(commonFunctions.saveValue(new ArrayList { trigger }, nvram));
            Assert.Equal("1F", Item(nvram, "E4").Value);

            minutes.Text = "45";
            // 45 minutes is saved as 45 × 60 = 2700 seconds.
            Assert.True(commonFunctions.saveValue(new ArrayList { minutes }, nvram, Measurement.minutes, Measurement.seconds));
            Assert.Equal("2700", Item(nvram, "E3 [000]").Value);

            minutes.Text = "29";
            // The watcher is started before the save, because the save blocks on the CAUTION box
            // until the watcher closes it.
            var caution = Ui.Answer(" CAUTION ", DialogResult.OK);
            // 29 minutes is 1740 seconds, below the 1800 minimum, so the save reports false, shows
            // the caution and leaves the stored 2700 untouched.
            Assert.False(commonFunctions.saveValue(new ArrayList { minutes }, nvram, Measurement.minutes, Measurement.seconds));
            Assert.True(caution.Result);
            Assert.Equal("2700", Item(nvram, "E3 [000]").Value);

            // Applying defaults puts the default 3600 seconds back into the box as 60 minutes.
            commonFunctions.applyDefaults(new ArrayList { minutes }, nvram, Measurement.minutes, Measurement.seconds);
            Assert.Equal("60", minutes.Text);
        }

        [Fact]
        public void SavingASectionSendsItsInUseItemsAndListsRefusals()
        {
            using (FakeUnit unit = new FakeUnit())
            {
                // The fake unit answers ERROR only to the command for P2.
                unit.Accepts = command => command != "SET P2 1";
                NVRAM_Structure nvram = new NVRAM_Structure();
                Add(nvram, "P1", NVRAM_Section.Pots, true, true);
                Add(nvram, "P2", NVRAM_Section.Pots, true, false);
                Add(nvram, "P3", NVRAM_Section.Pots, false, true);
                Add(nvram, "S1", NVRAM_Section.SMS, true, true);
                // With true, only Pots items that are both in use and modified are sent: P2 is
                // skipped as unmodified, P3 as not in use and S1 as another section. That leaves
                // one command.
                commonFunctions.savePotsSettings(nvram, new leoComms(), true);
                Assert.Equal(new[] { "SET P1 1" }, unit.Commands);

                var errors = Ui.Answer("Errors", DialogResult.OK);
                // With false, every in-use Pots item is sent whether modified or not, so P1 and P2
                // go out. The refusal of P2 produces the Errors box that the watcher closes.
                commonFunctions.savePotsSettings(nvram, new leoComms(), false);
                Assert.True(errors.Result);
                // The Hashtable's order is not fixed, so the commands from both calls are sorted
                // before they are compared.
                Assert.Equal(new[] { "SET P1 1", "SET P1 1", "SET P2 1" }, unit.Commands.OrderBy(c => c));
            }
        }

        [Fact]
        public void TrackingSaveEndsActiveOrRestoredWithoutAsking()
        {
            using (FakeUnit unit = new FakeUnit())
            {
                NVRAM_Structure nvram = new NVRAM_Structure();
                CancellationTokenSource stop = new CancellationTokenSource();
                // A question would be answered against the expected end.
                Ui.Answer("Tracking", DialogResult.No, null, stop.Token);
                string summary = "";
                // The ref string collects each command as it is sent, one per line. The default
                // instant time of 1800 appears among them.
                commonFunctions.saveTrackingSettings(nvram, new leoComms(), true, ref summary);
                Assert.Equal("SET E2 1", unit.Commands.Last());
                Assert.EndsWith("SET E2 1" + Environment.NewLine, summary);
                Assert.Contains("SET E3 [001] 1800" + Environment.NewLine, summary);
                stop.Cancel();

                stop = new CancellationTokenSource();
                Ui.Answer("Tracking", DialogResult.Yes, null, stop.Token);
                // Here the unit is expected to be left with E2 0. The Tracking question, if it
                // comes, is answered Yes.
                commonFunctions.saveTrackingSettings(nvram, new leoComms(), false, true);
                stop.Cancel();
                Assert.Equal("SET E2 0", unit.Commands.Last());
                // The total covers the commands of both calls together.
                Assert.Equal(20, unit.Commands.Length);
            }
        }

        [Fact]
        public void UnreachablePortConnectsNot()
        {
            Properties.Settings.Default.comPort = "/nonexistent/port";
            // A port path that does not exist makes connect return false; the test expects no
            // exception.
            Assert.False(new leoComms().connect());
        }

        [Fact]
        public void WaitPanelLocksTheFormShowsStatusAndCancels()
        {
            using (Form form = new Form { ClientSize = new Size(800, 600) })
            {
                Button button = new Button();
                form.Controls.Add(button);
                form.Show();
                // Without a comms object the wait panel has no cancel link.
                Assert.Empty(commonFunctions.enableWaitPanel(form).Controls.OfType<LinkLabel>());
                leoComms comms = new leoComms();
                Panel panel = commonFunctions.enableWaitPanel(form, comms);
                Assert.False(button.Enabled);
                // The test expects this location inside the 800 × 600 client area.
                Assert.Equal(new Point(260, 250), panel.Location);
                LinkLabel cancel = panel.Controls.OfType<LinkLabel>().Single();
                // OnClick is protected on Control, so it is reached through reflection to simulate
                // the user clicking cancel. The test expects that to set CancelRequest on the
                // comms object that was passed in.
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(cancel, new object[] { EventArgs.Empty });
                Assert.True(comms.CancelRequest);

                commonFunctions.addStatus(panel, "first");
                commonFunctions.addStatus(panel, "second");
                // A second addStatus replaces the text of the one control named statusLable rather
                // than adding another; Single would throw if there were two.
                Assert.Equal("second", panel.Controls.Cast<Control>().Single(c => c.Name == "statusLable").Text);
                commonFunctions.removeStatus(panel);
                Assert.DoesNotContain(panel.Controls.Cast<Control>(), c => c.Name == "statusLable");

                // Closing the panel re-enables the controls it locked and takes the panel off the
                // form.
                commonFunctions.disableWaitPanel(panel, form);
                Assert.True(button.Enabled);
                Assert.DoesNotContain(panel, form.Controls.Cast<Control>());
            }
        }

        [Fact]
        public void BootStringGivesTheModel()
        {
            // In these cases the model comes from the second comma field, or from an MDL= field
            // when one is present. A string with only two fields gives None.
            Assert.Equal(IsatDock_Model_Types.Terra400, commonFunctions.getModelFromBootString("1,7,0"));
            Assert.Equal(IsatDock_Model_Types.Oceana800, commonFunctions.getModelFromBootString("a,b, MDL=5"));
            Assert.Equal(IsatDock_Model_Types.None, commonFunctions.getModelFromBootString("1,5"));
        }

        [Fact]
        public void SettingADifferentValueMarksTheItemModified()
        {
            NVRAM_Structure nvram = new NVRAM_Structure();
            NVRAM_Structure.NVRAMitemStruct item = Item(nvram, "E4");
            // A freshly built table reports no item as modified, because addItem clears the flag.
            Assert.False(item.IsModified);
            item.Value = "F6780000";
            Assert.False(item.IsModified);
            item.Value = "1F";
            Assert.True(item.IsModified);
        }
    }
}
