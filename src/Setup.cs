namespace Sky_UK_Channel_and_EPG_Grabber
{
   using System;
   using System.Collections.Generic;
   using System.Drawing;
   using System.Runtime.CompilerServices;
   using System.Windows.Forms;
   using System.Xml.Schema;
   using TvControl;
   using TvDatabase;
   using TvEngine.Events;
   using TvLibrary.Log;
   using Xml2Tv;

   public partial class Setup : SetupTv.SectionSettings
   {
      /// <summary>
      /// The constructor runs in a fixed order: settings, delegates, the region map and the grabber
      /// are created before InitializeComponent, and LoadSetting runs last, after the controls
      /// exist and can be filled with saved values.
      /// </summary>
      public Setup()
      {
         this.Settings = new Settings();
         // These delegates wrap the logging and flag setters, presumably so another thread can
         // marshal calls onto the UI thread through Invoke.
         this.Log1 = new Setup.AddLog1(this.AddLog);
         this.Bool1 = new Setup.SetBool1(this.SetBool);
         this.Bool2 = new Setup.SetBool2(this.SetBool22);
         this.Bool3 = new Setup.SetBool3(this.SetBool33);
         this.Bool4 = new Setup.SetBool4(this.SetBool44);
         this.Bool5 = new Setup.SetBool5(this.SetBool55);
         this.Bool6 = new Setup.SetBool6(this.SetBool66);
         this.regions = new Dictionary<int, Region>();
         this.Grabber = new SkyGrabber();
         this.InitializeComponent();
         this.LoadSetting();
      }

      internal virtual Label Label9
      {
         get
         {
            return this._Label9;
         }

         // Synchronized locks the instance while the control is swapped, so two threads cannot
         // interleave the detach and attach steps.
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
            // The handler is re-created on each set. Removing it still works because delegates for
            // the same target and method compare equal, so the old button is unhooked before the
            // new one is wired.
            EventHandler value2 = new EventHandler(this.Button1_Click);
            if (this._Button1 != null)
            {
               this._Button1.Click -= value2;
            }

            this._Button1 = value;
            if (this._Button1 != null)
            {
               this._Button1.Click += value2;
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
            // As with Button1, the old checkbox loses its CheckedChanged handler before the new
            // one gains it, so events never fire twice.
            EventHandler value2 = new EventHandler(this.CheckBox9_CheckedChanged);
            if (this._CheckBox9 != null)
            {
               this._CheckBox9.CheckedChanged -= value2;
            }

            this._CheckBox9 = value;
            if (this._CheckBox9 != null)
            {
               this._CheckBox9.CheckedChanged += value2;
            }
         }
      }
   }
}
