/*
 * Simulates how one pedigree member inherits four rows of founder labels from its parents, with
 * one marker position per column. Founders get fixed labels from simu_gene_default. Any other
 * member is filled by simu_gene or simu_gene_recessive, which run one meiosis per parent: draw
 * crossovers from a per-interval probability row, build four chromatid segment lists in the shared
 * list field, pick chromatids, and copy their segments from the parent's rows through getStrand. A
 * parent's rows must already be filled before a child's call reads them. Which chromatid lands in
 * which row depends on status, spouse and gender values and on where d_pos falls.
 */
using System;

namespace Meiosis
{
    public class Individual
    {
        /// <summary>
        /// Four label rows of 30000 positions each, so any length passed to the simulation methods
        /// must not exceed 30000. getStrand treats rows 0 and 1 as one source pair and rows 2 and 3
        /// as the other.
        /// </summary>
        public short[,] process_chr;
        //0 is maternal 5
        //1 is maternal 21
        //2 is paternal 5
        //3 is paternal 21
        public MyList children;
        /// <summary>
        /// Set by callers; simu_gene needs father and mother non-null, and simu_meiosis_recessive
        /// also reads each parent's spouse.
        /// </summary>
        public Individual father;
        public Individual mother;
        public Individual spouse;
        /// <summary>
        /// One segment list per chromatid of the current meiosis; every meiosis clears and refills
        /// all four, so they hold only the latest call's result.
        /// </summary>
        private MyList[] list;
        /// <summary>
        /// Holds the chromatid index c picked for the first copy in the latest
        /// simu_meiosis_recessive call.
        /// </summary>
        private int get_res;

        public string name;
        public int gender;
        public int status;
        public string father_name;
        public string mother_name;
        public int availability;
        /// <summary>
        /// The data constructor sets it to 4; the meiosis loops keep only every (m+1)th candidate
        /// crossover, starting at a random offset from 0 to m.
        /// </summary>
        public int m;//memoryless number
        public int id;

        /// <summary>
        /// Leaves list, process_chr and children null and m zero, so the simulation methods need an
        /// instance built by the other constructor.
        /// </summary>
        public Individual()
        {
        }

        /// <summary>
        /// data needs at least six fields: name, gender, status, father name, mother name,
        /// availability. The prefix tests are case-sensitive: "m..." gives gender 0, "affected..."
        /// gives status 0 (so "unaffected" gives 1), "A..." gives availability 1, and anything else
        /// gives the other value.
        /// </summary>
        public Individual(string[] data, int ind_id)
        {
            m = 4;
            list = new MyList[4];
            get_res = 0;
            list[0] = new MyList();
            list[1] = new MyList();
            list[2] = new MyList();
            list[3] = new MyList();

            process_chr = new short[4, 30000];
            id = ind_id;
            name = data[0];
            if (data[1].StartsWith("m")) gender = 0;
            else gender = 1;
            if (data[2].StartsWith("affected")) status = 0;
            else status = 1;
            father_name = data[3];
            mother_name = data[4];
            if (data[5].StartsWith("A")) availability = 1;
            else availability = 0;
            children = new MyList();
        }

        public int getStatus()
        {
            return status;
        }

        /// <summary>
        /// Rows 0 and 2 get 2*id and rows 1 and 3 get 2*id+1 over positions 0..length-1; id 3 gives
        /// labels 6 and 7. Distinct ids give distinct labels, and the short cast keeps them exact
        /// while id is at most 16383.
        /// </summary>
        public void simu_gene_default(int length)
        {
            getGene(0, length, (short)(2 * id)); //0 is maternal 5
            getGene(1, length, (short)(2 * id + 1)); //1 is maternal 21
            getGene(2, length, (short)(2 * id)); //2 is paternal 5
            getGene(3, length, (short)(2 * id + 1)); //3 is paternal 21
        }

        public void getGene(int chrom, int length, short sour)
        {
            // Writes sour into columns 0..length-1 of row chrom only.
            for (int i = 0; i < length; i++)
            {
                process_chr[chrom, i] = sour;
            }
        }

        //This section proposed "inheritance cases". father*mother
        //0: homozygote and homozygote
        //1: homozygote and heterozygote
        //2: heterozygote and homozygote
        //3: heterozygote and heterozygote
        public void simu_gene_recessive(int index, int length, double[,] probability, int d_po, int fil)
        {
            int case1 = 0;
            // The father's meiosis runs with inhe_case 0, and its returned case (0, 1 or 2) steers
            // the mother's meiosis; the mother's return value is dropped.
            case1 = simu_meiosis_recessive(index, length, probability, father, d_po, 0);
            case1 = simu_meiosis_recessive(index, length, probability, mother, d_po, case1);
        }

        /// <summary>
        /// Same crossover and chromatid bookkeeping as simu_meiosis, but the first copy goes from
        /// source rows 0/1 into row 0 when source.gender is 0 and into row 1 otherwise, and the
        /// second copy goes from rows 2/3 into row force, using the chromatid chosen by k. Returns
        /// 1 or 2 in the child-by-child branches that set case1, else 0.
        /// </summary>
        private int simu_meiosis_recessive(int index, int length, double[,] probability, Individual source,
            int d_pos, int inhe_case)
        {
            int case1 = 0;
            double random;
            int start, k, c;
            int[] crossovers;
            double p;
            int i, j;
            int seg;

            seg = 0;
            list[0].clear();
            list[1].clear();
            list[2].clear();
            list[3].clear();

            c = 0;
            crossovers = new int[2000];
            j = 0;
            i = 0;
            // Each interval i, between positions i and i+1, becomes a candidate crossover with
            // chance probability[index, i]; positions land in crossovers[0..j-1] in ascending
            // order. A length of 0 or 1 gives no candidates.
            for (; i < (length - 1); i++)
            {
                p = probability[index, i];
                random = MainForm.ran.NextDouble();
                if (random <= p)
                {
                    crossovers[j] = i;
                    j += 1;
                }
            }
            random = MainForm.ran.NextDouble();
            // With m 4, seg is 0..4 because NextDouble stays below 1; it is the index of the first
            // kept candidate.
            seg = (int)(random * (m + 1));

            // c00, c01, c10, c11 are the list indices now carrying lineages 0, 1, 2, 3. They stay
            // a permutation of 0..3 because every change is a swap. In getStrand, lineages 0 and 1
            // read the first row of a source pair, and 2 and 3 the second.
            int c00 = 0;
            int c01 = 1;
            int c10 = 2;
            int c11 = 3;
            int swap;
            // The cod values record which chromatid slot held each original lineage over the
            // segment containing d_pos.
            int cod_00 = c00; //cod means current orientation of double
            int cod_01 = c01;
            int cod_10 = c10;
            int cod_11 = c11;

            // iter_d[k] is where list k's open segment starts.
            start = 0;
            int end = seg;
            int[] iter_d = new int[4];
            iter_d[0] = 0;
            iter_d[1] = 0;
            iter_d[2] = 0;
            iter_d[3] = 0;

            // Only candidates seg, seg+5, seg+10, ... are used. For candidates 10, 40, 70, 90,
            // 120, 150, 200, 230 and seg 2, crossovers fall after 70 and after 230.
            for (i = seg; i < j; i = i + (m + 1))
            {
                end = crossovers[i];
                // The segment start..end ends at this crossover, so a d_pos inside it records the
                // mapping before the swap below.
                if (d_pos >= start && d_pos <= end)
                {
                    cod_00 = c00;
                    cod_01 = c01;
                    cod_10 = c10;
                    cod_11 = c11;
                }
                start = end + 1;
                random = MainForm.ran.NextDouble();
                // Each crossover swaps one of lineages 0/1 with one of 2/3, each of the four pairs
                // with chance 0.25. Both lists close their segment at end under their current
                // lineage and restart at end+1. Because the indices stay distinct, each list ends
                // up covering 0..length-1 with contiguous segments.
                if (random >= 0.0 && random < 0.25)
                {
                    list[c00].addItem(new Segment(iter_d[c00], end, 0));
                    list[c10].addItem(new Segment(iter_d[c10], end, 2));
                    swap = c00;
                    c00 = c10;
                    c10 = swap;
                    iter_d[c00] = start;
                    iter_d[c10] = start;
                }
                if (random >= 0.25 && random < 0.5)
                {
                    list[c00].addItem(new Segment(iter_d[c00], end, 0));
                    list[c11].addItem(new Segment(iter_d[c11], end, 3));
                    swap = c00;
                    c00 = c11;
                    c11 = swap;
                    iter_d[c00] = start;
                    iter_d[c11] = start;
                }
                if (random >= 0.5 && random < 0.75)
                {
                    list[c01].addItem(new Segment(iter_d[c01], end, 1));
                    list[c10].addItem(new Segment(iter_d[c10], end, 2));
                    swap = c01;
                    c01 = c10;
                    c10 = swap;
                    iter_d[c01] = start;
                    iter_d[c10] = start;
                }
                if (random >= 0.75)
                {
                    list[c01].addItem(new Segment(iter_d[c01], end, 1));
                    list[c11].addItem(new Segment(iter_d[c11], end, 3));
                    swap = c01;
                    c01 = c11;
                    c11 = swap;
                    iter_d[c01] = start;
                    iter_d[c11] = start;
                }
            }

            // A d_pos after the last kept crossover lies in the final segment start..length-1; a
            // d_pos outside 0..length-1 leaves the cod values at their starting identity mapping.
            if (d_pos >= start && d_pos <= length - 1)
            {
                cod_00 = c00;
                cod_01 = c01;
                cod_10 = c10;
                cod_11 = c11;
            }

            // Closes every list's open segment at length-1 under its current lineage.
            if (iter_d[c00] < length)
            {
                list[c00].addItem(new Segment(iter_d[c00], length - 1, 0));
            }
            if (iter_d[c01] < length)
            {
                list[c01].addItem(new Segment(iter_d[c01], length - 1, 1));
            }
            if (iter_d[c10] < length)
            {
                list[c10].addItem(new Segment(iter_d[c10], length - 1, 2));
            }
            if (iter_d[c11] < length)
            {
                list[c11].addItem(new Segment(iter_d[c11], length - 1, 3));
            }

            // The cod values are a permutation, so this picks each list with chance 0.25.
            random = MainForm.ran.NextDouble();
            if (random >= 0.0 && random < 0.25)
            {
                c = cod_00;
            }
            if (random >= 0.25 && random < 0.5)
            {
                c = cod_01;
            }
            if (random >= 0.5 && random < 0.75)
            {
                c = cod_10;
            }
            if (random >= 0.75)
            {
                c = cod_11;
            }



            // Copies from source rows 0 and 1; the destination row follows the source's gender,
            // not its status.
            if (source.gender == 0)
                getStrand(list[c], length, source, 0, 0);
            else
                getStrand(list[c], length, source, 0, 1);

            get_res = c;
            random = MainForm.ran.NextDouble();
            int force = 2;
            k = 0;
            // k picks which lineage the second copy carries at d_pos through cod_k below: k 0 or 1
            // means source row 2 there, and k 2 or 3 means row 3. force is the row of this
            // individual that receives the copy.
            if (source.status == 0)//source is M
            {
                if (source.spouse.status == 0)//M*M
                {
                    k = four_one();
                    if (source.gender == 0)//male M*M
                        force = 2;
                    else force = 3;
                }
                else if (source.spouse.status == 1)//M*F
                {
                    k = four_one();
                    force = 2;
                }
                else
                {
                    k = four_one();
                    force = 2;
                }
            }
            else if (source.status == 1)//source is F
            {
                if (source.spouse.status == 0)//F*M
                {
                    k = four_one();
                    force = 3;
                }
                else if (source.spouse.status == 1)//F*F
                {
                    k = four_one();
                    if (source.gender == 0)//male FxF
                        force = 2;
                    else force = 3;
                }
                else//child
                {
                    k = four_one();
                    force = 3;
                }
            }
            else // child
            {
                if (source.spouse.status == 0)//M*child
                {
                    // With a status-0 spouse, a status-0 individual takes k 0 or 1 (source row 2
                    // at d_pos), and any other status takes k 2 or 3 (row 3).
                    if (status == 0)//M*M_child
                    {
                        k = two_one();
                    }
                    else//M*F_child
                    {
                        k = two_one();
                        k += 2;
                    }

                    force = 3;
                }
                else if (source.spouse.status == 1)//F*child
                {
                    // With a status-1 spouse, status 1 leaves k uniform and any other status gets
                    // k 0 or 1.
                    if (status == 1)//F*F_child
                    {
                        k = four_one();
                    }
                    else
                    {
                        k = two_one();//F*M_child
                    }

                    force = 2;
                }
                else//child*child
                {
                    // The spouse's status is also outside 0 and 1, so inhe_case, the case returned
                    // by the father's call, comes into play.
                    if (status == 0)//child*M_child
                    {
                        k = two_one();
                        if (source.gender == 0)
                            force = 2;
                        else force = 3;
                    }
                    else if (status == 1)//child*F_child
                    {
                        // inhe_case 1 forces k to 2 or 3. Example: the father's call returns 1, so
                        // the mother's copy at d_pos comes from her row 3, goes into row 3, and
                        // case1 becomes 2.
                        if (inhe_case == 1)
                        {
                            k = two_one();
                            k += 2;
                        }
                        else
                        {
                            k = four_one();
                        }
                        // k below 2 (source row 2 at d_pos) yields case 1 and row 2. Otherwise it
                        // yields case 2 and row 3, except that an inhe_case outside 0 and 1 sends
                        // it to row 2.
                        if (k < 2)
                        {
                            case1 = 1;
                            force = 2;
                        }
                        else
                        {
                            if (inhe_case == 0)
                                force = 3;
                            else if (inhe_case == 1)
                                force = 3;
                            else force = 2;
                            case1 = 2;
                        }
                    }
                    else
                    {
                        // inhe_case 0 leaves k uniform, 1 gives k 2 or 3, and any other value
                        // gives k 0 or 1.
                        if (inhe_case == 0)
                        {
                            k = four_one();
                        }
                        else
                        {
                            k = two_one();
                            if (inhe_case == 1)
                                k += 2;
                        }
                        if (k < 2)
                        {
                            case1 = 1;
                            force = 2;
                        }
                        else
                        {
                            case1 = 2;
                            force = 3;
                        }
                    }
                }
            }// else child
            // res is the list carrying lineage k at d_pos; its segments are copied from source
            // rows 2 and 3 into row force.
            int res = 0;
            if (k == 0) res = cod_00;
            if (k == 1) res = cod_01;
            if (k == 2) res = cod_10;
            if (k == 3) res = cod_11;
            getStrand(list[res], length, source, 1, force);
            return case1;
        }


        /// <summary>
        /// Returns 0, 1, 2 or 3, each with chance 0.25; NextDouble lies in [0, 1), so exactly one
        /// range matches.
        /// </summary>
        private int four_one()
        {
            int k = 0;
            double random = MainForm.ran.NextDouble();

            if (random >= 0.0 && random < 0.25)
            {
                k = 0;
            }
            if (random >= 0.25 && random < 0.5)
            {
                k = 1;
            }
            if (random >= 0.5 && random < 0.75)
            {
                k = 2;
            }
            if (random >= 0.75)
            {
                k = 3;
            }
            return k;
        }

        /// <summary>
        /// Returns 0 or 1 with chance 0.5 each.
        /// </summary>
        private int two_one()
        {
            int k = 0;
            double random = MainForm.ran.NextDouble();
            if (random < 0.5)
            {
                k = 0;
            }
            else
            {
                k = 1;
            }
            return k;
        }

        /// <summary>
        /// Runs one meiosis per parent, writing row dest1 from the parent's rows 0/1 and row dest2
        /// from its rows 2/3. When exactly one parent has status 0, that parent fills rows 0 and 2
        /// and the other parent fills rows 1 and 3; otherwise the father fills rows 0 and 2. A
        /// parent status other than 0 or 1 matches no branch and leaves this individual's rows
        /// unchanged.
        /// </summary>
        public void simu_gene(int index, int length, double[,] probability, int d_po)
        {
            if ((father.getStatus() == 0) && (mother.getStatus() == 0))
            {
                simu_meiosis(index, length, probability, father, d_po, 0, 2);
                simu_meiosis(index, length, probability, mother, d_po, 1, 3);
            }

            if ((father.getStatus() == 0) && (mother.getStatus() == 1))
            {

                simu_meiosis(index, length, probability, father, d_po, 0, 2);
                simu_meiosis(index, length, probability, mother, d_po, 1, 3);
            }

            if ((father.getStatus() == 1) && (mother.getStatus() == 0))
            {
                simu_meiosis(index, length, probability, father, d_po, 1, 3);
                simu_meiosis(index, length, probability, mother, d_po, 0, 2);
            }

            if ((father.getStatus() == 1) && (mother.getStatus() == 1))
            {
                simu_meiosis(index, length, probability, father, d_po, 0, 2);
                simu_meiosis(index, length, probability, mother, d_po, 1, 3);
            }
        }

        /// <summary>
        /// Builds the same four chromatid lists as simu_meiosis_recessive, then makes two copies:
        /// one list chosen by index alone goes from source rows 0/1 into dest1, and one chosen by
        /// its lineage at d_pos goes from rows 2/3 into dest2.
        /// </summary>
        private void simu_meiosis(int index, int length, double[,] probability, Individual source,
            int d_pos, int dest1, int dest2)
        {
            double random;
            int start, c;
            int[] crossovers;
            double p;
            int i, j;
            int seg;

            seg = 0;
            list[0].clear();
            list[1].clear();
            list[2].clear();
            list[3].clear();

            c = 0;
            crossovers = new int[2000];
            j = 0;
            i = 0;
            // Same candidate draw, and the same every-(m+1)th selection below, as in
            // simu_meiosis_recessive.
            for (; i < (length - 1); i++)
            {
                p = probability[index, i];
                random = MainForm.ran.NextDouble();
                if (random <= p)
                {
                    crossovers[j] = i;
                    j += 1;
                }
            }
            random = MainForm.ran.NextDouble();
            seg = (int)(random * (m + 1));

            int c00 = 0;
            int c01 = 1;
            int c10 = 2;
            int c11 = 3;
            int swap;
            int cod_00 = c00; //cod means current orientation of double
            int cod_01 = c01;
            int cod_10 = c10;
            int cod_11 = c11;

            start = 0;
            int end = seg;
            int[] iter_d = new int[4];
            iter_d[0] = 0;
            iter_d[1] = 0;
            iter_d[2] = 0;
            iter_d[3] = 0;

            for (i = seg; i < j; i = i + (m + 1))
            {
                end = crossovers[i];
                if (d_pos >= start && d_pos <= end)
                {
                    cod_00 = c00;
                    cod_01 = c01;
                    cod_10 = c10;
                    cod_11 = c11;
                }
                start = end + 1;
                random = MainForm.ran.NextDouble();
                if (random >= 0.0 && random < 0.25)
                {
                    list[c00].addItem(new Segment(iter_d[c00], end, 0));
                    list[c10].addItem(new Segment(iter_d[c10], end, 2));
                    swap = c00;
                    c00 = c10;
                    c10 = swap;
                    iter_d[c00] = start;
                    iter_d[c10] = start;
                }
                if (random >= 0.25 && random < 0.5)
                {
                    list[c00].addItem(new Segment(iter_d[c00], end, 0));
                    list[c11].addItem(new Segment(iter_d[c11], end, 3));
                    swap = c00;
                    c00 = c11;
                    c11 = swap;
                    iter_d[c00] = start;
                    iter_d[c11] = start;
                }
                if (random >= 0.5 && random < 0.75)
                {
                    list[c01].addItem(new Segment(iter_d[c01], end, 1));
                    list[c10].addItem(new Segment(iter_d[c10], end, 2));
                    swap = c01;
                    c01 = c10;
                    c10 = swap;
                    iter_d[c01] = start;
                    iter_d[c10] = start;
                }
                if (random >= 0.75)
                {
                    list[c01].addItem(new Segment(iter_d[c01], end, 1));
                    list[c11].addItem(new Segment(iter_d[c11], end, 3));
                    swap = c01;
                    c01 = c11;
                    c11 = swap;
                    iter_d[c01] = start;
                    iter_d[c11] = start;
                }
            }

            if (d_pos >= start && d_pos <= length - 1)
            {
                cod_00 = c00;
                cod_01 = c01;
                cod_10 = c10;
                cod_11 = c11;
            }

            if (iter_d[c00] < length)
            {
                list[c00].addItem(new Segment(iter_d[c00], length - 1, 0));
            }
            if (iter_d[c01] < length)
            {
                list[c01].addItem(new Segment(iter_d[c01], length - 1, 1));
            }
            if (iter_d[c10] < length)
            {
                list[c10].addItem(new Segment(iter_d[c10], length - 1, 2));
            }
            if (iter_d[c11] < length)
            {
                list[c11].addItem(new Segment(iter_d[c11], length - 1, 3));
            }

            // Picks a list index directly; every list is a full-length mosaic, so this is a
            // uniform chromatid.
            random = MainForm.ran.NextDouble();
            if (random >= 0.0 && random < 0.25)
            {
                c = 0;
            }
            if (random >= 0.25 && random < 0.5)
            {
                c = 1;
            }
            if (random >= 0.5 && random < 0.75)
            {
                c = 2;
            }
            if (random >= 0.75)
            {
                c = 3;
            }


            getStrand(list[c], length, source, 0, dest1);



            // With a status-0 source, a status-0 individual receives lineage 0 or 1 at d_pos
            // (source row 2), and any other status receives lineage 2 or 3 (row 3). A source of
            // any other status gives each lineage chance 0.25.
            random = MainForm.ran.NextDouble();
            if (source.getStatus() == 0)
            {
                if (getStatus() == 0)
                {
                    if (random <= 0.5)
                    {
                        c = cod_00;
                    }
                    else
                    {
                        c = cod_01;
                    }
                }
                else
                {
                    if (random <= 0.5)
                    {
                        c = cod_10;
                    }
                    else
                    {
                        c = cod_11;
                    }
                }
            }
            else
            {
                if (random >= 0.0 && random < 0.25)
                {
                    c = cod_00;
                }
                if (random >= 0.25 && random < 0.5)
                {
                    c = cod_01;
                }
                if (random >= 0.5 && random < 0.75)
                {
                    c = cod_10;
                }
                if (random >= 0.75)
                {
                    c = cod_11;
                }
            }
            getStrand(list[c], length, source, 1, dest2);
        }

        /// <summary>
        /// source_pair 0 reads source rows 0 and 1, any other value reads rows 2 and 3; segments with
        /// source 0 or 1 copy the first of those rows, 2 or 3 the second.
        /// </summary>
        private void getStrand(MyList list, int length_of_chr, Individual source, int source_pair, int dest)
        {
            int sour_first, sour_second;
            int sour_row = 0, i;

            int count = list.getLength();

            if (source_pair == 0)
            {
                sour_first = 0;
                sour_second = 1;
            }
            else
            {
                sour_first = 2;
                sour_second = 3;
            }

            // Copies each segment's inclusive range start..end from the chosen source row into row
            // dest of this individual. The meiosis lists partition 0..length-1, so each position
            // up to length-1 is written once.
            for (i = 0; i < count; i++)
            {
                Segment s = (Segment)list.getItem(i);
                int start_sour = s.getStart();
                int end_sour = s.getEnd();
                int sour = s.getSource();
                if (sour == 0 || sour == 1) //first strand of the source pair
                {
                    sour_row = sour_first;
                }
                if (sour == 2 || sour == 3) //second strand of the source pair
                {
                    sour_row = sour_second;
                }
                int j;
                for (j = start_sour; j <= end_sour; j++)
                {
                    process_chr[dest, j] = source.process_chr[sour_row, j];
                }
            }
        }

        public void addChildren(Individual child)
        {
            children.addItem(child);
        }

        public MyList getChildren()
        {
            return children;
        }
    }
}
