using System;
using System.IO;
using System.Windows.Controls;
using System.Windows.Threading;

namespace SI.Common
{
    /// <summary>
    /// Plays a sound file, named relative to the program's folder, through a MediaElement that
    /// stays in the panel while it plays.
    /// </summary>
    public static class SoundPlayer
    {
        public static void PlaySound(Panel panel, string fileName, float volume)
        {
            MediaElement media = new MediaElement();
            media.Volume = volume;
            media.Source = new Uri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName));
            media.MediaEnded += delegate { panel.Children.Remove(media); };
            media.MediaFailed += delegate { panel.Children.Remove(media); };
            panel.Children.Add(media);
        }

        public static void PlaySoundWithDelay(Panel panel, string fileName, float volume, TimeSpan delayStart)
        {
            DispatcherTimer timer = new DispatcherTimer();
            timer.Interval = delayStart;
            timer.Tick += delegate
            {
                timer.Stop();
                PlaySound(panel, fileName, volume);
            };
            timer.Start();
        }
    }
}
