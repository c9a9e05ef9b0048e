// Stands in for the Windows command shell (cmd.exe), which is not here. `cmd /C <script>` runs the
// script's lines itself, knowing only what the program's packaging scripts use: @echo off, rem,
// `if not exist <path> <command>`, `mkdir <path>` and `tar -a -cf <archive>.zip <files>` (a zip
// archive, as Windows' tar writes for a .zip name). Paths take \ or /; errors go to stderr.
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;

static class Cmd
{
    static int Main(string[] args)
    {
        var script = string.Join(" ", args.Skip(1));
        if (args.FirstOrDefault()?.ToUpperInvariant() != "/C" || !File.Exists(script))
            return fail($"'{script}' is not recognized as an internal or external command,\noperable program or batch file.");
        int rc = 0;
        foreach (var line in File.ReadAllLines(script))
            try { run(line.Replace('\\', '/').Split((char[])null, StringSplitOptions.RemoveEmptyEntries)); }
            catch (Exception e) { rc = fail(e.Message); }
        return rc;
    }

    static int fail(string msg) { Console.Error.WriteLine(msg); return 1; }

    static void run(string[] w)
    {
        var verb = w.FirstOrDefault()?.ToLowerInvariant();
        if (verb == null || verb == "@echo" || verb == "rem") return;
        if (verb == "if" && w.Length > 4 && w[1].ToLowerInvariant() == "not" && w[2].ToLowerInvariant() == "exist")
        {
            if (!File.Exists(w[3]) && !Directory.Exists(w[3])) run(w.Skip(4).ToArray());
        }
        else if (verb == "mkdir" && w.Length == 2)
        {
            if (Directory.Exists(w[1]) || File.Exists(w[1])) throw new IOException($"A subdirectory or file {w[1]} already exists.");
            Directory.CreateDirectory(w[1]);
        }
        else if (verb == "tar" && w.Length > 3 && w[1] == "-a" && w[2] == "-cf" && w[3].EndsWith(".zip", StringComparison.OrdinalIgnoreCase))
        {
            File.Delete(w[3]);
            using (var zip = ZipFile.Open(w[3], ZipArchiveMode.Create))
                foreach (var f in w.Skip(4))
                    zip.CreateEntryFromFile(f, f);
        }
        else throw new InvalidOperationException($"'{w[0]}' is not recognized as an internal or external command,\noperable program or batch file.");
    }
}
