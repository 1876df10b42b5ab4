/*
 * Declares the program entry point, Main, which receives command-line arguments.
 */
using System.IO.Compression;

namespace CommonUtilities
{
    class MainProgram
    {
        static void Main(string[] args)
        {
        }
    }
}
