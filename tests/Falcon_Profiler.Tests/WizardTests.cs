/*
 * Drives EventWizard through its private controls and handlers. Some tests open it as start-up
 * would, on a given model and NVRAM table; others just construct it. Validation refusals are seen
 * as an ERROR box closed by a Ui.Answer watcher. The upload test talks to a FakeUnit and checks
 * both the updated table and the exact commands sent.
 */
namespace Falcon_Profiler.Tests
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using Xunit;

    public class WizardTests
    {
        private static string Value(NVRAM_Structure nvram, string tag)
        {
            // Reads the stored value from a boxed copy of the item.
            return ((NVRAM_Structure.NVRAMitemStruct) nvram.hashNVRAM[tag]).Value;
        }

        [Fact]
        public void StoredValuesLoadAsMinutesAndTriggerBoxes()
        {
            NVRAM_Structure nvram = new NVRAM_Structure();
            // The item is a boxed struct, so the change is made on a copy and then written back
            // under its tag.
            NVRAM_Structure.NVRAMitemStruct item = (NVRAM_Structure.NVRAMitemStruct) nvram.hashNVRAM["E3 [000]"];
            item.Value = "7200";
            nvram.hashNVRAM["E3 [000]"] = item;
            using (EventWizard wizard = Ui.OpenWizard(IsatDock_Model_Types.Pro, nvram))
            {
                // 7200 stored seconds load as 120 minutes.
                Assert.Equal("120", Ui.Get<TextBox>(wizard, "txtPosMsgTime").Text);
                // The instant time is left at its default of 1800 seconds, which shows as 30
                // minutes.
                Assert.Equal("30", Ui.Get<TextBox>(wizard, "txtEmeMsgTime").Text);
                // E4 F6780000: bits 19 to 22, 25, 26 and 28 to 31.
                Assert.False(Ui.Get<CheckBox>(wizard, "chkBoxPosRpt").Checked);
                Assert.False(Ui.Get<CheckBox>(wizard, "chkBeep").Checked);
                Assert.True(Ui.Get<CheckBox>(wizard, "chkBoxAccOn").Checked);
                Assert.True(Ui.Get<CheckBox>(wizard, "chkBoxBtnPress").Checked);
                Assert.True(Ui.Get<CheckBox>(wizard, "chkCancelEmergency").Checked);
            }
        }

        [Fact]
        public void NextAndBackCheckTimesDestinationAndCharges()
        {
            using (EventWizard wizard = Ui.OpenWizard(IsatDock_Model_Types.Drive, new NVRAM_Structure()))
            {
                Label steps = Ui.Get<Label>(wizard, "lblSteps");
                // 29 minutes is below the 1800-second minimum, so Next shows ERROR and stays on
                // step 1.
                Ui.Get<TextBox>(wizard, "txtPosMsgTime").Text = "29";
                var refused = Ui.Answer("ERROR", DialogResult.OK);
                Ui.Click(wizard, "btnNext");
                Assert.True(refused.Result);
                Assert.Equal("Step 1 of 4", steps.Text);

                Ui.Get<TextBox>(wizard, "txtPosMsgTime").Text = "30";
                // 30 minutes now passes, but an instant time of 4 minutes (240 s) is below its
                // 300-second minimum. 5 minutes, exactly 300 s, is accepted a few lines on.
                Ui.Get<TextBox>(wizard, "txtEmeMsgTime").Text = "4";
                refused = Ui.Answer("ERROR", DialogResult.OK);
                Ui.Click(wizard, "btnNext");
                Assert.True(refused.Result);
                Assert.Equal("Step 1 of 4", steps.Text);

                Ui.Get<TextBox>(wizard, "txtEmeMsgTime").Text = "5";
                Ui.Click(wizard, "btnNext");
                Assert.Equal("Step 2 of 4", steps.Text);
                Ui.Click(wizard, "btnBack");
                Assert.Equal("Step 1 of 4", steps.Text);
                Ui.Click(wizard, "btnNext");
                Ui.Click(wizard, "btnNext");
                Assert.Equal("Step 3 of 4", steps.Text);

                // Step 3 refuses to go on while the SMS destination is still at its empty default.
                refused = Ui.Answer("ERROR", DialogResult.OK);
                Ui.Click(wizard, "btnNext");
                Assert.True(refused.Result);
                Assert.Equal("Step 3 of 4", steps.Text);

                TextBox destination = Ui.Get<TextBox>(wizard, "txtSMSdestination");
                destination.Text = " +4412 ";
                // On Next the destination is trimmed and its leading + becomes 00, so " +4412 " is
                // saved as 004412.
                Ui.Click(wizard, "btnNext");
                Assert.Equal("004412", destination.Text);
                Assert.Equal("Step 4 of 4", steps.Text);
                Assert.Equal("Upload", Ui.Get<Button>(wizard, "btnNext").Text);

                // Upload is refused while the charges agreement box is unchecked, and the last
                // page stays showing.
                refused = Ui.Answer("ERROR", DialogResult.OK);
                Ui.Click(wizard, "btnNext");
                Assert.True(refused.Result);
                Assert.True(Ui.Get<Panel>(wizard, "grpBox5").Visible);
            }
        }

        [Fact]
        public void UploadSavesTheWizardAndSendsItToTheUnit()
        {
            using (FakeUnit unit = new FakeUnit())
            {
                // The unit refuses only the LTO configuration status command; that refusal is what
                // brings up the Errors box later in the test.
                unit.Accepts = command => command != "SET E1 [000] custom";
                NVRAM_Structure nvram = new NVRAM_Structure();
                EventWizard wizard = Ui.OpenWizard(IsatDock_Model_Types.Oceana800, nvram);
                Ui.Get<TextBox>(wizard, "txtPosMsgTime").Text = "45";
                Ui.Get<CheckBox>(wizard, "chkBoxPosRpt").Checked = true;
                Ui.Click(wizard, "btnNext");
                Ui.Click(wizard, "btnNext");
                Ui.Get<TextBox>(wizard, "txtSMSdestination").Text = "+4412";
                Ui.Click(wizard, "btnNext");
                Ui.Get<CheckBox>(wizard, "chkSmsSbdAgree").Checked = true;
                string line = Properties.Settings.Default.comPort;
                // Uploading to a port path that does not exist shows ERROR and leaves the wizard
                // on its last page. The real port setting is saved first so it can be restored
                // afterwards.
                Properties.Settings.Default.comPort = "/nonexistent/port";
                var unreached = Ui.Answer("ERROR", DialogResult.OK);
                Ui.Click(wizard, "btnNext");
                Assert.True(unreached.Result);
                Assert.True(Ui.Get<Panel>(wizard, "grpBox5").Visible);

                Properties.Settings.Default.comPort = line;
                // Both watchers start before the click: the click blocks first on the Tracking
                // question, then on the Errors box.
                var question = Ui.Answer("Tracking", DialogResult.Yes);
                var refused = Ui.Answer("Errors", DialogResult.OK);
                Ui.Click(wizard, "btnNext");
                Assert.True(question.Result);
                Assert.True(refused.Result);

                // 45 minutes is stored as 2700 seconds.
                Assert.Equal("2700", Value(nvram, "E3 [000]"));
                // Checking the periodic position report sets bit 23 (0x00800000) on top of the
                // default F6780000, giving F6F80000.
                Assert.Equal("F6F80000", Value(nvram, "E4"));
                string[] sent = unit.Commands;
                Assert.Equal("SET E2 0", sent.First());
                Assert.Equal("SET E2 1", sent.Last());
                Assert.Contains("SET E3 [000] 2700", sent);
                Assert.Contains("SET C6 004412", sent);
                Assert.Contains("SET E1 [000] custom", sent);
                Assert.Contains("SET E4 F6F80000", sent);
                // Ten commands in all, opening with E2 0 and closing with E2 1.
                Assert.Equal(10, sent.Length);
                Assert.Contains("3 \t\t Periodic Position Message", Ui.Get<TextBox>(wizard, "txtAlarmSummary").Text);

                // After the upload, the same button closes the wizard with OK.
                Ui.Click(wizard, "btnNext");
                Assert.Equal(DialogResult.OK, wizard.DialogResult);
            }
        }

        [Fact]
        public void RemoteCommandsCarryTheSupervisorPin()
        {
            Properties.Settings.Default.supervisorPin = "4321";
            using (EventWizard wizard = Ui.OpenWizard(IsatDock_Model_Types.Pro, new NVRAM_Structure()))
            {
                // The private remoteCommands text is set directly: one command per line.
                Ui.Set(wizard, "remoteCommands", "SET E2 0" + Environment.NewLine + "SET E4 1" + Environment.NewLine);
                string shown = null;
                var box = Ui.Answer("", DialogResult.OK, form => shown = form.Controls.OfType<TextBox>().Single().Text);
                Ui.Call(wizard, "btnShowRmtCmd_Click", null, null);
                Assert.True(box.Result);
                // Each line is wrapped as BRC NOREP, then the supervisor PIN from the settings,
                // then the command in double quotes.
                Assert.Equal("BRC NOREP 4321 \"SET E2 0\"" + Environment.NewLine + "BRC NOREP 4321 \"SET E4 1\"" + Environment.NewLine, shown);
            }
        }

        [Fact]
        public void CopyToClipboardCopiesTheSummary()
        {
            using (EventWizard wizard = Ui.OpenWizard(IsatDock_Model_Types.Pro, new NVRAM_Structure()))
            {
                Ui.Get<TextBox>(wizard, "txtAlarmSummary").Text = "3 \t\t Periodic Position Message";
                Ui.Call(wizard, "btnCopyClipboard_Click", null, null);
                Assert.Equal("3 \t\t Periodic Position Message", Clipboard.GetText());
            }
        }

        [Fact]
        public void MessageHeadersTurnDashAndSpaceIntoUnderscoreAndDropAt()
        {
            using (EventWizard wizard = new EventWizard())
            {
                // In a message header, dash and space are rewritten to an underscore in the key
                // event itself, and ordinary letters pass through; none of these keys is marked
                // handled.
                foreach (char typed in new[] { '-', ' ', 'a' })
                {
                    KeyPressEventArgs key = new KeyPressEventArgs(typed);
                    Ui.Call(wizard, "msgHeader_KeyPress", null, key);
                    Assert.Equal(typed == 'a' ? 'a' : '_', key.KeyChar);
                    Assert.False(key.Handled);
                }
                KeyPressEventArgs at = new KeyPressEventArgs('@');
                Ui.Call(wizard, "msgHeader_KeyPress", null, at);
                // @ is swallowed by marking the key handled.
                Assert.True(at.Handled);
            }
        }

        [Fact]
        public void InstantMessagesLockAcknowledgementCancelAndIOLoop()
        {
            using (EventWizard wizard = new EventWizard())
            {
                CheckBox[] dependants = { Ui.Get<CheckBox>(wizard, "chkBoxAck"), Ui.Get<CheckBox>(wizard, "chkCancelEmergency"), Ui.Get<CheckBox>(wizard, "chkIOLoop") };
                // Unchecking instant messages unchecks and disables the acknowledgement, cancel
                // and IO loop boxes.
                Ui.Get<CheckBox>(wizard, "chkBoxEmeMsg").Checked = false;
                Assert.All(dependants, box => Assert.False(box.Checked || box.Enabled));
                // Checking it again both re-enables and re-checks all three.
                Ui.Get<CheckBox>(wizard, "chkBoxEmeMsg").Checked = true;
                Assert.All(dependants, box => Assert.True(box.Checked && box.Enabled));
            }
        }

        [Fact]
        public void TrackButtonHelpShowsThePictureForTheModel()
        {
            using (EventWizard wizard = new EventWizard())
            {
                // Terra800 is expected to share the Oceana800 track-button picture, while Drive
                // gets its own.
                foreach (IsatDock_Model_Types model in new[] { IsatDock_Model_Types.Terra800, IsatDock_Model_Types.Drive })
                {
                    @global.IsatDockModel = model;
                    System.Drawing.Size shown = System.Drawing.Size.Empty;
                    var box = Ui.Answer("Track button", DialogResult.OK, form => shown = form.Controls.OfType<PictureBox>().Single().Image.Size);
                    Ui.Call(wizard, "popTrackBtn_LinkClicked", null, null);
                    Assert.True(box.Result);
                    // The pictures are compared by size, because the help box shows a bitmap taken
                    // from the same resource.
                    System.Drawing.Bitmap expected = model == IsatDock_Model_Types.Drive ? Properties.Resources.ISatDock_DRIVE_MARINE_TrackButton : Properties.Resources.Oceana800_TrackButton;
                    Assert.Equal(expected.Size, shown);
                }
            }
        }

        [Fact]
        public void AudibleButtonHelpShowsSmallTextWithoutPicture()
        {
            using (EventWizard wizard = new EventWizard())
            {
                Form help = null;
                float textSize = 0;
                var box = Ui.Answer("Audible button pressing", DialogResult.OK, form =>
                {
                    help = form;
                    textSize = form.Controls.OfType<Label>().Single().Font.Size;
                    Assert.Empty(form.Controls.OfType<PictureBox>());
                });
                Ui.Call(wizard, "linkLabel4_LinkClicked", null, null);
                Assert.True(box.Result);
                // The help text is expected in the small size, smaller than the dialog's own font,
                // and with no picture.
                Assert.True(textSize < help.Font.Size);
            }
        }
    }
}
