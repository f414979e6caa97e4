using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Xunit;

namespace Full_Text_Adventure_game.Tests
{
    // Console and the working folder belong to the whole process, so every test stays in this
    // one class, which xunit never runs in parallel with itself.
    public class GameTests : IDisposable
    {
        const string Save = "textadventure.txt";
        const string Title = "New Game : 1";
        static readonly string NL = Environment.NewLine;

        readonly string oldFolder = Directory.GetCurrentDirectory();
        readonly string folder = Directory.CreateTempSubdirectory("textadventure").FullName;

        public GameTests()
        {
            Directory.SetCurrentDirectory(folder);
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(oldFolder);
            Directory.Delete(folder, true);
        }

        // Hands out the typed lines, then throws: Main and its menus never return by themselves.
        // It notes how deep the stack is at each read.
        class Typed : TextReader
        {
            readonly Queue<string> lines;
            public Typed(string[] lines) { this.lines = new Queue<string>(lines); }
            public override string ReadLine()
            {
                depths.Add(new StackTrace().FrameCount);
                return lines.Count > 0 ? lines.Dequeue() : throw new EndOfStreamException("input used up");
            }
        }

        static List<int> depths;

        static string Play(Type endsWith, params string[] input)
        {
            TextReader oldIn = Console.In;
            TextWriter oldOut = Console.Out;
            var screen = new StringWriter();
            depths = new List<int>();
            Console.SetIn(new Typed(input));
            Console.SetOut(screen);
            try
            {
                MethodInfo main = Assembly.Load("Full_Text_Adventure_game")
                    .GetType("Full_Text_Adventure_game.Program")
                    .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
                var e = Assert.Throws<TargetInvocationException>(() => main.Invoke(null, new object[] { new string[0] }));
                Assert.IsType(endsWith, e.InnerException);
            }
            finally
            {
                Console.SetIn(oldIn);
                Console.SetOut(oldOut);
            }
            return screen.ToString();
        }

        static int Count(string text, string part) => text.Split(part).Length - 1;

        [Fact]
        public void NewGameSavesNameAndMatchesAndHidingReturnsToTitle()
        {
            string screen = Play(typeof(EndOfStreamException), "x", "1", "Ann", "2", "1", "", "9", "1", "9", "1", "", "x");

            Assert.Equal("Ann" + NL + "Matchs 5" + NL, File.ReadAllText(Save));
            Assert.Contains("Welcome Ann", screen);
            Assert.Equal(3, Count(screen, "1:Take 5 matchs"));
            Assert.Contains("your parents yell Ann  come back", screen);
            Assert.Equal(2, Count(screen, "2: Make a run for it"));
            Assert.Contains("You jumped into the grass, they passed right by you", screen);
            // The first title, again after "x", back after the grass and Enter, and after "x".
            Assert.Equal(4, Count(screen, Title));
            // The last title is read as deep in the stack as the first: the title comes back by
            // a loop, not by StartScreen calling itself.
            Assert.Equal(depths[0], depths[^1]);
        }

        [Fact]
        public void SavedGameWelcomesByNameAndAppendsWaterFilter()
        {
            File.WriteAllText(Save, "Bob" + NL);

            string screen = Play(typeof(EndOfStreamException), "2", "", "2", "1", "");

            Assert.Equal("Bob" + NL + "Waterfilter 200" + NL, File.ReadAllText(Save));
            Assert.Contains("Welcome Bob", screen);
            Assert.Contains("You jumped into the grass, they passed right by you", screen);
            Assert.Equal(2, Count(screen, Title));
        }

        [Fact]
        public void RunningLosesAndDeletesTheSave()
        {
            // Console.ReadKey reads a terminal on standard input, waits there and then ends the
            // test host: the README's test command feeds it /dev/null instead.
            Assert.True(Console.IsInputRedirected, "standard input must not be a terminal: dotnet test tests < /dev/null");
            File.WriteAllText(Save, "Cy" + NL);

            // ReadKey throws on redirected input and Game swallows it, so the process is not
            // ended; Game then waits for another escape choice until the input runs out.
            string screen = Play(typeof(EndOfStreamException), "2", "", "1", "2");

            Assert.False(File.Exists(Save));
            Assert.Contains("Your dad ran you down, and cought you", screen);
            Assert.Contains("|_______||__| |__||_|   |_||_______|  |_______|  |___|  |_______||___|  |_|", screen);
            Assert.Contains("Press Any Key To Quit", screen);
        }
    }
}
