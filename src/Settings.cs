/*
 * Exposes two per-user settings, an EPG switch and a decimal grab time, which
 * ApplicationSettingsBase stores under string keys matching the property names.
 */
namespace Sky_UK_Channel_and_EPG_Grabber
{
   using System.Configuration;

   public class Settings : ApplicationSettingsBase
   {
      [UserScopedSetting]
      [DefaultSettingValue("True")]
      public bool GrabEpg
      {
         get
         {
            return (bool)this["GrabEpg"];
         }

         set
         {
            this["GrabEpg"] = value;
         }
      }

      /// <summary>
      /// With nothing stored yet, the default text parses as decimal 60.
      /// </summary>
      [UserScopedSetting]
      [DefaultSettingValue("60")]
      public decimal GrabTime
      {
         get
         {
            return (decimal)this["GrabTime"];
         }

         set
         {
            this["GrabTime"] = value;
         }
      }
   }
}
