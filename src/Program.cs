using System;

namespace FenreLor.GrillSimulator
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main(string[] args)
        {
            using (GrillSimulator game = new GrillSimulator())
            {
                game.Run();
            }
        }
    }
}
