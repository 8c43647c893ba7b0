// Stands in for the third-party library Tomers.Phone.Controls (NotificationBox for Windows Phone), not for the phone platform itself.
using System;
using System.Linq;
using System.Windows.Threading;
using WindowsPhone;

namespace Tomers.Phone.Controls
{
    public sealed class NotificationBoxCommand
    {
        public NotificationBoxCommand(object content, Action command)
        {
            this.Content = content;
            this.Command = command;
        }

        public object Content { get; private set; }

        internal Action Command { get; private set; }
    }

    /// <summary>Records the box (Device.NotificationBoxes) and taps the answer queued in Device.NotificationBoxAnswers (the first command when none is queued, -1 = back key).</summary>
    public static class NotificationBox
    {
        public static void Show(string title, string message, params NotificationBoxCommand[] commands)
        {
            int chosen = Device.NotificationBoxAnswers.Count > 0 ? Device.NotificationBoxAnswers.Dequeue() : 0;
            if (chosen >= commands.Length)
            {
                chosen = -1;
            }
            string[] texts = commands.Select(c => Convert.ToString(c.Content)).ToArray();
            Device.NotificationBoxes.Add(new ShownNotificationBox(title, texts, chosen));
            Device.Write("NotificationBox [" + title + "]: " + message + " {" + string.Join(" | ", texts) + "} -> " + (chosen < 0 ? "dismissed" : texts[chosen]));
            if (chosen >= 0 && commands[chosen].Command != null)
            {
                Dispatcher.Main.BeginInvoke(commands[chosen].Command);
            }
        }
    }
}
