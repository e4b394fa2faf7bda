namespace Falcon_Profiler
{
    using System;
    using System.Windows.Forms;

    internal static class Program
    {
        /// <summary>
        /// The argument is the unit's boot string; a space in it may split it into several.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            @global.IsatDockModel = commonFunctions.getModelFromBootString(string.Join(" ", args));
            if (@global.IsatDockModel == IsatDock_Model_Types.None)
            {
                MessageBox.Show("The unit's model was not recognised.", "Falcon Profiler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            NVRAM_Structure nvram = new NVRAM_Structure();
            Application.Run(new EventWizard(ref nvram, ""));
        }
    }
}
