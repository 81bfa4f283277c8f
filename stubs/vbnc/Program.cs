// Stand-in for Mono's VB compiler `vbnc` (Debian does not package it): takes the arguments Mono's
// VBCodeProvider passes (/quiet /target:library|exe|winexe /out:X /r:X [/debug:full] [/warnaserror+]
// source files) and hands on to Roslyn VB (Microsoft.CodeAnalysis.VisualBasic). Errors go to stdout
// as "file (line,col) : Error BCnnnnn: message", the form the provider parses; exit code 1 on errors.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.VisualBasic;

namespace Velreto.VbncStandIn
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            string output = null;
            OutputKind kind = OutputKind.ConsoleApplication;
            bool warnAsError = false;
            var references = new List<string> { "mscorlib.dll", "System.dll", "Microsoft.VisualBasic.dll" };
            var sources = new List<string>();

            foreach (string arg in args)
            {
                if (arg.StartsWith("/") && !File.Exists(arg))
                {
                    int colon = arg.IndexOf(':');
                    // Switches not named below, such as /quiet and /debug:full, are dropped, so
                    // unlike vbnc this never writes debug symbols.
                    string name = (colon < 0 ? arg.Substring(1) : arg.Substring(1, colon - 1)).ToLowerInvariant();
                    string value = colon < 0 ? string.Empty : arg.Substring(colon + 1);
                    switch (name)
                    {
                        case "out": output = value; break;
                        case "target":
                        case "t":
                            kind = value == "library" ? OutputKind.DynamicallyLinkedLibrary
                                 : value == "winexe" ? OutputKind.WindowsApplication : OutputKind.ConsoleApplication;
                            break;
                        case "r":
                        case "reference":
                            references.AddRange(value.Split(',')); break;
                        case "warnaserror+":
                        case "warnaserror": warnAsError = true; break;
                    }
                }
                else
                    sources.Add(arg);
            }

            var trees = sources.Select(s => VisualBasicSyntaxTree.ParseText(File.ReadAllText(s), path: s)).ToList();
            if (output == null)
                output = Path.ChangeExtension(sources.FirstOrDefault() ?? "a", kind == OutputKind.DynamicallyLinkedLibrary ? ".dll" : ".exe");

            string framework = Path.GetDirectoryName(typeof(object).Assembly.Location);
            var metadata = new List<MetadataReference>();
            var diagnostics = new List<string>();
            foreach (string reference in references.Distinct(StringComparer.OrdinalIgnoreCase))
            {
                string path = reference.Replace('\\', '/');
                if (!File.Exists(path) && File.Exists(Path.Combine(framework, path)))
                    path = Path.Combine(framework, path);
                if (File.Exists(path))
                    metadata.Add(MetadataReference.CreateFromFile(path));
                else
                    diagnostics.Add("vbnc : Error BC2017: could not find library '" + reference + "'");
            }

            var options = new VisualBasicCompilationOptions(kind,
                generalDiagnosticOption: warnAsError ? ReportDiagnostic.Error : ReportDiagnostic.Default);
            var compilation = VisualBasicCompilation.Create(Path.GetFileNameWithoutExtension(output), trees, metadata, options);

            bool ok = diagnostics.Count == 0;
            using (var stream = new MemoryStream())
            {
                var result = compilation.Emit(stream);
                foreach (var d in result.Diagnostics.Where(d => d.Severity >= DiagnosticSeverity.Warning))
                {
                    var span = d.Location.GetLineSpan();
                    string where = d.Location.IsInSource
                        ? span.Path + " (" + (span.StartLinePosition.Line + 1) + "," + (span.StartLinePosition.Character + 1) + ") : "
                        : "vbnc : ";
                    diagnostics.Add(where + (d.Severity == DiagnosticSeverity.Error ? "Error " : "Warning ") + d.Id + ": " + d.GetMessage());
                }
                ok &= result.Success;
                if (ok)
                    File.WriteAllBytes(output, stream.ToArray());
            }

            foreach (string line in diagnostics)
                Console.WriteLine(line);
            return ok ? 0 : 1;
        }
    }
}
