/*
 * Checks the program's build output, found through paths set as assembly metadata. One test turns
 * the connectionId switch in the hand-written wiring file and in the generated g.cs file into one
 * summary string per id, and compares the two id by id. The other test reads the built exe's WPF
 * resource stream straight from the PE file and lists its entry names. It then checks every pack
 * URI path found in the sources against that list.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Metadata;
using System.Reflection.PortableExecutable;
using System.Resources;
using System.Text.RegularExpressions;
using Xunit;

namespace LightPenIII.Tests
{
    /// <summary>
    /// WPF types do not load here, so these tests check the program's build: that the view
    /// compiles to the connection ids that InkPadWindow.Wiring.cs wires, and that the resources
    /// the code loads are built in.
    /// </summary>
    public class ProgramBuildTests
    {
        private static string Metadata(string key)
        {
            // Single throws when the key is missing or appears twice, so without both metadata
            // items the static fields below fail to initialise and every test fails.
            return typeof(ProgramBuildTests).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>().Single(a => a.Key == key).Value;
        }

        private static readonly string ProgramDir = Metadata("ProgramDir");
        private static readonly string Configuration = Metadata("ProgramConfiguration");

        /// <summary>
        /// Connect's cases: for each connection id, the field it sets (or null), the type it
        /// casts the target to, and the events it hooks with their handlers.
        /// </summary>
        private static SortedDictionary<int, string> ConnectCases(string path)
        {
            string source = File.ReadAllText(path);
            string body = source.Substring(source.IndexOf("switch (connectionId)"));
            // Split keeps the captured id, so "x case 3: A case 7: B" gives [x, 3, A, 7, B]; the
            // loop reads each id at an odd index and its block just after it.
            string[] parts = Regex.Split(body, @"\bcase (\d+):");
            var cases = new SortedDictionary<int, string>();
            for (int i = 1; i < parts.Length; i += 2)
            {
                string block = parts[i + 1];
                // The field pattern matches only an assignment from a cast target. The cast
                // pattern takes the first cast in the block, so a case that only hooks events
                // still records its type. A case becomes "name Type Event=Handler,…", with "-"
                // when no field is set.
                Match field = Regex.Match(block, @"this\.(\w+) = \(\(([\w.]+)\)\(target\)\)");
                Match cast = Regex.Match(block, @"\(\(([\w.]+)\)\(target\)\)");
                IEnumerable<string> events = Regex.Matches(block, @"\.(\w+) \+= new [\w.]+\(this\.(\w+)\)")
                    .Select(m => m.Groups[1].Value + "=" + m.Groups[2].Value);
                // Add throws if the same id appears twice in one file.
                cases.Add(int.Parse(parts[i]),
                    (field.Success ? field.Groups[1].Value : "-") + " " + cast.Groups[1].Value + " " + string.Join(",", events));
            }
            return cases;
        }

        [Fact]
        public void ViewCompilesToTheConnectionIdsThatConnectWires()
        {
            var wired = ConnectCases(Path.Combine(ProgramDir, "InkPadWindow.Wiring.cs"));
            var generated = ConnectCases(Path.Combine(ProgramDir, "obj", Configuration, "net48", "InkPadWindow.g.cs"));

            // The count pins the wired file, and the key comparison catches ids that are on one
            // side only before the per-id check runs.
            Assert.Equal(162, wired.Count);
            Assert.Equal(wired.Keys, generated.Keys);
            foreach (int id in wired.Keys)
            {
                // Pairing each summary with its id makes a failure name the id whose field, type
                // or events differ.
                Assert.Equal((id, wired[id]), (id, generated[id]));
            }
        }

        private static HashSet<string> BuiltInResources()
        {
            string exe = Path.Combine(ProgramDir, "bin", Configuration, "net48", "LightPenIII EXT.exe");
            using (var pe = new PEReader(File.OpenRead(exe)))
            {
                MetadataReader metadata = pe.GetMetadataReader();
                ManifestResource resource = metadata.ManifestResources.Select(metadata.GetManifestResource)
                    .Single(r => metadata.GetString(r.Name) == "LightPenIII EXT.g.resources");
                // Under ECMA-335, a manifest resource sits at its Offset in the resources
                // directory as a four-byte length followed by that many bytes, which form the
                // .resources stream.
                BlobReader blob = pe.GetSectionData(pe.PEHeaders.CorHeader.ResourcesDirectory.RelativeVirtualAddress + (int)resource.Offset).GetReader();
                byte[] bytes = blob.ReadBytes(blob.ReadInt32());
                var names = new HashSet<string>();
                using (var reader = new ResourceReader(new MemoryStream(bytes)))
                {
                    IDictionaryEnumerator entries = reader.GetEnumerator();
                    while (entries.MoveNext())
                    {
                        names.Add((string)entries.Key);
                    }
                }
                return names;
            }
        }

        [Fact]
        public void EveryPackResourceThatTheCodeNamesIsBuiltIn()
        {
            HashSet<string> builtIn = BuiltInResources();
            List<string> named = Directory.EnumerateFiles(ProgramDir, "*.cs")
                .SelectMany(file => Regex.Matches(File.ReadAllText(file), @"pack://application:,,,/([^""]+)"))
                .Select(m => m.Groups[1].Value.ToLowerInvariant())
                .Distinct()
                .ToList();

            // This pins how many distinct pack paths the sources name, so adding or dropping one
            // fails here until the count is changed.
            Assert.Equal(6, named.Count);
            Assert.All(named, path => Assert.Contains(path, builtIn));
        }
    }
}
