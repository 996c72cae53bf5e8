using System.Windows.Forms;

namespace TrumphetInterchange
{
    public static class TrumphetDesign
    {
        /// <summary>Lets a numeric field take digits, one decimal point and control keys only.</summary>
        public static void AllowOnlyNumDeci(object sender, KeyPressEventArgs e)
        {
            // Accepts a point only if the TextBox holds none yet; non-TextBox senders always
            // accept it.
            bool point = e.KeyChar == '.' && !((sender as TextBox)?.Text.Contains(".") ?? false);
            e.Handled = !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && !point;
        }
    }
}
