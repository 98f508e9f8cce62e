/*
 * Broadcasts one static event to all subscribers, passing null as sender and arguments.
 */
using System;

namespace DfrLibrary
{
    public class Events
    {
        public static event EventHandler originalSettingsChange;

        public static void SendOriginalSettingsChange()
        {
            if (originalSettingsChange != null)
                originalSettingsChange(null, null);
        }
    }
}
