using System.Windows.Forms;

namespace Thermalanalyzer
{
    // Check box of the chart window; it keeps the plain CheckBox behaviour and look.
    public class CheckBoxEx : CheckBox
    {
    }
}
