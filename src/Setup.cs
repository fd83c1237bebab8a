/*
 * A settings panel that stores an EPG grab flag and a grab time, and runs a grab on a background
 * thread while its log lines fill a status list. The constructor builds the settings object, the
 * grabber and the controls, then copies the saved values into the controls. Ticking the check box
 * saves the flag at once, while the button saves the time and starts a thread running Grab. That
 * thread disables the controls and shows the wait cursor, streams log text back, and re-enables
 * everything when the grabber returns. Every control change made from that thread goes through
 * Invoke, so controls are only touched on the UI thread.
 */
namespace Sky_UK_Channel_and_EPG_Grabber
{
   using System;
   using System.Collections.Generic;
   using System.Drawing;
   using System.Runtime.CompilerServices;
   using System.Threading;
   using System.Windows.Forms;
   using System.Xml.Schema;
   using TvControl;
   using TvDatabase;
   using TvEngine.Events;
   using TvLibrary.Log;
   using Xml2Tv;

   public partial class Setup : SetupTv.SectionSettings
   {
      public Setup()
      {
         this.Settings = new Settings();
         // These delegates wrap the logging and flag setters, so the grab thread can
         // marshal calls onto the UI thread through Invoke.
         this.Log1 = new Setup.AddLog1(this.AddLog);
         this.Bool1 = new Setup.SetBool1(this.SetButton1Enabled);
         this.Bool2 = new Setup.SetBool2(this.SetCheckBox9Enabled);
         this.Bool3 = new Setup.SetBool3(this.SetNumericUpDown2Enabled);
         this.Bool4 = new Setup.SetBool4(this.SetLabel9Enabled);
         this.Bool5 = new Setup.SetBool5(this.SetListViewStatusEnabled);
         this.Bool6 = new Setup.SetBool6(this.SetDefaultCursor);
         this.regions = new Dictionary<int, Region>();
         this.Grabber = new SkyGrabber();
         // Must run before LoadSetting, which writes into CheckBox9 and NumericUpDown2, and those
         // stay null until they are created here.
         this.InitializeComponent();
         this.LoadSetting();
      }

      internal virtual Label Label9
      {
         get
         {
            return this._Label9;
         }

         // Synchronized makes the setter lock on the Setup instance while it runs.
         [MethodImpl(MethodImplOptions.Synchronized)]
         set
         {
            this._Label9 = value;
         }
      }

      internal virtual NumericUpDown NumericUpDown2
      {
         get
         {
            return this._NumericUpDown2;
         }

         [MethodImpl(MethodImplOptions.Synchronized)]
         set
         {
            this._NumericUpDown2 = value;
         }
      }

      private ListView listViewStatus
      {
         get
         {
            return this._listViewStatus;
         }

         [MethodImpl(MethodImplOptions.Synchronized)]
         set
         {
            this._listViewStatus = value;
         }
      }

      private ColumnHeader columnHeader1
      {
         get
         {
            return this._columnHeader1;
         }

         [MethodImpl(MethodImplOptions.Synchronized)]
         set
         {
            this._columnHeader1 = value;
         }
      }

      internal virtual Button Button1
      {
         get
         {
            return this._Button1;
         }

         [MethodImpl(MethodImplOptions.Synchronized)]
         set
         {
            // The handler moves from the old button to the new one, so replacing Button1 leaves no
            // handler on a discarded button. Removal works because two delegates for the same
            // method and target compare equal.
            EventHandler handler = new EventHandler(this.Button1_Click);
            if (this._Button1 != null)
            {
               this._Button1.Click -= handler;
            }

            this._Button1 = value;
            if (this._Button1 != null)
            {
               this._Button1.Click += handler;
            }
         }
      }

      private CheckBox CheckBox9
      {
         get
         {
            return this._CheckBox9;
         }

         [MethodImpl(MethodImplOptions.Synchronized)]
         set
         {
            EventHandler handler = new EventHandler(this.CheckBox9_CheckedChanged);
            if (this._CheckBox9 != null)
            {
               this._CheckBox9.CheckedChanged -= handler;
            }

            this._CheckBox9 = value;
            if (this._CheckBox9 != null)
            {
               this._CheckBox9.CheckedChanged += handler;
            }
         }
      }

      private delegate void AddLog1(string text);

      private delegate void SetBool1(bool value);

      private delegate void SetBool2(bool value);

      private delegate void SetBool3(bool value);

      private delegate void SetBool4(bool value);

      private delegate void SetBool5(bool value);

      private delegate void SetBool6(bool value);

      private Label _Label9;

      private NumericUpDown _NumericUpDown2;

      private ListView _listViewStatus;

      private ColumnHeader _columnHeader1;

      private Button _Button1;

      private CheckBox _CheckBox9;

      private Settings Settings;

      private Dictionary<int, Region> regions;

      private AddLog1 Log1;

      private SetBool1 Bool1;

      private SetBool2 Bool2;

      private SetBool3 Bool3;

      private SetBool4 Bool4;

      private SetBool5 Bool5;

      private SetBool6 Bool6;

      private SkyGrabber Grabber;

      private void InitializeComponent()
      {
         this.CheckBox9 = new CheckBox { Text = "Grab EPG", Location = new Point(8, 8) };
         this.Label9 = new Label { Text = "EPG grab time (seconds)", Location = new Point(8, 40), AutoSize = true };
         this.NumericUpDown2 = new NumericUpDown { Location = new Point(160, 36) };
         this.Button1 = new Button { Text = "Grab now", Location = new Point(8, 68), AutoSize = true };
         this.columnHeader1 = new ColumnHeader { Text = "Status", Width = 380 };
         this.listViewStatus = new ListView { View = View.Details, Columns = { this.columnHeader1 }, Location = new Point(8, 100), Size = new Size(400, 200) };
         this.Controls.AddRange(new Control[] { this.CheckBox9, this.Label9, this.NumericUpDown2, this.Button1, this.listViewStatus });
         this.Size = new Size(416, 308);
      }

      private void LoadSetting()
      {
         // The handler is already wired at this point, so if the saved flag is true, the Checked
         // change raises CheckedChanged and the settings are saved again.
         this.CheckBox9.Checked = this.Settings.GrabEpg;
         // The value has to lie within the control's Minimum and Maximum, which keep their
         // defaults of 0 and 100 here.
         this.NumericUpDown2.Value = this.Settings.GrabTime;
      }

      private void CheckBox9_CheckedChanged(object sender, EventArgs e)
      {
         this.Settings.GrabEpg = this.CheckBox9.Checked;
         this.Settings.Save();
      }

      private void Button1_Click(object sender, EventArgs e)
      {
         this.Settings.GrabTime = this.NumericUpDown2.Value;
         this.Settings.Save();
         // Grab runs off the UI thread so the form stays responsive, and that thread disables
         // Button1 once it begins.
         new Thread(this.Grab).Start();
      }

      private void Grab()
      {
         this.SetBools(false);
         // Invoke blocks the grab thread until AddLog has run on the UI thread, so log lines show
         // up in the order the grabber sends them.
         this.Grabber.Grab(this.Settings, text => this.Invoke(this.Log1, text));
         this.SetBools(true);
      }

      private void SetBools(bool value)
      {
         // The same flag goes to all six setters. For example, false disables the five controls
         // and, through the inverted Bool6, turns the wait cursor on.
         foreach (Delegate setter in new Delegate[] { this.Bool1, this.Bool2, this.Bool3, this.Bool4, this.Bool5, this.Bool6 })
         {
            // Each setter takes a single bool, so Invoke passes value as its only argument.
            this.Invoke(setter, value);
         }
      }

      private void AddLog(string text)
      {
         // EnsureVisible scrolls the list so the newest line stays in view.
         this.listViewStatus.Items.Add(text).EnsureVisible();
      }

      private void SetButton1Enabled(bool value)
      {
         this.Button1.Enabled = value;
      }

      private void SetCheckBox9Enabled(bool value)
      {
         this.CheckBox9.Enabled = value;
      }

      private void SetNumericUpDown2Enabled(bool value)
      {
         this.NumericUpDown2.Enabled = value;
      }

      private void SetLabel9Enabled(bool value)
      {
         this.Label9.Enabled = value;
      }

      private void SetListViewStatusEnabled(bool value)
      {
         this.listViewStatus.Enabled = value;
      }

      private void SetDefaultCursor(bool value)
      {
         // The flag is inverted, so false, meaning a grab is running, shows the wait cursor, and
         // true restores the default cursor.
         this.UseWaitCursor = !value;
      }
   }
}
