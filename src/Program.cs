using System;
using System.IO;

namespace Full_Text_Adventure_game
{
    class Program
    {
        static void Main(string[] args)
        {
            
            // A relative path, so the save file lives in the process's current working directory,
            // not beside the executable.
            string path = @"textadventure.txt";//where file is kept
            if (File.Exists(path)) //if the file exists this will work
            {
                while (true) StartScreen();//the title comes back after each choice
            }
            else
            {
                // Dispose releases the handle right away, so StartScreen can open the new empty
                // file for reading without it being locked.
                File.CreateText(path).Dispose();
                while (true) StartScreen();
            }
            FileStream Save = File.OpenRead(path);//opens the file to see what's in it
           

            FileStream file = File.OpenWrite(path);//will save into file

            


            
        }
        /// <summary>
        /// Asks for the player's name, shows the two bodies and waits until "1" is typed. The name
        /// is then saved and the game starts.
        /// </summary>
        private static void CharSelect() //choosing player body and adding name
        {
            // The StreamWriter is made without append, so opening it empties the file: a new game
            // always overwrites any earlier save.
            StreamWriter file = new StreamWriter("textadventure.txt");//to write in the file
            
            Console.WriteLine("|What is your name|>"); //getting players name
            string name = Console.ReadLine();
            Console.Clear();

            //Character selection
            Console.WriteLine(" Character Selection ");
            Console.WriteLine(" [Body 1]      [Body 2]             ");
            Console.WriteLine("    0            *   ");
            Console.WriteLine("   -|-         -=|=- ");
            Console.WriteLine("    +            V    ");
            Console.WriteLine("   ((           | |    ");
            Console.WriteLine("     ");
            Console.WriteLine("   (1)          (2)");
            Console.WriteLine(" ----------------------");

            while (true)
            {


                string choice = Console.ReadLine(); //player is choose for a body

                if (choice == "1")//choice of body that's stored in file
                {
                    
                    // The name goes on the first line of the save, which is the line Game reads
                    // back as the player name.
                    file.WriteLine(name);                 
                    // The writer has to be closed before Game runs, because Game opens the same
                    // file for reading and appending. Closing also flushes the buffered name to
                    // disk.
                    file.Dispose();
                    file.Close();

                    Game();//when done starts game 
                    break;
                } 

            }


        }

        private static void Start1()//not used and not good does not work idea was to start a timer whie playing the game in increments of x amount going off random
        {
            // Next(10) returns 0 to 9, so chance is 1 one time in ten. It is rolled only once,
            // before the loop.
            int chance = new Random().Next(10);

            Console.Clear();
            Console.WriteLine("Game Started");

            while (true)//loop
            {
                



                if (chance == 1)//random event
                {

                    continue;

                }
                



            }
        }
        /// <summary>
        /// Shows the title box and reads one line of input. "1" starts a new character and "2"
        /// resumes from the existing save file.
        /// </summary>
        private static void StartScreen() //Start screen for game, new game or continue
        {

            Console.Clear();
            //baiscal of no reason to read this but it does stop it from deleteing the file
            StreamReader Save = new StreamReader("textadventure.txt");//will reads the data from the save file 
            // ReadLine returns null on the empty file a new install starts with, so an empty save
            // reads without error.
            string Loaded = Save.ReadLine();//reads line
            Save.Close();


            //strttiung the game
            Console.WriteLine("      ----------------------------------------------------------------------------------------------");
            Console.WriteLine("     | _______  __   __  _______    ___      _______  _______  _______    _______  _______  __   __ |");
            Console.WriteLine("     ||       ||  | |  ||       |  |   |    |       ||       ||       |  |  _    ||       ||  | |  ||");
            Console.WriteLine("     ||_     _||  |_|  ||    ___|  |   |    |   _   ||  _____||_     _|  | |_|   ||   _   ||  |_|  ||");
            Console.WriteLine("     |  |   |  |       ||   |___   |   |    |  | |  || |_____   |   |    |       ||  | |  ||       ||");
            Console.WriteLine("     |  |   |  |       ||    ___|  |   |___ |  |_|  ||_____  |  |   |    |  _   | |  |_|  ||_     _||");
            Console.WriteLine("     |  |   |  |   _   ||   |___   |       ||       | _____| |  |   |    | |_|   ||       |  |   |  |");
            Console.WriteLine("     |  |___|  |__| |__||_______|  |_______||_______||_______|  |___|    |_______||_______|  |___|  |    ");
            Console.WriteLine("     |                                                                                              | ");
            Console.WriteLine("     |                                     New Game : 1                                             |     ");
            Console.WriteLine("     |                                    Saved Game : 2                                            |    ");
            Console.WriteLine("     |----------------------------------------------------------------------------------------------|");
            Console.WriteLine("     |>                                                                                             |");
            // Column 7, row 12 puts the cursor just after the ">" inside the box. Row 12 is the
            // thirteenth line written above, counting from 0.
            Console.SetCursorPosition(7, 12);

            string choice = Console.ReadLine();

            while (true)
            {
                try
                {
                    if (choice == "1")
                    {
                        Console.Clear();
                        CharSelect();//loads start game
                        break;
                    }

                    else if (choice == "2") //looking for save file from before
                    {

                        Console.Clear();
                        Game();
                        break;

                    }
                }
                finally
                {
                    // Main's loop shows the title again once this returns, so the stack does not
                    // grow with every choice.
                }
                break;

            }


        }

        static String Choice1;//lets every other method see what it's saved from last method
        /// <summary>
        /// Runs the story from the save file. It expects the player name on the first line and
        /// appends the chosen supply after it.
        /// </summary>
        private static void Game() //game starts here
        {

            string path = @"textadventure.txt";
            StreamReader Save = new StreamReader(path);//will reads the data from the save file 
            string PlayerName = Save.ReadLine();//reads line
            // On a saved game this second line holds the supply chosen earlier. It is null when
            // the save holds only a name.
            string Loaded = Save.ReadLine();




            Console.WriteLine("Welcome {0}", PlayerName);//call out player name
            Console.ReadLine();
            Console.Clear();

            Save.Close();//close because no used for now


            pic1();//adding ascii art

            Console.WriteLine("You plan to run away from home, you can eaither take a 5 matchs or a water filter");
            Console.WriteLine("---------------------------------------------------------------------------------");
            Console.WriteLine("1:Take 5 matchs");
            Console.WriteLine("2:Take a water filter(Has a heath of 200, every time you use it loses 5 heath");
            Console.Write(">");
           



            while (true)//code to get player input
            {
                string choice = Console.ReadLine();
                try
                {

                    if (choice == "1")//choosing matchs 
                    {
                        
                        
                        // The item text lands right after the name line's line ending, making it
                        // the save's second line; its own line ending keeps a later item apart.
                        File.AppendAllText(path, string.Format("Matchs 5{0}", Environment.NewLine)); //saving to file
                        
                        
                        break;//these all do the same thing but for diffrent things

                    }
                    else if (choice == "2")
                    {
                        File.AppendAllText(path, string.Format("Waterfilter 200{0}", Environment.NewLine)); //saving to file

                        break;

                    }
                }
                finally
                {

                    // A finally block also runs on break, so the menu is drawn once more even
                    // after a valid choice. The Console.Clear that follows the loop wipes it.
                    Console.Clear();
                    pic1();

                    Console.WriteLine("You plan to run away from home, you can eaither take a 5 matchs or a water filter");
                    Console.WriteLine("---------------------------------------------------------------------------------");
                    Console.WriteLine("1:Take 5 matchs");
                    Console.WriteLine("2:Take a water filter(Has a heath of 200, every time you use it loses 5 heath");
                    Console.Write(">");
                }





            }

            Console.Clear();
            pic2();

            Console.WriteLine("");
            // PlayerName comes from the first save line. If that line was empty, the yell prints
            // with a blank name.
            Console.WriteLine("As you begin to run away , your parents yell {0}  come back", PlayerName);//asking to come back
            Console.WriteLine("----------------------------------------------------------------");
            Console.WriteLine("1: Hide in a tall grass");
            Console.WriteLine("2: Make a run for it");
            Console.Write(">");

            // Any input other than "1" or "2" falls through both branches and the prompt is drawn
            // again.
            while (true)//the only thing the user enters into this game always 1 or 2
            {
              
                
                string line = Console.ReadLine();

                
                try
                {
                    if (line == "1")
                    {
                        Console.Clear();
                        Console.WriteLine("You jumped into the grass, they passed right by you");
                        Console.WriteLine("==================================================");
                        Console.ReadLine();

                        break;
                    }
                    else if (line == "2")//if player eleted option 2 user will lose
                    {
                        Console.Clear();
                        Console.WriteLine("Your dad ran you down, and cought you");
                        Console.WriteLine("=====================================");//showing who player lost

                        YouLost();

                        break;
                    }

                }

                catch 
                {
                    continue;
                }


                try
                {
                    Console.Clear();
                    pic2();

                    Console.WriteLine("");
                    Console.WriteLine("As you begin to run away , your parents yell at you to come back");//repeating above in try catch because this is the most secure way i could figure out
                    Console.WriteLine("----------------------------------------------------------------");
                    Console.WriteLine("1: Hide in the tall grass");
                    Console.WriteLine("2: Make a run for it");
                    Console.Write(">");

                }
                catch 
                {
                    continue;
                }




            }



        }

        private static void EndProcess()//quitss the game
        {


            // The process ends with exit code 1, so nothing after this call in the loop runs.
            Environment.Exit(1);

        }


        public static int CursorTop { get; set; }

        public char KeyChar { get; }
        public ConsoleKey Key { get; }
        public static object SendKeys { get; private set; }

        /// <summary>
        /// Prints the lose banner, removes the save and quits on the next key press.
        /// </summary>
        private static void YouLost()//player lose stament and end game statement
        {
            string path = @"textadventure.txt";

           

            Console.WriteLine(" _______  _______  __   __  _______    _______  __   __  _______  ______   ");
            Console.WriteLine("|       ||   _   ||  |_|  ||       |  |       ||  | |  ||       ||    _ |");
            Console.WriteLine("|    ___||  |_|  ||       ||    ___|  |   _   ||  |_|  ||    ___||   | ||");
            Console.WriteLine("|   | __ |       ||       ||   |___   |  | |  ||       ||   |___ |   |_||_ ");
            Console.WriteLine("|   ||  ||       ||       ||    ___|  |  |_|  ||       ||    ___||    __  |");
            Console.WriteLine("|   |_| ||   _   || ||_|| ||   |___   |       | |     | |   |___ |   |  | |");
            Console.WriteLine("|_______||__| |__||_|   |_||_______|  |_______|  |___|  |_______||___|  |_|");

            
            // The save is removed on a loss. On the next start Main finds no file and creates a
            // fresh empty one.
            File.Delete(path);//deletes ssave file

            Console.WriteLine("Press Any Key To Quit");

            while (true)
            {
                // The program blocks here until a key is pressed, so the lose screen stays visible
                // before exiting.
                Console.ReadKey();//enter any key to quit if not it just freezes for some reason so need to have this
                try
                {
                    EndProcess();
                }
                catch (Exception)
                {
                }

            }
        }
        //ascii arr
        private static void pic1()
        {
            // The supplies art shown above the matches or water filter choice.
            Console.WriteLine("+ ----------------------+----+                                                           ");
            Console.WriteLine("|                       |    |            *==================*====*                                        ");
            Console.WriteLine("|  Ole Timber Matches   |    |            [  WaterFilter Pro ]    |                        ");
            Console.WriteLine("|                       |    |            [       ==+        ]    |                        ");
            Console.WriteLine("+ ----------------------+----+            *==================*====*                                        ");

        }

        /// <summary>
        /// The field and grass art shown above the escape choice.
        /// </summary>
        private static void pic2()
        {
            Console.WriteLine("      ------------------------------------------------");
            Console.WriteLine("");
            Console.WriteLine("     - - - - - - - - - - - - - - - - - - - - - - - -  ");
            Console.WriteLine("");
            Console.WriteLine(" ------------------------------------------------");
            Console.WriteLine("  ");
            Console.WriteLine("    | |||| | | |||||| | ||");
            Console.WriteLine("    || | || | | | || | | ||");


        }
    }


}
