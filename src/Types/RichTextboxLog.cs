/*
 * Extension methods that append colored paragraphs to a RichTextBox, plus the fixed brushes used
 * for log levels. AppendLog writes a timestamped line and scrolls to it, while AppendInfo writes a
 * bare line without a timestamp or scrolling. MainWindow.Notify chooses one of these brushes for
 * each notification type.
 */
using System;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace MeetRegister.Types
{
    public static class RichTextboxLog
    {
        public static SolidColorBrush Error { get; private set; }
        public static SolidColorBrush Normal { get; private set; }
        public static SolidColorBrush Warning { get; private set; }
        public static SolidColorBrush Highlight { get; private set; }

        public static SolidColorBrush Successful { get; private set; }

        /// <summary>
        /// The static constructor builds the brushes once, before any member of the class is first
        /// used.
        /// </summary>
        static RichTextboxLog()
        {
            Normal = new SolidColorBrush(Color.FromRgb(116, 125, 140));
            Successful = new SolidColorBrush(Color.FromRgb(146, 219, 31));
            Error = new SolidColorBrush(Color.FromRgb(219, 84, 31));
            Warning = new SolidColorBrush(Color.FromRgb(234, 216, 14));
        }

        public static void AppendLog(this RichTextBox rtBox, string text, Brush colorBrush)
        {
            // The prefix uses a 24-hour clock, for example "14:05:09 > ", and is always drawn with
            // the Normal brush whatever colorBrush is passed.
            Run run1 = new Run(DateTime.Now.ToString("HH:mm:ss") + " > ");
            Run run2 = new Run(text);

            run1.Foreground = Normal;
            run2.Foreground = colorBrush;

            Paragraph paragraph = new Paragraph();
            paragraph.Inlines.Add(run1);
            paragraph.Inlines.Add(run2);

            rtBox.Document.Blocks.Add(paragraph);
            // Scrolling after every append keeps the newest line in view.
            rtBox.ScrollToEnd();
        }

        public static void AppendInfo(this RichTextBox rtBox, string text, Brush brush)
        {
            Run runInformation = new Run(text);
            runInformation.Foreground = brush;

            Paragraph paraInformation = new Paragraph();
            paraInformation.Inlines.Add(runInformation);

            rtBox.Document.Blocks.Add(paraInformation);
        }
    }
}
