/*
 * Drives the Setup control through its child controls, each found as the single one of its type,
 * and checks that changes persist, since a fresh Setup reads back the saved option and grab time.
 */
namespace Sky_UK_Channel_and_EPG_Grabber.Tests
{
   using System.Linq;
   using System.Threading;
   using System.Windows.Forms;
   using Xunit;

   public class SetupTests
   {
      [Fact]
      public void GrabEpgIsSavedAtOnce()
      {
         CheckBox option = new Setup().Controls.OfType<CheckBox>().Single();
         option.Checked = !option.Checked;
         Assert.Equal(option.Checked, new Setup().Controls.OfType<CheckBox>().Single().Checked);
      }

      [Fact]
      public void GrabNowLogsStepsAndSavesTime()
      {
         Setup setup = new Setup();
         Form form = new Form();
         form.Controls.Add(setup);
         // PerformClick raises Click only when the button can be selected, which needs it visible,
         // so the host form is shown first.
         form.Show();
         setup.Controls.OfType<CheckBox>().Single().Checked = true;
         setup.Controls.OfType<NumericUpDown>().Single().Value = 7;
         Button button = setup.Controls.OfType<Button>().Single();
         ListView list = setup.Controls.OfType<ListView>().Single();
         button.PerformClick();
         // Pumps messages for at most 100 × 50 ms, about five seconds, until three log lines
         // appear and the button is enabled again.
         for (int i = 0; i < 100 && (list.Items.Count < 3 || !button.Enabled); i++)
         {
            Application.DoEvents();
            Thread.Sleep(50);
         }

         Assert.Equal(new[] { "Grabbing channels", "Grabbing EPG for 7 seconds", "Grab finished" }, list.Items.Cast<ListViewItem>().Select(item => item.Text));
         Assert.True(button.Enabled);
         Assert.Equal(7, new Setup().Controls.OfType<NumericUpDown>().Single().Value);
      }
   }
}
