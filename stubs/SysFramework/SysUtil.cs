// Stand-in for the maker's SysFramework.Tools message helpers (SysUtil, Choice, IconType): alerts and the About box on MessageBox.
using System;
using System.Windows.Forms;

namespace SysFramework.Tools
{
    /// <summary>Buttons of an alert. The program spells OK both "OK" and "Ok".</summary>
    public enum Choice
    {
        OK = 0,
        Ok = OK,
        YesNo = 1
    }

    /// <summary>Icon of an alert.</summary>
    public enum IconType
    {
        Error,
        Information,
        Question,
        Warning
    }

    public static class SysUtil
    {
        /// <summary>
        /// Test seam: when set, every ShowAlert / ShowAboutUs calls it with the message text
        /// and returns its answer instead of showing a modal dialog.
        /// </summary>
        public static Func<string, DialogResult> Answer;

        public static DialogResult ShowAlert(string title, string message)
        {
            return ShowAlert(title, message, Choice.OK, IconType.Information);
        }

        public static DialogResult ShowAlert(string title, string message, Choice choice, IconType icon)
        {
            if (Answer != null)
                return Answer(message);
            return MessageBox.Show(message, title, ToButtons(choice), ToIcon(icon));
        }

        public static DialogResult ShowAlert(string title, string header, string message, Choice choice, IconType icon)
        {
            if (Answer != null)
                return Answer(message);
            string text = string.IsNullOrEmpty(header) ? message : header + Environment.NewLine + Environment.NewLine + message;
            return MessageBox.Show(text, title, ToButtons(choice), ToIcon(icon));
        }

        public static void ShowAboutUs(string product, string version, string url, int year)
        {
            string text = product + Environment.NewLine
                + "Version " + version + Environment.NewLine
                + url + Environment.NewLine
                + "Copyright \u00A9 " + year;
            if (Answer != null)
            {
                Answer(text);
                return;
            }
            MessageBox.Show(text, "About " + product, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private static MessageBoxButtons ToButtons(Choice choice)
        {
            return choice == Choice.YesNo ? MessageBoxButtons.YesNo : MessageBoxButtons.OK;
        }

        private static MessageBoxIcon ToIcon(IconType icon)
        {
            switch (icon)
            {
                case IconType.Error: return MessageBoxIcon.Error;
                case IconType.Question: return MessageBoxIcon.Question;
                case IconType.Warning: return MessageBoxIcon.Warning;
                default: return MessageBoxIcon.Information;
            }
        }
    }
}
