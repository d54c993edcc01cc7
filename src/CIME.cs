using System.Windows.Forms;

namespace MachineMain
{
    /// <summary>
    /// Input method helper: turns the IME on for every text box of a form, so text can be typed
    /// in Chinese.
    /// </summary>
    public class CIME
    {
        public static void SetIme(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                if (control is TextBoxBase)
                {
                    control.ImeMode = ImeMode.On;
                }
                SetIme(control);
            }
        }
    }
}
