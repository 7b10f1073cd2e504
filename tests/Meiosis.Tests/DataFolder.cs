using System;
using System.IO;
using Xunit;

// The tests change the current directory, which Read_chro's data\ paths are relative to.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Meiosis.Tests
{
    static class DataFolder
    {
        /// <summary>
        /// Makes a fresh folder holding data/SNP/SNP1.txt and data/chr/chr1.txt and makes it the
        /// current directory.
        /// </summary>
        public static string make(string[] snp, string[] chr)
        {
            string root = Path.Combine(Path.GetTempPath(), "meiosis-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "data", "SNP"));
            Directory.CreateDirectory(Path.Combine(root, "data", "chr"));
            File.WriteAllLines(Path.Combine(root, "data", "SNP", "SNP1.txt"), snp);
            File.WriteAllLines(Path.Combine(root, "data", "chr", "chr1.txt"), chr);
            Environment.CurrentDirectory = root;
            return root;
        }
    }
}
