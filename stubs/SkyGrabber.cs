// Stand-in for the engine, which tunes a TV Server's satellite card to Sky UK and decodes its
// channels and EPG: no card or server is here, so it only reports the steps the settings ask for.
namespace Sky_UK_Channel_and_EPG_Grabber
{
   using System;

   public class SkyGrabber
   {
      public void Grab(Settings settings, Action<string> log)
      {
         log("Grabbing channels");
         if (settings.GrabEpg)
         {
            log("Grabbing EPG for " + settings.GrabTime + " seconds");
         }

         log("Grab finished");
      }
   }
}
