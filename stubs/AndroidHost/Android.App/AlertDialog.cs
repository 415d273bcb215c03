// Stand-in for Android.App.Dialog and AlertDialog: Show asks the dialog's question on the console
// (ConsolePrompt). The answer is a button's number or text; an empty line cancels a cancelable
// dialog, and the end of input closes any dialog with no button clicked. The clicked button's
// handler runs on the UI thread of the activity the dialog was built with.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;

namespace Android.App
{
    public abstract class Dialog : Java.Lang.Object
    {
        /// <summary>
        /// Dialog is abstract here, unlike Android, where a plain Dialog can itself be shown.
        /// </summary>
        public abstract void Show();
    }

    public class AlertDialog : Dialog
    {
        private readonly Context _context;
        private readonly string _question;
        private readonly bool _cancelable;
        private readonly List<KeyValuePair<string, EventHandler<DialogClickEventArgs>>> _buttons;

        private AlertDialog(Builder builder)
        {
            _context = builder.Context;
            _cancelable = builder.Cancelable;
            _buttons = new[] { builder.Positive, builder.Negative, builder.Neutral }.Where(b => b.Key != null).ToList();
            _question = (builder.Title == null ? "" : builder.Title + ": ") + builder.Message + " ["
                + string.Join(" / ", _buttons.Select((b, i) => (i + 1) + " " + b.Key)) + "]";
        }

        public override void Show()
        {
            ConsolePrompt.Ask(_question, Answer);
        }

        private void Answer(string line)
        {
            if (line == null)
                return;
            var answer = line.Trim();
            // A non-cancelable dialog does not return on an empty line, and an empty line matches
            // no button, so the question is asked again.
            if (answer.Length == 0 && _cancelable)
                return;
            int number;
            var index = int.TryParse(answer, out number) && number >= 1 && number <= _buttons.Count
                ? number - 1
                : _buttons.FindIndex(b => string.Equals(b.Key, answer, StringComparison.OrdinalIgnoreCase));
            if (index < 0)
            {
                Show();
                return;
            }
            var handler = _buttons[index].Value;
            Action click = () => { if (handler != null) handler(this, new DialogClickEventArgs()); };
            var activity = _context as Activity;
            if (activity != null)
                activity.RunOnUiThread(click);
            else
                click();
        }

        public class Builder : Java.Lang.Object
        {
            internal Context Context;
            internal string Title;
            internal string Message;
            internal bool Cancelable = true;
            internal KeyValuePair<string, EventHandler<DialogClickEventArgs>> Positive;
            internal KeyValuePair<string, EventHandler<DialogClickEventArgs>> Negative;
            internal KeyValuePair<string, EventHandler<DialogClickEventArgs>> Neutral;

            public Builder(Context context) { Context = context; }

            public Builder SetTitle(string title) { Title = title; return this; }

            public Builder SetMessage(string message) { Message = message; return this; }

            public Builder SetCancelable(bool cancelable) { Cancelable = cancelable; return this; }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                Positive = new KeyValuePair<string, EventHandler<DialogClickEventArgs>>(text, handler);
                return this;
            }

            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                Negative = new KeyValuePair<string, EventHandler<DialogClickEventArgs>>(text, handler);
                return this;
            }

            public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                Neutral = new KeyValuePair<string, EventHandler<DialogClickEventArgs>>(text, handler);
                return this;
            }

            public AlertDialog Create() { return new AlertDialog(this); }
        }
    }
}
