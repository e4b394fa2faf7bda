/*
 * Runs the program's real Main with a boot string and checks what the user would see first: which
 * wizard path opens, or that start-up ends with a message box. Parallel test runs are disabled for
 * the whole assembly, because the tests share process-wide state: open forms, the global model,
 * Console.Out and the comPort setting.
 */
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Falcon_Profiler.Tests
{
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;

    public class StartTests
    {
        private static string Start(string bootString, string caption)
        {
            string shown = null;
            // The wizard is ready once its Load has enabled Next.
            var answered = Ui.Answer(caption, DialogResult.Cancel, form =>
            {
                shown = form is EventWizard ? Ui.Get<Label>(form, "lblSteps").Text : "message";
            }, default(CancellationToken), form => !(form is EventWizard) || Ui.Get<Button>(form, "btnNext").Enabled);
            // Main is non-public and static, so it is reached through reflection. It blocks in its
            // modal loop until the watcher started above closes the form, which is why the watcher
            // must start first.
            typeof(EventWizard).Assembly.GetType("Falcon_Profiler.Program")
                .GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic)
                .Invoke(null, new object[] { new[] { bootString } });
            Assert.True(answered.Result);
            return shown;
        }

        [Fact]
        public void BootStringPicksTheWizardPathOrEndsWithAMessage()
        {
            // Boot string 1,5,0 selects the Oceana800 model, which the test expects to open the
            // four-step path.
            Assert.Equal("Step 1 of 4", Start("1,5,0", "Tracking Configuration Wizard"));
            Assert.Equal(IsatDock_Model_Types.Oceana800, @global.IsatDockModel);
            // The MDL field is also accepted in lower case; this model gets the three-step path.
            Assert.Equal("Step 1 of 3", Start("x,y,mdl=7", "Tracking Configuration Wizard"));
            // An unrecognised model gives a message box captioned with the program name instead of
            // the wizard.
            Assert.Equal("message", Start("1,99,0", "Falcon Profiler"));
        }
    }
}
