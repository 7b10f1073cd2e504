/*
 * Sorts integers into ascending order in place with a recursive quicksort that always takes the
 * first element of the range as its pivot. The same algorithm appears three times: once over a
 * Meiosis.LargeList read through getItem and written through setItem, once over an int array
 * through public methods, and once over an int array through private methods that swap by
 * reference. Each entry method takes inclusive low and high bounds, handles ranges of zero, one or
 * two elements itself, and otherwise hands the range to the recursive sorter, which calls its
 * partition step. RandomArray fills an array with test data.
 */
using System; 

namespace Meiosis
{
    class Sort_Class
    {
        /// <summary>
        /// Holds the pivot value for the private int array Partition, so it is instance state
        /// rather than a local and still holds the last pivot after the call returns.
        /// </summary>
        private int for_pivot_int;

        /// <summary>
        /// Writes MAXSIZE values, each from 1 to 1048575, into the first MAXSIZE slots, so list
        /// must hold at least MAXSIZE elements.
        /// </summary>
        static void RandomArray(ref int[] list, int MAXSIZE)
        {
            Random random = new Random();

            for (int count_int = 0; count_int < MAXSIZE; count_int++)
            {
                int temp = random.Next(1, 1048576);
                list[count_int] = temp;

            }
        }



        /// <summary>
        /// setItem takes the value first and the index second, and items are cast to int on the way
        /// out.
        /// </summary>
        void Q_Swap_int(Meiosis.LargeList lis, int i, int j)
        {
            int temp = (int)lis.getItem(i);
            lis.setItem(lis.getItem(j), i);
            lis.setItem(temp, j);
        }

        /// <summary>
        /// Bounds are inclusive, so sorting a whole list of n items means low = 0 and high = n - 1.
        /// </summary>
        public void Q_Sort_int(Meiosis.LargeList list, int low, int high)
        {

            if (high <= low) //  There are two cases to look at
                return; // Zero elements and no work to be done
            if (high == low + 1 && (int)list.getItem(low) > (int)list.getItem(high))
            {
                // Two Elements and they are out of order
                Q_Swap_int(list, low, high);      // swap places
                return;
            }
            myQuickSort_int(list, low, high);
        }

        public void myQuickSort_int(Meiosis.LargeList list, int low, int high)
        {
            if (low < high)
            {
                int pivotIndex = Partition(list, low, high);

                myQuickSort_int(list, low, pivotIndex - 1);
                myQuickSort_int(list, pivotIndex + 1, high);
            }
        }

        /// <summary>
        /// Pivot moves between the two ends by swaps until low meets high, which is its final slot.
        /// For [3,1,4,2]: the high scan stops at 2, swap gives [2,1,4,3] and low = 1, then the low
        /// scan stops at 4, swap gives [2,1,3,4] and high = 2, and the loop ends returning 2.
        /// </summary>
        private int Partition(Meiosis.LargeList list, int low, int high)
        {
            int pivot = (int)list.getItem(low);

            while (low < high)
            {
                while (low < high && (int)list.getItem(high) >= pivot) high--;
                if (low != high)
                {
                    Q_Swap_int(list, low, high);
                    low++;
                }

                while (low < high && (int)list.getItem(low) <= pivot) low++;
                if (low != high)
                {
                    Q_Swap_int(list, low, high);
                    high--;
                }

            }

            // Everything left of this index is at most the pivot and everything right is at least
            // it, so recursion excludes this slot.
            return low;
        }



        void Q_Swap_int_a(int[] lis, int i, int j)
        {
            int temp = lis[i];
            lis[i] = lis[j];
            lis[j] = temp;
        }

        /// <summary>
        /// Same logic as Q_Sort_int, applied directly to an int array.
        /// </summary>
        public void Q_Sort_int_a(int[] list, int low, int high)
        {

            if (high <= low) //  There are two cases to look at
                return; // Zero elements and no work to be done
            if (high == low + 1 && list[low] > list[high])
            {
                // Two Elements and they are out of order
                Q_Swap_int_a(list, low, high);      // swap places
                return;
            }
            myQuickSort_int_a(list, low, high);
        }


        public void myQuickSort_int_a(int[] list, int low, int high)
        {
            if (low < high)
            {
                int pivotIndex = Partition_a(list, low, high);

                myQuickSort_int_a(list, low, pivotIndex - 1);
                myQuickSort_int_a(list, pivotIndex + 1, high);
            }
        }


        /// <summary>
        /// Same swapping scheme as the LargeList Partition; on input already in order the pivot is
        /// the minimum, so each recursion level removes only one element.
        /// </summary>
        private int Partition_a(int[] list, int low, int high)
        {
            int pivot = list[low];

            while (low < high)
            {
                while (low < high && list[high] >= pivot) high--;
                if (low != high)
                {
                    Q_Swap_int_a(list, low, high);
                    low++;
                }

                while (low < high && list[low] <= pivot) low++;
                if (low != high)
                {
                    Q_Swap_int_a(list, low, high);
                    high--;
                }
            }
            return low;
        }




        /// <summary>
        /// Swaps through references, so callers pass array elements with ref list[i].
        /// </summary>
        private static void Swap(ref int left, ref int right)
        {
            int temp;
            temp = left;
            left = right;
            right = temp;
        }

        private void Sort(int[] list, int low, int high)
        {

            if (high <= low) //  There are two cases to look at
                return; // Zero elements and no work to be done
            if (high == low + 1 && list[low] > list[high])
            {
                // Two Elements and they are out of order
                Swap(ref list[low], ref list[high]);      // swap places
                return;
            }
            QuickSorter(list, low, high);
        }

        private int Partition(int[] list, int low, int high)
        {
            // right now, pivot returns the first element (since that is what the user gave us)
            for_pivot_int = list[low];
            while (low < high)
            {
                while (low < high && list[high] >= for_pivot_int) high--;
                if (low != high)
                {
                    Swap(ref list[low], ref list[high]);
                    low++;
                }

                while (low < high && list[low] <= for_pivot_int) low++;
                if (low != high)
                {
                    Swap(ref list[low], ref list[high]);
                    high--;
                }
            }

            return low;
        }



        /// <summary>
        /// Recursion continues on both sides of the pivot until each range has fewer than two
        /// elements.
        /// </summary>
        private void QuickSorter(int[] list, int low, int high) // Sorts into ascending order based on quicksort
        {
            if (low < high)
            {
                int pivotIndex = Partition(list, low, high);

                QuickSorter(list, low, pivotIndex - 1);
                QuickSorter(list, pivotIndex + 1, high);
            }
        } // QuickSorter

    } // Sort_Class
} // namespace
