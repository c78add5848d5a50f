/*
 * Reads a file path from standard input, prints the file's bytes as a comma-separated list of hex
 * literals, and writes the same text to bytelist.txt beside the executable.
 */
using System;
using System.IO;

namespace bytechecker
{
    class Program
    {
        static void Main(string[] args)
        {
            string inpath = Console.ReadLine();
            if (inpath == null) { Console.WriteLine("ERROR!"); Console.ReadLine(); return; }
            // Stripping double quotes lets a quoted path still resolve; if no file exists there,
            // the program ends without output.
            inpath = inpath.Replace("\"", "");
            if (File.Exists(inpath))
            {
                byte[] filedata = File.ReadAllBytes(inpath);
                Console.WriteLine(ByteArrayToString(filedata));
                // Changing to the executable's directory puts the relative bytelist.txt there,
                // wherever the program was started from.
                Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
                if (File.Exists("bytelist.txt"))
                {
                    File.Delete("bytelist.txt");
                    File.WriteAllText("bytelist.txt", ByteArrayToString(filedata));
                }
                else
                {
                    File.WriteAllText("bytelist.txt", ByteArrayToString(filedata));
                }
                Console.ReadKey();
            }
            
        }

        public static string ByteArrayToString(byte[] ba)
        {
            // BitConverter gives "0A-FF-10"; replacing each dash yields "0x0A, 0xFF, 0x10". An
            // empty array gives an empty string.
            if (ba.Length == 0) return "";
            return "0x" + BitConverter.ToString(ba).Replace("-", ", 0x");
        }

    }
}
