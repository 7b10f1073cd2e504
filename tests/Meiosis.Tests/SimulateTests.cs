/*
 * Runs the window's simulate end to end on small pedigrees and checks where each parent's founder
 * labels land in the children's four strand rows. A shared helper writes a 30-marker chromosome
 * spaced 10 cM apart and the pedigree into a fresh data folder. It then calls simulate and parses
 * the output table back into labels per person and marker. Each test repeats twenty times, so the
 * row checks hold across many random crossover draws.
 */
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace Meiosis.Tests
{
    public class SimulateTests
    {
        const int markers = 30;
        /// <summary>
        /// Passed as the disease marker, index 12 of the 30.
        /// </summary>
        const int d_po = 12;

        /// <summary>
        /// Writes the chromosome (10 cM steps, so crossovers are common) and the pedigree, runs the
        /// window's simulate and returns each written person's [marker][row] labels by name.
        /// </summary>
        static Dictionary<string, short[][]> simulate(string[] pedigree, bool recessive, out string[] header)
        {
            string[] snp = new string[markers], chr = new string[markers];
            for (int i = 0; i < markers; i++)
            {
                snp[i] = ((i + 1) * 100).ToString();
                // Marker i has rate 1.0 and map value i*10 cM, so marker 0 sits at 0 cM.
                chr[i] = (i + 1) * 100 + " 1.0 " + i * 10;
            }
            string root = DataFolder.make(snp, chr);
            File.WriteAllLines(Path.Combine(root, "pedigree.txt"), pedigree);
            string output = Path.Combine(root, "result.txt");

            using (MainForm form = new MainForm())
                Assert.True(form.simulate(Path.Combine(root, "pedigree.txt"), "1", "0", d_po.ToString(), output, recessive));

            string[] lines = File.ReadAllLines(output);
            // One header line plus one line per marker, since gap 0 keeps all 30.
            Assert.Equal(markers + 1, lines.Length);
            header = lines[0].Split('\t');
            Dictionary<string, short[][]> labels = new Dictionary<string, short[][]>();
            for (int p = 1; p < header.Length; p++)
                labels[header[p]] = new short[markers][];
            for (int i = 0; i < markers; i++)
            {
                string[] fields = lines[i + 1].Split('\t');
                Assert.Equal(i * 10.0, double.Parse(fields[0]));
                for (int p = 1; p < header.Length; p++)
                    labels[header[p]][i] = System.Array.ConvertAll(fields[p].Split(' '), short.Parse);
            }
            return labels;
        }

        /// <summary>
        /// Checks that at every marker each listed row holds one of the allowed labels.
        /// </summary>
        static void assert_rows_from(short[][] child, int[] rows, params short[] allowed)
        {
            foreach (short[] marker in child)
                foreach (int r in rows)
                    Assert.Contains(marker[r], allowed);
        }

        [Fact]
        public void dominant_passes_the_affected_fathers_disease_strand_to_affected_children_only()
        {
            // Children come before their parents; dad has id 2 (labels 4, 5), mom id 3 (6, 7).
            string[] pedigree = {
                "kid1 m affected dad mom A",
                "kid2\tf\tunaffected\tdad\tmom\tA",
                "",
                "dad m affected 0 0 A",
                "mom f unaffected 0 0 A",
            };
            for (int run = 0; run < 20; run++)
            {
                string[] header;
                Dictionary<string, short[][]> labels = simulate(pedigree, false, out header);
                Assert.Equal(new[] { "cM", "kid1", "kid2", "dad", "mom" }, header);
                // At the disease marker the affected kid carries dad's label 4 in row 2 and the
                // unaffected kid carries 5, in every run.
                Assert.Equal(4, labels["kid1"][d_po][2]);
                Assert.Equal(5, labels["kid2"][d_po][2]);
                foreach (string kid in new[] { "kid1", "kid2" })
                {
                    // Rows 0 and 2 hold only dad's labels and rows 1 and 3 only mom's.
                    assert_rows_from(labels[kid], new[] { 0, 2 }, 4, 5);
                    assert_rows_from(labels[kid], new[] { 1, 3 }, 6, 7);
                }
            }
        }

        [Fact]
        public void recessive_routes_each_parents_strands_to_its_rows()
        {
            // son: affected father x unaffected mother; grandkid: unaffected father x affected
            // mother, which sends the father to row 3 and the mother to row 2.
            string[] pedigree = {
                "grandkid m affected son wife A",
                "son m unaffected dad mom A",
                "dad m affected 0 0 A",
                "mom f unaffected 0 0 N",
                "wife f affected 0 0 A",
            };
            for (int run = 0; run < 20; run++)
            {
                string[] header;
                Dictionary<string, short[][]> labels = simulate(pedigree, true, out header);
                // mom's sixth field is N and she is left out of the header, while the people
                // marked A are written.
                Assert.Equal(new[] { "cM", "grandkid", "son", "dad", "wife" }, header);
                assert_rows_from(labels["son"], new[] { 0, 2 }, 4, 5);
                assert_rows_from(labels["son"], new[] { 1, 3 }, 6, 7);
                // wife has id 4 and so labels 8 and 9, which must fill grandkid's rows 1 and 2.
                assert_rows_from(labels["grandkid"], new[] { 1, 2 }, 8, 9);
                for (int i = 0; i < markers; i++)
                {
                    // Rows 0 and 3 must hold labels that son carries at the same marker.
                    Assert.Contains(labels["grandkid"][i][0], labels["son"][i]);
                    Assert.Contains(labels["grandkid"][i][3], labels["son"][i]);
                }
            }
        }
    }
}
