/*
 * Builds one chromosome's marker map and crossover probabilities from two text files. It writes
 * into the shared MainForm.probability and MainForm.map_value arrays and into the chr_leng array
 * passed in. read walks a list of SNP positions, keeping every (gap+1)th line. For each kept
 * position it finds the first map line at or past it, takes that line's cM value, and turns each
 * gap between consecutive kept markers into a probability.
 */
using System;

namespace Meiosis
{
    public class Read_chro
    {
        private double[,] probability;
        private double[,] map_v;
        private int[] chr_leng;
        private int gap;//how often the snp details

        /// <summary>
        /// Stores array references, so read writes straight into the MainForm arrays and into the
        /// caller's leng array.
        /// </summary>
        public Read_chro(int[] leng, int i_gap)
        {
            chr_leng = leng;
            gap = i_gap;
            probability = MainForm.probability;
            map_v = MainForm.map_value;
        }

        /// <summary>
        /// Returns false when a file is missing or a line fails to parse, after showing a message box;
        /// chr_leng[index] is then left unchanged.
        /// </summary>
        public bool read(int index) //index starts from 0
        {
            int chr_count = 0, count = 0; //count start from 1
            double curr = 0, decay, sum;
            int stan_den = 4;
            count = gap;
            System.IO.StreamReader sr = null, srchr = null;
            try
            {
                // Paths are relative to the working directory; index 0 opens SNP1.txt and
                // chr1.txt.
                sr = new System.IO.StreamReader(@"data\SNP\SNP" + (index + 1) + ".txt");
                srchr = new System.IO.StreamReader(@"data\chr\chr" + (index + 1) + ".txt");

                string snp_line, chr_line;
                chr_line = "";
                char[] chars;
                chars = new char[1];
                int pos, column, cm_start;

                string field;
                field = "";
                // chr_pos carries over across SNP lines, so the map file is read forward only
                // once; both files must list positions in ascending order.
                long snp, chr_pos = -1;

                while ((snp_line = sr.ReadLine()) != null)
                {
                    if (count < gap)
                    { count = count + 1; continue; }
                    count = 0;

                    snp = long.Parse(snp_line);
                    column = 1;
                    cm_start = 0;
                    double cm = 0;
                    // Advances to the first map line whose leading field, the text before the
                    // first space or tab, is at or above snp. If the current line already is, no
                    // new line is read.
                    while (chr_pos < snp)
                    {
                        if ((chr_line = srchr.ReadLine()) == null) break;

                        chars = chr_line.ToCharArray();
                        for (pos = 0; pos < chr_line.Length; pos++)
                        {
                            if (chars[pos] == ' ' || chars[pos] == '\t')
                            {
                                field = chr_line.Substring(0, pos);
                                chr_pos = long.Parse(field);
                                break;
                            }
                        }
                    }
                    // The map file ran out before reaching snp: the remaining SNP lines are
                    // ignored, and the markers kept so far still count.
                    if (chr_pos < snp) break;
                    int in_space = 0;
                    // Counts whitespace runs so cm_start ends at the start of the second run; the text
                    // from cm_start onward (the third column of `position rate cM`) is parsed as the map
                    // value, so a line of only two columns fails double.Parse.
                    for (pos = 0; pos < chr_line.Length; pos++)
                    {
                        if (chars[pos] == ' ' || chars[pos] == '\t')
                        {
                            if (in_space == 0)
                            {
                                in_space = 1;
                                column++;
                            }
                        }
                        else in_space = 0;
                        if (column == 2) cm_start = pos + 1;
                    }
                    field = chr_line.Substring(cm_start, chr_line.Length - cm_start);
                    cm = double.Parse(field);
                    // The first kept marker only sets the reference cM.
                    if (chr_count == 0)
                    {
                        curr = cm;
                    }
                    else
                    {
                        // For a cM gap diff, sum = 2*(4+1)*diff/100 = diff/10, and the stored
                        // value is sum*e^-sum. A 1 cM gap gives 0.1*e^-0.1 ≈ 0.0905, stored at
                        // column chr_count-1, the interval ending at this marker.
                        sum = cm - curr;
                        sum = 2 * (stan_den + 1) * sum;
                        sum /= 100;
                        curr = cm;

                        decay = Math.Exp(-sum) * sum;
                        probability[index, chr_count - 1] = decay;
                    }
                    // map_v gets one column per kept marker, and probability one fewer.
                    map_v[index, chr_count] = cm;
                    chr_count = chr_count + 1;
                };//while
                chr_leng[index] = chr_count;
            }
            catch (Exception e)
            {
                // Entries already written to probability and map_v before the failure stay in
                // place.
                System.Windows.Forms.MessageBox.Show("The file could not be read:  " + e.Message);
                return false;
            }//catch
            finally
            {
                if (sr != null) sr.Close();
                if (srchr != null) srchr.Close();
            }
            return true;
        }//read


    }
}
