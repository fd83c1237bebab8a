// Stand-in for SetupTv, the TV Server's configuration program, which shows a plug-in's settings page.
namespace TvControl
{
}

namespace TvDatabase
{
}

namespace TvEngine.Events
{
}

namespace TvLibrary.Log
{
}

namespace Xml2Tv
{
}

namespace SetupTv
{
   using System;
   using System.Windows.Forms;

   public class SectionSettings : UserControl
   {
      [STAThread]
      public static void Main()
      {
         Form form = new Form { AutoSize = true };
         form.Controls.Add(new Sky_UK_Channel_and_EPG_Grabber.Setup());
         Application.Run(form);
      }
   }
}
