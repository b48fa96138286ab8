/*
 * Drives two input dialogs, PasswordInput and CzsInput, by filling their text boxes and clicking
 * OK, then reads what they leave in Form1's static fields. The password checks run inside
 * WithManagerPassword, which stores the MD5 of the given password as the manager password for
 * their duration, and EnterPassword opens a fresh prompt for each attempt.
 */
using System.Windows.Forms;
using vehicleContour;
using Xunit;

namespace Program.Tests.MainProgram
{
    public class DialogTests
    {
        [Fact]
        public void PasswordInputRefusesAWrongAndAnEmptyPassword()
        {
            WithManagerPassword("8888", () =>
            {
                Assert.True(EnterPassword("8888"));
                // Each prompt starts refused, so an earlier right password lets nothing through.
                Assert.False(EnterPassword("1234"));
                Assert.False(EnterPassword(""));
            });
        }

        [Fact]
        public void CzsInputRefusesANonNumber()
        {
            // Preset values, so the refusal below can be seen to leave both unchanged.
            Form1.isInputCzs = false;
            Form1.daleiczs = 2;
            using (CzsInput form = new CzsInput())
            {
                form.Show();
                form.Controls["textBoxCzs"].Text = "三";
                ((Button)form.Controls["buttonOK"]).PerformClick();
                Assert.False(Form1.isInputCzs);
                Assert.Equal(2, Form1.daleiczs);
                // A refused entry keeps the dialog open for another try.
                Assert.True(form.Visible);

                form.Controls["textBoxCzs"].Text = "3";
                ((Button)form.Controls["buttonOK"]).PerformClick();
                Assert.True(Form1.isInputCzs);
                Assert.Equal(3, Form1.daleiczs);
            }
        }

        /// <summary>
        /// Reads the static flag right after OK, before the prompt is disposed.
        /// </summary>
        private static bool EnterPassword(string text)
        {
            using (PasswordInput form = new PasswordInput())
            {
                form.Show();
                form.Controls["textBoxPassword"].Text = text;
                ((Button)form.Controls["buttonOK"]).PerformClick();
                return Form1.isManagerPasswordRight;
            }
        }

        /// <summary>
        /// PasswordInput reads [管理] password (an MD5) from appConfig.ini beside the running
        /// program; the file there is put back as it was afterwards.
        /// </summary>
        internal static void WithManagerPassword(string password, System.Action test)
        {
            // Only the MD5 of the password is written, not its text.
            Settings.With(test, "管理", "password", ini.INIIO.GetMd5Str(password));
        }
    }
}
