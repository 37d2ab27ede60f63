/*
 * Plays an incoming-call sound through the Windows MCI command strings in winmm.dll and stops it
 * after at most 15 seconds. Play opens the chosen file under one fixed alias and plays it. Stop
 * closes that alias and disarms a lazily created timer, which calls Stop when it fires.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using HelloAloha3.Common;

namespace HelloAloha3
{
    public class IncomingSound
    {
        [DllImport("winmm.dll", CharSet = CharSet.Auto)]
        static extern int mciSendString(string command, StringBuilder buffer, int bufferSize, IntPtr hwndCallback);

        private const string ALIAS_NAME = "HA3SoundFile";
        private const string DEFAULT_FILENAME = "ring.wav";

        public static void Play()
        {
            // Closes any earlier sound first so the alias is free for the new open.
            Stop();
            if (s_timerSoundStop == null)
            {
                s_timerSoundStop = new Timer();
                s_timerSoundStop.Interval = 15000;
                s_timerSoundStop.Tick += new EventHandler(s_timerSoundStop_Tick);
            }
            s_timerSoundStop.Enabled = true;
            string filename;
            // Either the default file name or the file named in the settings is resolved through
            // Util.GetFullPath.
            if (AppData.State.CurrentSettings.PlayIncomingSoundMode == AppData.Const.IncomingPlaySoundMode.DefaultSound)
                filename = Util.GetFullPath(DEFAULT_FILENAME);
            else
                filename = Util.GetFullPath(AppData.State.CurrentSettings.IncomingSoundFileName);
            // The path is quoted so that a name containing spaces stays one MCI argument.
            String playerString = "open \"" + filename + "\" alias " + ALIAS_NAME;
            mciSendString(playerString, null, 0, IntPtr.Zero);

            playerString = "play " + ALIAS_NAME;
            mciSendString(playerString, null, 0, IntPtr.Zero);
        }

        static Timer s_timerSoundStop = null;

        /// <summary>
        /// This is a WinForms timer, so Tick arrives through the UI thread's message loop.
        /// </summary>
        static void s_timerSoundStop_Tick(object sender, EventArgs e)
        {
            s_timerSoundStop.Enabled = false;
            Stop();
        }

        public static void Stop()
        {
            String playerString = "close " + ALIAS_NAME;
            mciSendString(playerString, null, 0, IntPtr.Zero);

            if (s_timerSoundStop != null)
                if (s_timerSoundStop.Enabled)
                    s_timerSoundStop.Enabled = false;
        }
    }
}
