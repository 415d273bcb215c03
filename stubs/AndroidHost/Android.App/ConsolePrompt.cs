// Stand-in for the touch screen in dialogs and the on-screen keyboard: each question is printed on
// the console and answered by one line of standard input, read on a background thread, one
// question at a time. At the end of input every answer is null (cancel).
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Android.App
{
    internal static class ConsolePrompt
    {
        private static readonly BlockingCollection<Tuple<string, Action<string>>> Questions = new BlockingCollection<Tuple<string, Action<string>>>();

        static ConsolePrompt()
        {
            new Thread(Run) { IsBackground = true, Name = "Console prompt" }.Start();
        }

        /// <summary>answer gets the line typed, or null at the end of input; it runs on the prompt thread.</summary>
        public static void Ask(string question, Action<string> answer)
        {
            Questions.Add(Tuple.Create(question, answer));
        }

        private static void Run()
        {
            foreach (var question in Questions.GetConsumingEnumerable())
            {
                Console.WriteLine(question.Item1);
                question.Item2(Console.ReadLine());
            }
        }
    }
}
