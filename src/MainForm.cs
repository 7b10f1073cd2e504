/*
 * Runs one gene-dropping simulation from the window's fields. It parses the numbers, has Read_chro
 * fill the static map and probability tables for the chosen chromosome, and loads the pedigree
 * into Individual objects. Founders then get their own labels, and each child's meiosis runs once
 * both parents have labels, in an order driven by a ready list that grows while it is walked. The
 * result is a tab-separated table with one row per marker, giving the map value and the four
 * strand labels of each available person. The static tables are shared by every call and by the
 * tests, so each read overwrites the previous chromosome's values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Meiosis
{
    /// <summary>
    /// The main window; owns the map-value and crossover-probability tables that Read_chro fills
    /// and the random source that every meiosis draws from.
    /// </summary>
    public partial class MainForm : Form
    {
        // 22 chromosomes by 30000 markers, the strand capacity of Individual.process_chr and MyList.
        public static double[,] probability = new double[22, 30000];
        public static double[,] map_value = new double[22, 30000];
        public static Random ran = new Random();

        public MainForm()
        {
            InitializeComponent();
        }

        private void simulate_button_Click(object sender, EventArgs e)
        {
            simulate(pedigree_box.Text, chromosome_box.Text, gap_box.Text, disease_box.Text, output_box.Text,
                recessive_check.Checked);
        }

        /// <summary>
        /// Reads chromosome chro (1-based), drops founder labels down the pedigree in ped_file and
        /// writes the available people's four strands to out_file. A bad field or file shows a
        /// message, writes nothing and returns false.
        /// </summary>
        public bool simulate(string ped_file, string chro, string gap, string disease, string out_file,
            bool recessive)
        {
            int chromosome, i_gap, d_po;
            if (!int.TryParse(chro, out chromosome) || !int.TryParse(gap, out i_gap) ||
                !int.TryParse(disease, out d_po))
            {
                MessageBox.Show("Chromosome, Gap and Disease marker must be whole numbers.");
                return false;
            }
            // Chromosome 1 maps to row 0 of probability, map_value and chr_leng.
            int index = chromosome - 1;
            int[] chr_leng = new int[22];
            // Read_chro writes this chromosome's marker count into chr_leng[index] and fills the
            // static tables; a false result ends the run with no output.
            if (!new Read_chro(chr_leng, i_gap).read(index)) return false;
            int length = chr_leng[index];

            MyList people = new MyList();
            try
            {
                foreach (string line in File.ReadAllLines(ped_file))
                {
                    // Fields may be split by any run of spaces or tabs, so mixed separators work;
                    // a blank line gives no fields and is skipped.
                    string[] data = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    if (data.Length == 0) continue;
                    if (data.Length < 6)
                    {
                        MessageBox.Show("A pedigree line has fewer than six fields:  " + line);
                        return false;
                    }
                    // The second argument is the person's position in people, the same index the
                    // done array uses.
                    people.addItem(new Individual(data, people.getLength()));
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("The file could not be read:  " + e.Message);
                return false;
            }

            int count = people.getLength();
            Dictionary<string, Individual> by_name = new Dictionary<string, Individual>();
            MyList available = new MyList();
            for (int i = 0; i < count; i++)
            {
                Individual person = (Individual)people.getItem(i);
                // A repeated name overwrites the earlier entry, so children are linked to the last
                // person with that name.
                by_name[person.name] = person;
                // Only people whose availability is 1 are written, in file order, and this order
                // fixes the output columns.
                if (person.availability == 1) available.addItem(person);
            }

            // Founders get their own labels at once; the others wait in their parents' children lists.
            bool[] done = new bool[count];
            MyList ready = new MyList();
            for (int i = 0; i < count; i++)
            {
                Individual child = (Individual)people.getItem(i);
                Individual father, mother;
                // A person counts as a founder when either parent name is missing from the file's
                // names, so a placeholder such as 0 works; one known parent is not enough to be
                // linked.
                if (!by_name.TryGetValue(child.father_name, out father) ||
                    !by_name.TryGetValue(child.mother_name, out mother))
                {
                    child.simu_gene_default(length);
                    done[i] = true;
                    ready.addItem(child);
                    continue;
                }
                child.father = father;
                child.mother = mother;
                // A child sits in both parents' lists, so the loop below meets it twice; the done
                // check lets its meiosis run only once.
                father.addChildren(child);
                mother.addChildren(child);
                father.spouse = mother;
                mother.spouse = father;
            }

            // A child's meiosis runs once both its parents are done.
            for (int r = 0; r < ready.getLength(); r++)
            {
                // Because ready grows during this loop, the loop keeps going until every person
                // reachable from the founders has been processed; each person is added once, when
                // first marked done.
                MyList children = ((Individual)ready.getItem(r)).getChildren();
                for (int k = 0; k < children.getLength(); k++)
                {
                    Individual child = (Individual)children.getItem(k);
                    // Example: in the dominant test all founders are marked done in the loop
                    // above, so both kids are simulated while dad's entry is processed and are
                    // skipped as done when mom's entry is reached.
                    if (done[child.id] || !done[child.father.id] || !done[child.mother.id]) continue;
                    // Both paths read crossover chances from row index of probability; the
                    // recessive path also takes a fixed 0 as its last argument.
                    if (recessive) child.simu_gene_recessive(index, length, probability, d_po, 0);
                    else child.simu_gene(index, length, probability, d_po);
                    done[child.id] = true;
                    ready.addItem(child);
                }
            }

            try
            {
                // StreamWriter creates or overwrites out_file; a write error is reported like a
                // read error and returns false.
                using (StreamWriter sw = new StreamWriter(out_file))
                {
                    sw.Write("cM");
                    for (int p = 0; p < available.getLength(); p++)
                        sw.Write("\t" + ((Individual)available.getItem(p)).name);
                    sw.WriteLine();
                    // Each row starts with that marker's map value, followed by one tab-separated
                    // cell per available person holding process_chr rows 0 to 3, separated by
                    // spaces, the format SimulateTests parses.
                    for (int i = 0; i < length; i++)
                    {
                        sw.Write(map_value[index, i]);
                        for (int p = 0; p < available.getLength(); p++)
                        {
                            Individual person = (Individual)available.getItem(p);
                            sw.Write("\t" + person.process_chr[0, i] + " " + person.process_chr[1, i] + " " +
                                person.process_chr[2, i] + " " + person.process_chr[3, i]);
                        }
                        sw.WriteLine();
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("The file could not be written:  " + e.Message);
                return false;
            }
            // The summary is set only after the using block has closed the writer.
            result_label.Text = "Wrote " + length + " markers for " + available.getLength() + " people to " + out_file;
            return true;
        }
    }
}
