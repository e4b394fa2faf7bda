/*
 * An empty form type that adds nothing beyond what Form itself gives.
 */
namespace Falcon_Profiler
{
    using System.Windows.Forms;

    public class LTOinfo : Form
    {
    }
}
