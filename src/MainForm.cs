using System;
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
    }
}
