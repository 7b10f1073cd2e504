/*
 * Append-only object list in a fixed array of 1,000,000 slots that never grows, so an addItem
 * beyond that count throws IndexOutOfRangeException.
 */
namespace Meiosis
{
    public class LargeList
    {
        private object[] list;
        private int length;

        public LargeList()
        {
            length = 0;
            list = new object[1000000];
        }

        public void addItem(object o)
        {
            list[length] = o;
            length++;
        }

        public void setItem(object o, int i)
        {
            list[i] = o;
        }

        /// <summary>
        /// Only the upper bound is checked against the count.
        /// </summary>
        public object getItem(int index)
        {
            if (index >= length)
            {
                System.Windows.Forms.MessageBox.Show("MyList has error, out of boundary");
                return null;
            }
            return list[index];
        }

        public int getLength()
        {
            return length;
        }

        /// <summary>
        /// Resets the count without clearing slots, so old references stay until overwritten.
        /// </summary>
        public void clear()
        {
            length = 0;
        }

        /// <summary>
        /// Appends one Segment with source 0 and does not clear first.
        /// </summary>
        public void init(int leng) //assume you have 10 genes, index from 0 to 9
        {
            Segment s = new Segment(0, leng - 1, 0);
            addItem(s);
        }
    }
}
