/*
 * Runs the built program as a child process, writes a quoted file path to its standard input, and
 * checks both its console output and the list file it leaves beside its binaries. Each run gets a
 * fresh temporary working directory.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

public class ProgramTests
{
    static readonly string Beside = Path.Combine(AppContext.BaseDirectory, "bytelist.txt");

    // Starts the built program with its input redirected; ReadKey then throws after the list is written.
    static string Run(string input)
    {
        var psi = new ProcessStartInfo("dotnet", new[] { Path.Combine(AppContext.BaseDirectory, "bytechecker.dll") })
        {
            RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true,
            WorkingDirectory = Directory.CreateTempSubdirectory().FullName
        };
        using var child = Process.Start(psi);
        child.StandardInput.Write(input);
        child.StandardInput.Close();
        // Reading output before WaitForExit keeps a full output pipe from blocking the child.
        string output = child.StandardOutput.ReadToEnd();
        child.WaitForExit();
        return output;
    }

    [Theory]
    [InlineData(new byte[] { 10, 255, 16 }, "0x0A, 0xFF, 0x10")]
    [InlineData(new byte[0], "")]
    public void ListsBytesOnConsoleAndBesideProgram(byte[] data, string expected)
    {
        string file = Path.Combine(Directory.CreateTempSubdirectory().FullName, "a file.bin");
        File.WriteAllBytes(file, data);
        // Stale contents show the file is overwritten, even by empty output for an empty file.
        File.WriteAllText(Beside, "0x00, 0x00, 0x00, 0x00, 0x00");
        // The path contains a space, so it is quoted; bytes 10, 255 and 16 give "0x0A, 0xFF,
        // 0x10".
        Assert.Equal(expected + Environment.NewLine, Run("\"" + file + "\"\n"));
        Assert.Equal(expected, File.ReadAllText(Beside));
    }

    [Fact]
    public void EndOfInputPrintsError()
    {
        // Empty input gives the program no path to read.
        Assert.Equal("ERROR!" + Environment.NewLine, Run(""));
    }
}
