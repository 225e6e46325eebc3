using System;
using System.IO;
using Newtonsoft.Json.Linq;

namespace TagValidators.Tests
{
    // Runs the host's entry method as the platform would, on the sample store and entities.
    public static class Host
    {
        /// <summary>
        /// This is resolved once, when the class is first used.
        /// </summary>
        public static readonly string Sample = FindSample();

        private static string FindSample()
        {
            var dir = new DirectoryInfo(AppContext.BaseDirectory);
            // The search walks up from the test output folder. If no ancestor holds the solution,
            // dir becomes null and the loop throws.
            while (!File.Exists(Path.Combine(dir.FullName, "TagValidators.sln")))
            {
                dir = dir.Parent;
            }
            return Path.Combine(dir.FullName, "examples", "TagValidatorHost", "sample");
        }

        public static (int Code, string Output) Run(params string[] args)
        {
            var output = new StringWriter();
            var code = TagValidatorHost.Program.Run(args, output);
            // Trimming makes a trailing newline from the host irrelevant to the expectations.
            return (code, output.ToString().Trim());
        }

        // A sample entity with some fields changed (a null value removes the field), written to a temporary file.
        public static string Entity(string sampleFile, object changes)
        {
            var entity = JObject.Parse(File.ReadAllText(Path.Combine(Sample, sampleFile)));
            foreach (var change in JObject.FromObject(changes).Properties())
            {
                if (change.Value.Type == JTokenType.Null)
                {
                    entity.Remove(change.Name);
                }
                else
                {
                    // The value is replaced whole. Nested objects are not merged.
                    entity[change.Name] = change.Value;
                }
            }
            // Each call gets a fresh file, so the shared samples are never changed.
            var path = Path.GetTempFileName();
            File.WriteAllText(path, entity.ToString());
            return path;
        }

        public static string SampleFile(string name)
        {
            return Path.Combine(Sample, name);
        }
    }
}
