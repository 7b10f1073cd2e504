/*
 * Checks that Sort_Class's two quicksorts, one over a LargeList and one over an int array, sort in
 * place into ascending order with inclusive bounds and keep duplicates.
 */
using Xunit;

namespace Meiosis.Tests
{
    public class SortTests
    {
        [Fact]
        public void Q_Sort_int_and_Q_Sort_int_a_sort_ascending_with_duplicates()
        {
            int[] values = { 5, 3, 9, 3, 1, 7, 5, 0, 9, 2 };
            int[] sorted = { 0, 1, 2, 3, 3, 5, 5, 7, 9, 9 };
            Sort_Class sorter = new Sort_Class();

            LargeList list = new LargeList();
            foreach (int v in values) list.addItem(v);
            // Bounds are inclusive, so the whole list runs from 0 to getLength() - 1.
            sorter.Q_Sort_int(list, 0, list.getLength() - 1);
            for (int i = 0; i < sorted.Length; i++) Assert.Equal(sorted[i], (int)list.getItem(i));

            // The array is cloned so that values stays unsorted.
            int[] array = (int[])values.Clone();
            sorter.Q_Sort_int_a(array, 0, array.Length - 1);
            Assert.Equal(sorted, array);

            // Two elements take the compare-and-swap shortcut instead of partitioning.
            LargeList pair = new LargeList();
            pair.addItem(8);
            pair.addItem(4);
            sorter.Q_Sort_int(pair, 0, 1);
            Assert.Equal(4, (int)pair.getItem(0));
            Assert.Equal(8, (int)pair.getItem(1));
            int[] pair_a = { 8, 4 };
            sorter.Q_Sort_int_a(pair_a, 0, 1);
            Assert.Equal(new[] { 4, 8 }, pair_a);
        }
    }
}
