// Stand-in for the third-party Dotnetrix.Controls.TrackBar control, which no registry serves:
// the plain Windows Forms track bar, with nothing added.
namespace Dotnetrix.Controls
{
    public class TrackBar : System.Windows.Forms.TrackBar
    {
    }
}
