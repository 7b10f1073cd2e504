/*
 * Checks that Read_chro turns an SNP list and a map of position, rate and cM lines into a marker
 * count, map values and per-interval crossover probabilities, both with and without a gap.
 */
using System;
using Xunit;

namespace Meiosis.Tests
{
    public class ReadChroTests
    {
        static readonly string[] snp = { "100", "200", "300", "400", "500", "600" };
        // position rate cM; 150 lies between SNPs and is skipped, 500 and 600 lie beyond the map.
        static readonly string[] chr = { "100 0.5 1.0", "150 0.5 1.5", "200\t0.5\t2.0", "300 0.5 3.0", "400 0.5 4.0" };

        [Fact]
        public void read_fills_marker_count_map_values_and_probabilities_up_to_the_map_end()
        {
            DataFolder.make(snp, chr);
            int[] chr_leng = new int[22];

            Assert.True(new Read_chro(chr_leng, 0).read(0));

            Assert.Equal(4, chr_leng[0]);
            Assert.Equal(new[] { 1.0, 2.0, 3.0, 4.0 },
                new[] { MainForm.map_value[0, 0], MainForm.map_value[0, 1], MainForm.map_value[0, 2], MainForm.map_value[0, 3] });
            // Each step here is 1 cM, and the test expects 0.1d times e to the minus 0.1d for a
            // step of d cM; four markers give three intervals.
            for (int i = 0; i < 3; i++)
                Assert.Equal(0.1 * Math.Exp(-0.1), MainForm.probability[0, i], 10);
        }

        [Fact]
        public void read_with_gap_1_keeps_every_second_snp()
        {
            DataFolder.make(snp, chr);
            int[] chr_leng = new int[22];

            Assert.True(new Read_chro(chr_leng, 1).read(0));

            // SNPs 100 and 300 are kept; 500 lies beyond the map.
            Assert.Equal(2, chr_leng[0]);
            Assert.Equal(1.0, MainForm.map_value[0, 0]);
            Assert.Equal(3.0, MainForm.map_value[0, 1]);
            // With every second SNP kept, the step doubles to 2 cM, so the expected chance becomes
            // 0.2 times e to the minus 0.2.
            Assert.Equal(0.2 * Math.Exp(-0.2), MainForm.probability[0, 0], 10);
        }
    }
}
